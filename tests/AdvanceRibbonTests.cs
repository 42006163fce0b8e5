/*
 * Each test loads its own tabs into the ribbon field, publishes that ribbon through the host's
 * static RibbonServices.RibbonPaletteSet, creates the library's class, and then checks the titles,
 * panels and active tab read back from the same ribbon.
 */
using System.Linq;
using Autodesk.AutoCAD.Ribbon;
using Autodesk.Windows;
using Xunit;

namespace AdvanceRibbonTests
{
    // One class, so the tests that set the host's static ribbon don't run side by side.
    public class AdvanceRibbonTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts with an empty ribbon.
        /// </summary>
        readonly RibbonControl ribbon = new RibbonControl();

        // Loads the given tabs as the host would, then creates the library's class.
        AdvanceRibbon.IAdvanceRibbon Load(params RibbonTab[] tabs)
        {
            foreach (RibbonTab tab in tabs)
                ribbon.Tabs.Add(tab);
            RibbonServices.RibbonPaletteSet = new RibbonPaletteSet { RibbonControl = ribbon };
            return new AdvanceRibbon.AdvanceRibbon();
        }

        static RibbonTab Tab(string title, params string[] aliases)
        {
            RibbonTab tab = new RibbonTab { Title = title };
            foreach (string alias in aliases)
                tab.Panels.Add(new RibbonPanel { Source = alias == null ? null : new RibbonPanelSource { Alias = alias } });
            return tab;
        }

        string[] Titles() => ribbon.Tabs.Select(t => t.Title).ToArray();

        [Fact]
        public void CountsOnlyTitlesWithTheAdvancePrefix()
        {
            // An expected count of 2 means only "Advance A" and "Advance C" count, and "Advanced
            // B" and the bare "Advance" do not.
            var advance = Load(Tab("Advance A"), Tab("Advanced B"), Tab("Advance"), Tab("Home"), Tab("Advance C"));

            Assert.Equal(2, advance.nr_ribbons_advance());
        }

        [Fact]
        public void TrimKeepsTheLastFourAdvanceTabsAndOtherTabs()
        {
            var advance = Load(Tab("Advance 1"), Tab("Home"), Tab("Advance 2"), Tab("Advance 3"),
                Tab("Advance 4"), Tab("Advance 5"), Tab("Advance 6"));

            advance.RemoveOldRibbonTabs();

            // With six Advance tabs and four kept, the two earliest are dropped, and "Home" stays
            // in its place.
            Assert.Equal(new[] { "Home", "Advance 3", "Advance 4", "Advance 5", "Advance 6" }, Titles());
        }

        [Fact]
        public void RemovesTheAliasPanelsAndTheTabsLeftWithoutAdvancePanels()
        {
            RibbonTab last = Tab("Advance Last", "Draw");
            var advance = Load(Tab("Advance Kept", "Draw", "Extras"), Tab("Advance Only", "Extras"),
                Tab("Advance Sourceless", (string)null), Tab("Home", "Extras"), last);

            Assert.True(advance.RemoveAdvanceBetonRibbonPanels("Extras"));

            Assert.Equal(new[] { "Advance Kept", "Home", "Advance Last" }, Titles());
            Assert.Equal("Draw", ribbon.Tabs[0].Panels.Single().Source.Alias);
            Assert.Equal("Extras", ribbon.Tabs[1].Panels.Single().Source.Alias);
            // The last tab that remains is expected to become active.
            Assert.Same(last, ribbon.ActiveTab);
        }

        [Fact]
        public void PanelRemovalAnswersFalseWhenSomethingThrows()
        {
            // A tab with a null title is expected to make the call return false rather than throw.
            var advance = Load(Tab(null, "Extras"));

            Assert.False(advance.RemoveAdvanceBetonRibbonPanels("Extras"));
        }
    }
}
