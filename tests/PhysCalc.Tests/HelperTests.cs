/*
 * Checks that one fixed moment formats to sortable full and short date strings, and that the
 * assembly information line of the calculator's assembly matches an exact expected text.
 */
using System;
using PhysicalCalculator;
using Xunit;

namespace PhysCalc.Tests
{
    public class HelperTests
    {
        [Fact]
        public void SortStringsAndAssemblyInfo()
        {
            DateTime date = new DateTime(2013, 11, 8, 7, 5, 9);
            Assert.Equal("2013-11-08 07:05:09", DateTimeSortString_Accessor.ToSortString(date));
            Assert.Equal("2013-11-08", DateTimeSortString_Accessor.ToSortShortDateString(date));
            Assert.Equal("PhysCalc 1.0.5060.43064 2013-11-08 23:55:28", ExtensionList_Accessor.AssemblyInfo(typeof(Commandreader).Assembly));
        }
    }
}
