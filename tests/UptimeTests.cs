/*
 * Starts Uptime.exe as a child process and checks its standard output for three cases: no
 * arguments, -V and other arguments. Under Mono the exe is started through mono. The no-argument
 * test compares the printed uptime with /proc/uptime, so it only runs on Linux.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Uptime.Tests
{
    public class UptimeTests
    {
        private static string Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uptime.exe");
            // Mono.Runtime exists only under Mono, where the exe must be started by the mono
            // command with its path quoted as the first argument.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            return Process.Start(start).StandardOutput.ReadToEnd();
        }

        [Fact]
        public void NoArgumentsPrintsTimeAndThisMachinesUptime()
        {
            double expected = double.Parse(File.ReadAllText("/proc/uptime").Split('.')[0]);
            Match line = Regex.Match(Run(""), @"^ \d\d:\d\d:\d\d uptime (?:(\d+) days, )?(\d\d:\d\d:\d\d)\n$");
            Assert.True(line.Success);
            // For example, "2 days, 03:04:05" gives 11045 + 2 * 86400 = 183845 seconds.
            double shown = TimeSpan.Parse(line.Groups[2].Value).TotalSeconds + 86400 * (line.Groups[1].Success ? int.Parse(line.Groups[1].Value) : 0);
            Assert.InRange(shown - expected, -1, 5);
        }

        [Fact]
        public void VersionPrintsAssemblyVersion()
        {
            Assert.Equal("version 1.0.0\n", Run("-V"));
        }

        [Theory]
        [InlineData("-x")]
        [InlineData("-v -v")]
        public void OtherArgumentsPrintUsage(string args)
        {
            Assert.Equal("usage: Uptime [-V]\n    -V   display version\n", Run(args));
        }
    }
}
