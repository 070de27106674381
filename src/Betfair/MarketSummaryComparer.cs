/*
 * Sorts MarketSummary objects by ascending orderIndex for non-generic sorts such as
 * ArrayList.Sort.
 */
#region

using System;
using System.Collections;

#endregion

namespace CALTADEX.WindowsApp.Betfair
{
    public class MarketSummaryComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Both arguments must be MarketSummary or the cast throws; a smaller orderIndex in x
            // yields a negative result.
            return (((CALTADEX.WindowsApp.betfair.api.global.MarketSummary) x).orderIndex).CompareTo(
                ((CALTADEX.WindowsApp.betfair.api.global.MarketSummary) y).orderIndex);
        }
    }
}
