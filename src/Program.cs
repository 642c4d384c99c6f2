/*
 * Starts the Windows Forms app on a single-threaded apartment thread with visual styles on, and
 * runs the DailyTasks form until it closes.
 */
using System;
using System.Windows.Forms;

namespace SimpleDailyTaskTimer
{
    static class Program
    {
        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DailyTasks());
        }
    }
}
