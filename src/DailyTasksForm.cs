/*
 * Carries a day's setup as plain data: working-hours and lunch-break bounds split into hour and
 * minute bytes, sound and keep-tasks flags, a language string, two time totals and the DailyTask
 * list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;

namespace SimpleDailyTaskTimer
{
    public class DailyTasksForm
    {
        /// <summary>
        /// These bytes have no range check, unlike Time, which throws for an hour of 24 or more or
        /// a minute of 60 or more.
        /// </summary>
        public byte WorkingHoursStartHour { get; set; }

        public byte WorkingHoursStartMinute { get; set; }

        public byte WorkingHoursEndHour { get; set; }

        public byte WorkingHoursEndMinute { get; set; }

        public byte LunchBreakStartHour { get; set; }

        public byte LunchBreakStartMinute { get; set; }
        
        public byte LunchBreakEndHour { get; set; }
        
        public byte LunchBreakEndMinute { get; set; }

        public bool KeepTasks { get; set; }

        public bool SoundOn { get; set; }

        public List<DailyTask> Tasks { get; set; }

        public string Language { get; set; }

        public double TotalTime { get; set; }
       
        public double TaskTime { get; set; }
    }
}
