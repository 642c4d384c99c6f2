/*
 * Opens the main window on saved plans and checks what it shows: the hour boxes, the grid rows,
 * and which saved tasks load when the day cannot hold them all.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;
using SimpleDailyTaskTimer.Surum._2.KontrolKatmani;
using Xunit;

namespace SimpleDailyTaskTimer.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithSavedSettingsAndTasksLaidOutOverTheDay()
        {
            Planner.Save(a => { a.MesaiBaslangic = new Time(8, 0); a.MesaiBitis = new Time(17, 0); a.TatilBaslangic = new Time(12, 0); a.TatilBitis = new Time(13, 0); }, "Report", 0, "Meeting", 60);

            using (DailyTasks form = Planner.Open())
            {
                Assert.Equal(8, Planner.Get<NumericUpDown>(form, "bStartHour").Value);
                Assert.Equal(17, Planner.Get<NumericUpDown>(form, "bEndHour").Value);
                Assert.Equal(12, Planner.Get<NumericUpDown>(form, "bLunchStartHour").Value);
                Assert.Equal(13, Planner.Get<NumericUpDown>(form, "bLunchEndHour").Value);
                // From 8:00 to 17:00, less the 12:00–13:00 lunch, leaves 480 minutes. Meeting
                // takes its fixed 60 at the end, and the 0-minute Report fills the other 420: 240
                // before lunch and 180 after.
                Assert.Equal(new[] {
                    "1|Report|8:00 AM|12:00 PM",
                    "|Lunch Break|12:00 PM|1:00 PM",
                    "1|Report|1:00 PM|4:00 PM",
                    "2|Meeting|4:00 PM|5:00 PM" }, Planner.Rows(form));
                Assert.Equal(Color.White, Planner.Grid(form).Rows[0].DefaultCellStyle.BackColor);
            }
        }

        /// <summary>
        /// Planned from now, the day's minutes have a fraction while the clock's seconds are not 0:
        /// a fixed task of the whole minutes leaves no room for the next fixed task, but some for an
        /// automatic one.
        /// </summary>
        [Fact]
        public void SavedTasksAfterOneThatNoLongerFitsStillLoad()
        {
            Planner.Save(Planner.FromNow);
            // Keeps the seconds between 1 and 55, so the total read next has a fraction and the
            // minute is less likely to turn before the form opens.
            while (DateTime.Now.Second < 1 || DateTime.Now.Second > 55)
            {
                Thread.Sleep(100);
            }
            // The int cast drops the fraction, so Report fills every whole minute. Call, fixed at
            // 10, is left out, while Mail at 0 still loads as number 2.
            Planner.Save(Planner.FromNow, "Report", (int)new Gorev().ToplamSureyiAl(), "Call", 10, "Mail", 0);

            using (DailyTasks form = Planner.Open())
            {
                Assert.Equal(new[] { "1 Report", "2 Mail" }, Planner.Get<GorevListesi>(form, "gorevKontrol").Gorevler.ConvertAll(task => task.SiraNo + " " + task.Ad));
            }
        }
    }
}
