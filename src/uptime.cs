/*
 * Prints the current time followed by the time elapsed since the system last booted, or a version
 * line when given -V. Main checks the arguments and then either prints the version or writes the
 * clock time and calls WriteUptimeToStdOut. That method formats the TimeSpan that GetUptimeFromWMI
 * computes from the Win32_OperatingSystem LastBootUpTime property.
 */
using System;
using System.Globalization;
using System.Management;

namespace Uptime
{
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class uptime
    {
        private static TimeSpan GetUptimeFromWMI()
        {
            string dateTimeString;
            System.DateTime objDateTime;

            using ManagementClass operatingSystemClass = new ManagementClass("Win32_OperatingSystem");
            using ManagementObjectCollection operatingSystems = operatingSystemClass.GetInstances();

            TimeSpan result = new TimeSpan();

            foreach (ManagementObject operatingSystem in operatingSystems)
            {
                dateTimeString = (string)operatingSystem["LastBootUpTime"];
                objDateTime = ManagementDateTimeConverter.ToDateTime(dateTimeString);
                // A boot time equal to DateTime.MinValue is skipped, which leaves the result at
                // zero. If several instances are returned, the last valid one wins.
                if (System.DateTime.Compare(objDateTime, System.DateTime.MinValue) != 0)
                {
                    result = Microsoft.VisualBasic.DateAndTime.Now.Subtract(objDateTime);
                }
                operatingSystem.Dispose();
            }
            return result;
        }

        private static void WriteUptimeToStdOut()
        {
            TimeSpan result = GetUptimeFromWMI();

            // result is in Days, Hours, Minutes, Seconds
            Console.Write(" uptime ");
            // Days are printed only when nonzero. For example, 1 day 2h 3m 4s prints "1 days,
            // 02:03:04".
            if (result.Days > 0)
            {
                Console.Write(string.Format(CultureInfo.InvariantCulture, "{0} days, ", result.Days));
            }
            Console.Write(string.Format(CultureInfo.InvariantCulture,
                                        "{0:d2}:{1:d2}:{2:d2}", result.Hours, result.Minutes, result.Seconds));
        }

        [STAThread]
        public static void Main(string[] args)
        {
            // Two or more arguments, or one argument other than -v (matched case-insensitively),
            // print the usage text.
            if ((args.Length > 1) ||
                ((args.Length == 1) &&
                 !args[0].Equals("-v", StringComparison.OrdinalIgnoreCase)))
            {
                Console.WriteLine("usage: Uptime [-V]");
                Console.WriteLine("    -V   display version");
                return;
            }

            if (args.Length == 1)
            {
                // ToString(3) keeps only major.minor.build.
                Console.WriteLine("version " + My.MyProject.Application.Info.Version.ToString(3));
            }
            else
            {
                Console.Write(string.Format(CultureInfo.InvariantCulture,
                                      " {0:T}",
                                      Microsoft.VisualBasic.DateAndTime.Now));
                WriteUptimeToStdOut();
                Console.WriteLine();
            }
        }
    }
}
