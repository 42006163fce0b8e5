using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Windows;
using System.Runtime.InteropServices;

namespace AdvanceRibbon
{
    [Guid("95547CDE-370C-46ff-9051-1F616439A258")]
    public class AdvanceRibbon : IAdvanceRibbon
    {
        /// <summary>
        /// Static, so each new instance overwrites the RibbonControl shared by all instances; it
        /// may be null if the ribbon palette is not loaded.
        /// </summary>
        static private RibbonControl ribbonControl; // initialized in the constructor

        public AdvanceRibbon()
        {
            ribbonControl = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet.RibbonControl;
        }
        
        public Boolean RemoveAdvanceBetonRibbonPanels(String strRibonName)
        {
            try
            {
                if (ribbonControl != null)
                {
                    // Iterates a snapshot from ToList so tabs can be removed from
                    // ribbonControl.Tabs inside the loop without invalidating the enumeration.
                    foreach (RibbonTab tab in ribbonControl.Tabs.ToList())
                    {
                        // Only tabs whose title starts with "Advance " (trailing space included)
                        // are touched; all other tabs stay as they are.
                        if (tab.Title.StartsWith("Advance "))
                        {
                            Boolean isAdvanceTab = false;
                            // Panels are collected first and removed after the loop, because
                            // removing from tab.Panels while enumerating it would throw.
                            RibbonPanelCollection remPanels = new RibbonPanelCollection();
                            foreach (RibbonPanel panel in tab.Panels)
                            {
                                if (panel.Source != null)
                                {
                                    // Any panel with a Source marks the tab as holding the suite's
                                    // panels, whether or not that panel is removed.
                                    isAdvanceTab = true;
                                    if (panel.Source.Alias == strRibonName)
                                    {
                                        // This panel must be deleted, 
                                        // but first keep in list
                                        remPanels.Add(panel);
                                    }
                                }
                            }
                            // delete all panels
                            foreach (RibbonPanel panel in remPanels)
                            {
                                tab.Panels.Remove(panel);
                            }
                            // if all panels of this tab are removed, or it holds no Advance panels, then also delete tab.
                            if ((tab.Panels.Count == 0) || !isAdvanceTab )
                                ribbonControl.Tabs.Remove(tab);
                            else
                                ribbonControl.ActiveTab = tab;
                        }

                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        public void RemoveOldRibbonTabs()
        {
            // Only four (4) Advance tabs may be present
            while ( nr_ribbons_advance() > 4 )
            {
                // Fetched again on each pass; each pass removes the first matching tab, so the
                // earliest tabs go until four remain.
                RibbonControl ribbonControl = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet.RibbonControl;
                foreach (RibbonTab tab in ribbonControl.Tabs)
                {
                    // Remove Advance ribbons
                    if (tab.Title.StartsWith("Advance "))
                    {
                        // remove old tab from the tabs collection
                        ribbonControl.Tabs.Remove(tab);
                        // break to avoid error:
                        // "Collection was modified; enumeration operation may not execute"
                        // when searching for second old tab in foreach
                        break;
                    }
                }
            }

        }

        public int nr_ribbons_advance()
        {
            RibbonControl ribbonControl = Autodesk.AutoCAD.Ribbon.RibbonServices.RibbonPaletteSet.RibbonControl;
            int nr_ribbons = 0;
            // Throws if the ribbon palette is not loaded, since RibbonControl is not checked for
            // null here.
            foreach (RibbonTab tab in ribbonControl.Tabs)
            {
                // Count Advance ribbons
                if (tab.Title.StartsWith("Advance "))
                {
                    nr_ribbons++;
                }
            }
            return nr_ribbons;
        }
    }
}
