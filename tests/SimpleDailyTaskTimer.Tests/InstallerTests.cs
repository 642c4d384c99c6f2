using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SimpleDailyTaskTimer.Tests
{
    public class InstallerTests
    {
        /// <summary>
        /// Runs the installer custom action the way an install does here, through Mono's
        /// installutil, and looks for the program it starts.
        /// </summary>
        [Fact]
        public void CommittedInstallStartsTheProgramFromTheInstallFolder()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            string[] before = Programs();

            // installutil reads an argument that starts with "/" as an option: the exe is named
            // from its folder.
            ProcessStartInfo install = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe SimpleDailyTaskTimer.exe");
            install.UseShellExecute = false;
            install.WorkingDirectory = folder;
            using (Process installutil = Process.Start(install))
            {
                installutil.WaitForExit();
            }

            string started = null;
            for (int i = 0; i < 100 && started == null; i++)
            {
                Thread.Sleep(100);
                started = Programs().FirstOrDefault(p => !before.Contains(p));
            }
            Assert.NotNull(started);
            Thread.Sleep(2000);
            Assert.Contains(started, Programs());
            Process.GetProcessById(int.Parse(started.Split(' ')[0])).Kill();
            Assert.Contains(folder + "\\SimpleDailyTaskTimer.exe", started);
        }

        /// <summary>
        /// "pid command line" of each process that runs the program; under Mono each is named mono.
        /// </summary>
        private static string[] Programs()
        {
            return Process.GetProcesses().Select(p => p.Id + " " + CommandLine(p)).Where(p => p.Contains("SimpleDailyTaskTimer.exe") && !p.Contains("installutil")).ToArray();
        }

        private static string CommandLine(Process process)
        {
            try
            {
                return File.ReadAllText("/proc/" + process.Id + "/cmdline").Replace('\0', ' ');
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
