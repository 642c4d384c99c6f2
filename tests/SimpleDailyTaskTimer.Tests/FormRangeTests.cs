/*
 * Checks how the DailyTasks window corrects its time spinners. Moving one end of a working-hours
 * or lunch range past the other drags the other end along, and CheckLunchBreakTime moves or trims
 * the lunch so it sits inside the working hours. Spinners reads a range back as text, and Fit
 * writes all eight spinners before fitting.
 */
using System.Windows.Forms;
using Xunit;

namespace SimpleDailyTaskTimer.Tests
{
    /// <summary>
    /// How the window keeps each range valid and the lunch inside the working hours.
    /// </summary>
    public class FormRangeTests
    {
        private static string Spinners(DailyTasks form, string prefix)
        {
            // Reads the four spinners named "b" + prefix + StartHour and so on; decimal values
            // print without padding, so 9:00 reads as 9:0.
            return Planner.Get<NumericUpDown>(form, "b" + prefix + "StartHour").Value + ":" + Planner.Get<NumericUpDown>(form, "b" + prefix + "StartMinute").Value
                + "-" + Planner.Get<NumericUpDown>(form, "b" + prefix + "EndHour").Value + ":" + Planner.Get<NumericUpDown>(form, "b" + prefix + "EndMinute").Value;
        }

        /// <summary>
        /// Sets working hours and lunch with the form's range handling off, then fits the lunch.
        /// </summary>
        private static string Fit(DailyTasks form, int[] working, int[] lunch)
        {
            Planner.Set(form, "tInitializingForm", true);
            string[] names = { "bStartHour", "bStartMinute", "bEndHour", "bEndMinute", "bLunchStartHour", "bLunchStartMinute", "bLunchEndHour", "bLunchEndMinute" };
            for (int i = 0; i < 8; i++)
            {
                // The first four names take the working-hours values and the last four take the
                // lunch values at i - 4.
                Planner.Get<NumericUpDown>(form, names[i]).Value = i < 4 ? working[i] : lunch[i - 4];
            }
            Planner.Call(form, "CheckLunchBreakTime");
            return Spinners(form, "") + " " + Spinners(form, "Lunch");
        }

        [Fact]
        public void ChangingOneEndOfARangeMovesTheOtherEnd()
        {
            Planner.Save(Planner.AllDay);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Get<NumericUpDown>(form, "bEndHour").Value = 20;
                Planner.Get<NumericUpDown>(form, "bEndMinute").Value = 30;
                Planner.Get<NumericUpDown>(form, "bStartHour").Value = 20;
                Planner.Get<NumericUpDown>(form, "bStartMinute").Value = 59;
                // A start of 20:59, after the 20:30 end, pushes the end to one minute after the
                // start.
                Assert.Equal("20:59-21:0", Spinners(form, ""));

                Planner.Get<NumericUpDown>(form, "bLunchEndHour").Value = 11;
                // Lunch was 12:00-13:00; an end hour of 11 pulls the start back to 11:00, and the
                // end is kept one minute after it.
                Assert.Equal("11:0-11:1", Spinners(form, "Lunch"));
            }
        }

        [Fact]
        public void LunchIsFittedIntoTheWorkingHoursByHowTheyOverlap()
        {
            Planner.Save(null);

            using (DailyTasks form = Planner.Open())
            {
                // A lunch that begins before the working day is replaced by 13:00-14:00. One that
                // runs past the end is cut at 10:00, and one that starts with or before the day is
                // moved to start a minute after it.
                Assert.Equal("9:0-18:0 13:0-14:0", Fit(form, new[] { 9, 0, 18, 0 }, new[] { 8, 30, 9, 30 }));
                Assert.Equal("9:0-10:0 9:30-10:0", Fit(form, new[] { 9, 0, 10, 0 }, new[] { 9, 30, 10, 30 }));
                Assert.Equal("9:0-10:0 9:1-10:0", Fit(form, new[] { 9, 0, 10, 0 }, new[] { 9, 0, 10, 0 }));
                Assert.Equal("9:0-10:0 9:1-10:0", Fit(form, new[] { 9, 0, 10, 0 }, new[] { 8, 0, 11, 0 }));
                Assert.Equal("9:0-18:0 12:0-13:0", Fit(form, new[] { 9, 0, 18, 0 }, new[] { 12, 0, 13, 0 }));
            }
        }
    }
}
