/*
 * Registers an installer component that, once installation has committed, starts
 * SimpleDailyTaskTimer.exe from the folder holding this assembly. The Install, Commit and Rollback
 * overrides only defer to the base class.
 */
using System.Collections;
using System.Configuration.Install;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace SimpleDailyTaskTimer.Installer
{
    /// <summary>
    /// RunInstaller(true) lets the installation tooling find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class InstallerClass : System.Configuration.Install.Installer
    {
        public InstallerClass()
        {
            this.Committed += new InstallEventHandler(MyInstaller_Committed);
            this.Committing += new InstallEventHandler(MyInstaller_Committing);
        }


        private void MyInstaller_Committing(object sender, InstallEventArgs e)
        {

        }

        // Event handler for 'Committed' event.
        private void MyInstaller_Committed(object sender, InstallEventArgs e)
        {
            // The working directory is set first so the started program inherits its install
            // folder; any failure is swallowed so a failed launch does not fail the setup.
            try
            {
                Directory.SetCurrentDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                Process.Start(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\SimpleDailyTaskTimer.exe");
            }
            catch
            {
            }
        }

        // Override the 'Install' method.
        public override void Install(IDictionary savedState)
        {
            base.Install(savedState);
        }

        // Override the 'Commit' method.
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
        }

        // Override the 'Rollback' method.
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }



    }
}
