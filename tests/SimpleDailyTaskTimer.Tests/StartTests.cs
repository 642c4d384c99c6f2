using System.Drawing;
using System.Windows.Forms;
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
                Assert.Equal(new[] {
                    "1|Report|8:00 AM|12:00 PM",
                    "|Lunch Break|12:00 PM|1:00 PM",
                    "1|Report|1:00 PM|4:00 PM",
                    "2|Meeting|4:00 PM|5:00 PM" }, Planner.Rows(form));
                Assert.Equal(Color.White, Planner.Grid(form).Rows[0].DefaultCellStyle.BackColor);
            }
        }
    }
}
