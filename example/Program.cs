// Plays the CAD host's part: loads a ribbon into the stand-in host (stubs/), creates the library's
// class and calls its three jobs through IAdvanceRibbon, printing the ribbon after each call.
using System;
using System.Linq;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;

static class Program
{
    /// <summary>
    /// The one ribbon that AddTab fills, that Print reads back after each call, and that Main gives
    /// to the host.
    /// </summary>
    static readonly RibbonControl ribbon = new RibbonControl();

    static void Main()
    {
        AddTab("Advance Tools 1", "Draw");
        AddTab("Advance Tools 2", "Draw", "Extras");
        AddTab("Advance Tools 3", "Extras");
        AddTab("Home", "Extras");
        // The (string)null cast passes one null element rather than a null array, so this tab gets
        // a single panel with no Source.
        AddTab("Advance Tools 4", (string)null);
        AddTab("Advance Tools 5", "Draw");
        // The ribbon is handed to the host only after all tabs exist, and the library's class is
        // created only after that.
        RibbonServices.RibbonPaletteSet = new RibbonPaletteSet { RibbonControl = ribbon };
        Print("Ribbon loaded");

        // Typed as the interface, so each call below goes through IAdvanceRibbon.
        AdvanceRibbon.IAdvanceRibbon advance = new AdvanceRibbon.AdvanceRibbon();
        Print("nr_ribbons_advance() = " + advance.nr_ribbons_advance());
        advance.RemoveOldRibbonTabs();
        Print("RemoveOldRibbonTabs() done, nr_ribbons_advance() = " + advance.nr_ribbons_advance());
        Print("RemoveAdvanceBetonRibbonPanels(\"Extras\") = " + advance.RemoveAdvanceBetonRibbonPanels("Extras"));
    }

    static void AddTab(string title, params string[] aliases)
    {
        RibbonTab tab = new RibbonTab { Title = title };
        foreach (string alias in aliases)
            tab.Panels.Add(new RibbonPanel { Source = alias == null ? null : new RibbonPanelSource { Alias = alias } });
        ribbon.Tabs.Add(tab);
    }

    static void Print(string heading)
    {
        Console.WriteLine(heading);
        foreach (RibbonTab tab in ribbon.Tabs)
            Console.WriteLine("  {0}{1}: {2}", tab.Title, tab == ribbon.ActiveTab ? " (active)" : "",
                string.Join(", ", tab.Panels.Select(p => p.Source == null ? "(no source)" : p.Source.Alias)));
    }
}
