/*
 * Holds one row of the daily schedule: its name and order, display strings and DateTime values for
 * start and end, a fixed Duration in minutes, and flags that BusinessLayer reads and sets.
 */
using System;
using System.Windows.Forms;

namespace SimpleDailyTaskTimer
{
    public class DailyTask
    {

        public Int32 OrderNo
        { get; set; }
        public String Task
        { get; set; }

        public String Start
        { get; set; }

        public String End
        { get; set; }

        public double Duration
        { get; set; }

        public Boolean AlarmTriggered
        { get; set; }

        public Boolean LunchBreak
        { get; set; }

        public Boolean Basladi
        { get; set; }

        public DateTime StartTime
        { get; set; }

        public DateTime EndTime
        { get; set; }


    }

}
