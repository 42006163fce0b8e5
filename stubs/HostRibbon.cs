// Stand-in for the CAD host's ribbon API, which can't be had here: only the types and members that
// src/AdvanceRibbon.cs calls, written from those calls. Whoever plays the host (the example, the
// tests) builds the ribbon and sets RibbonServices.RibbonPaletteSet, as the host does on loading it.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonControl
    {
        // Collection<T> throws when changed during a foreach, as the host's collections do.
        public Collection<RibbonTab> Tabs { get; } = new Collection<RibbonTab>();
        public RibbonTab ActiveTab { get; set; }
    }

    public class RibbonTab
    {
        public string Title { get; set; }
        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Alias { get; set; }
    }

    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
    }
}

namespace Autodesk.AutoCAD.Ribbon
{
    public class RibbonPaletteSet
    {
        public Autodesk.Windows.RibbonControl RibbonControl { get; set; }
    }

    public static class RibbonServices
    {
        // Null until the host's ribbon is loaded.
        public static RibbonPaletteSet RibbonPaletteSet { get; set; }
    }
}
