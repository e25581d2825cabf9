// Stand-in for the Visual Basic runtime library (Microsoft.VisualBasic.dll), which Debian's Mono lacks at run time.
using System;
using System.Reflection;

namespace Microsoft.VisualBasic
{
    public static class DateAndTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StandardModuleAttribute : Attribute
    {
    }
}

namespace Microsoft.VisualBasic.ApplicationServices
{
    public class AssemblyInfo
    {
        public AssemblyInfo(Assembly currentAssembly)
        {
            Version = currentAssembly.GetName().Version;
        }

        public Version Version { get; private set; }
    }

    public class ConsoleApplicationBase
    {
        public AssemblyInfo Info
        {
            get { return new AssemblyInfo(Assembly.GetEntryAssembly()); }
        }
    }
}

namespace Microsoft.VisualBasic.Devices
{
    /// <summary>
    /// This class has no members here, unlike the Visual Basic runtime's Computer, which offers
    /// Clock, FileSystem, Network and more.
    /// </summary>
    public class Computer
    {
    }
}
