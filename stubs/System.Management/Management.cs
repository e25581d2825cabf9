// Stand-in for WMI (System.Management), which Linux lacks and Mono does not implement: every class
// it is asked for is Win32_OperatingSystem, whose LastBootUpTime it works out from /proc/uptime.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            string[] uptime = File.ReadAllText("/proc/uptime").Split(' ');
            DateTime boot = DateTime.UtcNow.AddSeconds(-double.Parse(uptime[0], CultureInfo.InvariantCulture));
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(boot).TotalMinutes;
            var operatingSystem = new ManagementObject();
            operatingSystem["LastBootUpTime"] = boot.AddMinutes(offset).ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture)
                                                + offset.ToString("+000;-000", CultureInfo.InvariantCulture);
            return new ManagementObjectCollection { operatingSystem };
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject : ComponentModel.Component
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, whereas System.Management
            // throws ManagementException.
            get { return properties[propertyName]; }
            // This setter is internal here, while System.Management's indexer setter is public.
            internal set { properties[propertyName] = value; }
        }
    }

    public static class ManagementDateTimeConverter
    {
        public static DateTime ToDateTime(string dmtfDate)
        {
            DateTime time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            TimeSpan offset = TimeSpan.FromMinutes(int.Parse(dmtfDate.Substring(21), CultureInfo.InvariantCulture));
            return new DateTimeOffset(time, offset).LocalDateTime;
        }
    }
}
