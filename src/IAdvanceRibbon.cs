/*
 * Contract for removing Advance ribbon panels by alias, trimming extra "Advance " tabs, and
 * counting them.
 */
using System;
using System.Runtime.InteropServices;

namespace AdvanceRibbon
{
    [Guid("42538281-9D2E-4234-9250-F126AF1DFDB3")]
    public interface IAdvanceRibbon
    {
        /// <summary>
        /// Returns false only when an exception is caught, otherwise true, even with no ribbon.
        /// </summary>
        bool RemoveAdvanceBetonRibbonPanels(String strRibonName);

        void RemoveOldRibbonTabs();

        int nr_ribbons_advance();

    }
}
