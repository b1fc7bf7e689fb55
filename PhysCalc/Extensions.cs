using System;
using System.Globalization;
using System.Reflection;

namespace PhysicalCalculator
{
    public static class DateTimeSortString
    {
        public static string ToSortString(this DateTime Me)
        {
            return Me.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string ToSortShortDateString(this DateTime Me)
        {
            return Me.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }

    public static class ExtensionList
    {
        /// <summary>
        /// The assembly's name, version and build date; the version's build number counts the days
        /// since 1 January 2000 and its revision half the seconds since midnight.
        /// </summary>
        public static string AssemblyInfo(this Assembly Asm)
        {
            AssemblyName name = Asm.GetName();
            DateTime buildDate = new DateTime(2000, 1, 1).AddDays(name.Version.Build).AddSeconds(name.Version.Revision * 2);
            return name.Name + " " + name.Version + " " + buildDate.ToSortString();
        }
    }
}
