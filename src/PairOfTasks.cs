/*
 * Swaps the content of two DailyTask objects while each slot keeps its place in the day. SwapTasks
 * trades name, duration, lunch and alarm flags, but each slot keeps its own order number and start
 * time and gets an end time and end text computed again.
 */
namespace SimpleDailyTaskTimer
{
    /// <summary>
    /// Holds two tasks, takes clones through the setters and hands out clones through the getters,
    /// so a caller can't change the stored tasks.
    /// </summary>
    public class PairOfTasks
    {

        public DailyTask Task1 { 
            get{ return HelperLayer.CloneTask(dtTask1); } 
            set { dtTask1 = HelperLayer.CloneTask(value); }  
        }
        public DailyTask Task2 { 
            get{ return HelperLayer.CloneTask(dtTask2); } 
            set{ dtTask2 = HelperLayer.CloneTask(value); }  
        }
        DailyTask dtTask1 = new DailyTask();
        DailyTask dtTask2 = new DailyTask();

        public PairOfTasks(DailyTask Task1, DailyTask Task2)
        {
            dtTask1 = HelperLayer.CloneTask(Task1);
            dtTask2 = HelperLayer.CloneTask(Task2);
        }
        public PairOfTasks() { }

        /// <summary>
        /// Each slot's new end is its own start plus the other task's old length. For example, with
        /// slot 1 at 09:00–09:30 and slot 2 at 09:30–10:15, slot 1 becomes 09:00–09:45 and slot 2
        /// becomes 09:30–10:00.
        /// </summary>
        public void SwapTasks(string Language)
        {
            // dt is built before any field of dtTask1 changes, because the next steps overwrite
            // those fields.
            DailyTask dt = new DailyTask() { AlarmTriggered = dtTask1.AlarmTriggered, Duration = dtTask1.Duration, LunchBreak = dtTask1.LunchBreak, OrderNo = dtTask2.OrderNo, Start = dtTask2.Start, StartTime = dtTask2.StartTime, Task = dtTask1.Task,  };
            dt.EndTime = dt.StartTime.AddMinutes(dtTask1.EndTime.Subtract(dtTask1.StartTime).TotalMinutes);
            dt.End = HelperLayer.ConvertTimeToStringWithCulture(dt.EndTime, Language);
            dtTask1.AlarmTriggered = dtTask2.AlarmTriggered;
            dtTask1.Duration = dtTask2.Duration;
            dtTask1.LunchBreak = dtTask2.LunchBreak;
            dtTask1.Task = dtTask2.Task;
            dtTask1.EndTime = dtTask1.StartTime.AddMinutes(dtTask2.EndTime.Subtract(dtTask2.StartTime).TotalMinutes);
            dtTask1.End = HelperLayer.ConvertTimeToStringWithCulture(dtTask1.EndTime, Language);
            // Storing a clone keeps the temporary dt from being shared with the stored slot.
            dtTask2 = HelperLayer.CloneTask(dt);
        }
    }
}
