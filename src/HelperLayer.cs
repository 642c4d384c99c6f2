/*
 * Supplies the scheduling logic and the helpers it leans on. BusinessLayer loads saved settings
 * into a DailyTasksForm, and CalculateTaskTimes lays open tasks back to back from the current
 * minute. It splits the remaining working minutes among tasks without a fixed Duration and steps
 * over the lunch break. SaveDefaultValues writes the task list back to the application settings.
 * HelperLayer adds extension methods for time formatting, task cloning, conversions that return
 * zero or false instead of throwing, and an overlap test between two TimeRange values that
 * OtomatikSureliGorev uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using Microsoft.Win32;
using SimpleDailyTaskTimer.Surum._2.Ortak;
using SimpleDailyTaskTimer;
using System.ComponentModel;

namespace SimpleDailyTaskTimer
{
    public static class HelperLayer
    {

        
        #region Enums

        /// <summary>
        /// Each member names how the first range sits against the second; ranges that only touch at
        /// an edge count as not collapsing.
        /// </summary>
        public enum TimeRangesCollapseCheckResult
        {
            TimeRangesDoNotCollapse = 10,
            EndOfFirstTimeRangeCollapsesWithSecondTimeRange = 20,
            StartOfFirstTimeRangeCollapsesWithSecondTimeRange = 30,
            FirstTimeRangeIsSameWithSecondTimeRange = 40,
            FirstTimeRangeIsInsideSecondTimeRange = 50,
            SecondTimeRangeIsInsideFirstTimeRange = 60
        }
        #endregion


        #region Extension Methods
        /// <summary>
        /// Tests run in order and the first match wins, so overlapping conditions resolve by
        /// position. Example: 09:00–10:00 against 09:30–11:00 gives EndOfFirst…; 09:00–11:00
        /// against 09:00–10:00 meets the third test before the containment test and returns
        /// StartOfFirst…; 09:00–10:00 against 10:00–11:00 matches nothing because comparisons at
        /// the shared edge are strict.
        /// </summary>
        public static TimeRangesCollapseCheckResult CheckCollapseWith(this TimeRange FirstTime, TimeRange SecondTime)
        {
            // Identical ranges are tested first, so two ranges both left at DateTime.MinValue
            // report as the same rather than as not overlapping.
            if (FirstTime.Start == SecondTime.Start && FirstTime.End == SecondTime.End)
            {

                return TimeRangesCollapseCheckResult.FirstTimeRangeIsSameWithSecondTimeRange;
            }
            else if (FirstTime.Start < SecondTime.Start && FirstTime.End > SecondTime.Start && FirstTime.End < SecondTime.End)
            {

                return TimeRangesCollapseCheckResult.EndOfFirstTimeRangeCollapsesWithSecondTimeRange;
            }
            else if (FirstTime.End > SecondTime.End && FirstTime.Start >= SecondTime.Start && FirstTime.Start < SecondTime.End)
            {

                return TimeRangesCollapseCheckResult.StartOfFirstTimeRangeCollapsesWithSecondTimeRange;
            }
            else if (FirstTime.Start <= SecondTime.Start && FirstTime.End >= SecondTime.End)
            {

                return TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange;
            }
            else if (FirstTime.Start >= SecondTime.Start && FirstTime.End <= SecondTime.End)
            {

                return TimeRangesCollapseCheckResult.FirstTimeRangeIsInsideSecondTimeRange;
            }

 


            // An empty range left at DateTime.MinValue lands here when compared with any real
            // range, such as a lunch break.
            return TimeRangesCollapseCheckResult.TimeRangesDoNotCollapse;
        }
        


        /// <summary>
        /// Holds a start and end DateTime; the constructors leave both at DateTime.MinValue when
        /// the end comes before the start, and, except for the Time overload, also when the two are
        /// equal.
        /// </summary>
        public class TimeRange
        {
            /// <summary>
            /// DateTime.MinValue is the unset state; Minutes reports it as -1.
            /// </summary>
            private DateTime dStart = DateTime.MinValue;
            private DateTime dEnd = DateTime.MinValue;

            public DateTime Start
            {
                get
                {
                    return dStart;
                }
                set
                {
                    dStart = value;
                }
            }
            public DateTime End
            {
                get
                {
                    return dEnd;
                }
                set
                {
                    dEnd = value;
                }
            }
            /// <summary>
            /// Yields -1 instead of zero or a negative length, so an unset or inverted range reads
            /// as -1. Example: 12:30 to 13:30 gives 60.
            /// </summary>
            public decimal Minutes
            {
                get
                {
                    if (dStart >= dEnd)
                    {
                        return -1;
                    }
                    else
                    {
                        return Convert.ToDecimal((dEnd - dStart).TotalMinutes);
                    }
                }
            }

            /// <summary>
            /// Leaves both ends at DateTime.MinValue; the Start and End setters do not check their
            /// order.
            /// </summary>
            public TimeRange()
            {

            }

            /// <summary>
            /// Returning early keeps the MinValue defaults, so an end at or before the start yields
            /// an empty range instead of an exception.
            /// </summary>
            public TimeRange(DateTime Start, DateTime End)
            {
                if (End <= Start)
                {
                    return;
                }
                dStart = Start;
                dEnd = End;
            }

            /// <summary>
            /// Hours and minutes are padded to HH:mm and parsed with en-us, which gives today's
            /// date at that clock time; an hour above 23 or a minute above 59 makes the parse
            /// throw. Example: 9, 5, 17, 30 builds 09:05 to 17:30.
            /// </summary>
            public TimeRange(byte StartHour, byte StartMinute, byte EndHour, byte EndMinute)
            {
                if (StartHour > EndHour || (StartHour == EndHour && StartMinute >= EndMinute))
                {
                    return;
                }
                CultureInfo provider = new CultureInfo("en-us");

                dStart = Convert.ToDateTime(StartHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + StartMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
                dEnd = Convert.ToDateTime(EndHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + EndMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);

            }

            /// <summary>
            /// Null arguments or an end earlier than the start keep the MinValue defaults; equal
            /// times are accepted here and give a zero-length range whose Minutes is -1. Each Time
            /// is turned into HH:mm text and parsed like the byte overload.
            /// </summary>
            public TimeRange(Time Start, Time End)
            {
                if (Start == null || End == null)
                {
                    return;
                }
                if (Start.TotalMinutes > End.TotalMinutes)
                {
                    return;
                }

                CultureInfo provider = new CultureInfo("en-us");

                dStart = Convert.ToDateTime(Start.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + Start.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
                dEnd = Convert.ToDateTime(End.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + End.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            }
        }

        /// <summary>
        /// DateTime.MinValue marks an unset time and formats as an empty string; otherwise the
        /// culture's short time pattern "t" is used, e.g. 13:30 under en-US shows as 1:30 PM. An
        /// unknown culture name throws from CreateSpecificCulture.
        /// </summary>
        public static string ConvertTimeToStringWithCulture(this DateTime TimeValue, string Culture)
        {
            if (TimeValue == DateTime.MinValue)
            {
                return "";
            }
            else
            {
                return TimeValue.ToString("t", System.Globalization.CultureInfo.CreateSpecificCulture(Culture));
            }
            
        }


        /// <summary>
        /// Builds new DailyTask objects so the copies can be changed without touching the source
        /// list. Basladi is not copied, so each copy starts with it false. A null list throws at
        /// the foreach.
        /// </summary>
        public static List<DailyTask> CloneTasks(this List<DailyTask> source)
        {
            List<DailyTask> dtTasksClone = new List<DailyTask>();

            DailyTask dtTask;
            foreach (DailyTask item in source)
            {
                dtTask = new DailyTask();
                dtTask.AlarmTriggered = item.AlarmTriggered;
                dtTask.End = item.End;
                dtTask.EndTime = item.EndTime;
                dtTask.LunchBreak = item.LunchBreak;
                dtTask.OrderNo = item.OrderNo;
                dtTask.Start = item.Start;
                dtTask.StartTime = item.StartTime;
                dtTask.Task = item.Task;
                dtTask.Duration = item.Duration;
                dtTasksClone.Add(dtTask);
            }

            return dtTasksClone;
        }

        /// <summary>
        /// Unlike CloneTasks, a null source yields a fresh default DailyTask rather than an
        /// exception; Basladi is likewise left false.
        /// </summary>
        public static DailyTask CloneTask(this DailyTask source)
        {
            DailyTask dtTaskClone = new DailyTask();
            if (source != null)
            {
                dtTaskClone.AlarmTriggered = source.AlarmTriggered;
                dtTaskClone.End = source.End;
                dtTaskClone.EndTime = source.EndTime;
                dtTaskClone.LunchBreak = source.LunchBreak;
                dtTaskClone.OrderNo = source.OrderNo;
                dtTaskClone.Start = source.Start;
                dtTaskClone.StartTime = source.StartTime;
                dtTaskClone.Task = source.Task;
                dtTaskClone.Duration = source.Duration;
            }

            return dtTaskClone;
        }

        public static Int16 ToShortInteger(this String Value)
        {
            Int16 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt16(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        /// <summary>
        /// Integer parsing allows no separators, so text such as "90.5" or "90,5" fails and returns
        /// 0; LoadDefaultValues reads saved durations through this method.
        /// </summary>
        public static Int32 ToInteger(this String Value)
        {
            Int32 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt32(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static Int64 ToLongInteger(this String Value)
        {
            Int64 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt64(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static double ToDouble(this String Value)
        {
            double returnValue = 0;
            try
            {
                returnValue = System.Convert.ToDouble(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        /// <summary>
        /// Chosen for non-string arguments; Convert then uses the value's own conversion, so a
        /// double is rounded to the nearest integer with ties to even, and tr-TR only matters when
        /// a string arrives boxed as object.
        /// </summary>
        public static Int16 ToShortInteger(this object Value)
        {
            Int16 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt16(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static Int32 ToInteger(this object Value)
        {
            Int32 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt32(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static decimal ToDecimal(this object Value)
        {
            decimal returnValue = 0;
            try
            {
                returnValue = System.Convert.ToDecimal(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static Int64 ToLongInteger(this object Value)
        {
            Int64 returnValue = 0;
            try
            {
                returnValue = System.Convert.ToInt64(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        public static double ToDouble(this object Value)
        {
            double returnValue = 0;
            try
            {
                returnValue = System.Convert.ToDouble(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        /// <summary>
        /// Values outside 0–255, negative ones included, overflow and come back as 0.
        /// </summary>
        public static Byte ToByte(this object Value)
        {
            Byte returnValue = 0;
            try
            {
                returnValue = System.Convert.ToByte(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        /// <summary>
        /// Strings must read True or False, case ignored, and numbers map non-zero to true;
        /// anything else, null included, yields false.
        /// </summary>
        public static bool ToBoolean(this object Value)
        {
            bool returnValue = false;
            try
            {
                returnValue = System.Convert.ToBoolean(Value, new CultureInfo("tr-TR"));
            }
            catch
            { }

            return returnValue;
        }

        /// <summary>
        /// Keeps only hour and minute and drops the date and seconds, so the scheduling comparisons
        /// in CalculateTaskTimes look at clock time alone.
        /// </summary>
        public static Time Time(this DateTime DateTime)
        {
            return new Time(DateTime.Hour.ToByte(), DateTime.Minute.ToByte());
        }

        /// <summary>
        /// Returns the text of a DescriptionAttribute on the enum member, or the member name when
        /// there is none.
        /// </summary>
        public static string Aciklama(this Enum enumeration)
        {
            string returnValue = enumeration.ToString();
            Type type = enumeration.GetType();
            DescriptionAttribute[] attributes = (DescriptionAttribute[])type.GetField(returnValue).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
                returnValue = attributes[0].Description;
            return returnValue;
        }

        /// <summary>
        /// T must be an enum type, or Enum.GetValues throws; values come back sorted by their
        /// underlying number.
        /// </summary>
        public static IEnumerable<T> Degerler<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }



        #endregion


    }

    /// <summary>
    /// Turns saved settings into a DailyTasksForm, computes the schedule and persists it back; it
    /// keeps no state between calls.
    /// </summary>
    public class BusinessLayer
    {
        #region SetDefaultValues

        /// <summary>
        /// Loads application default values from the application settings
        /// </summary>
        public DailyTasksForm LoadDefaultValues()
        {
            DailyTasksForm dtValues = new DailyTasksForm();
            dtValues.WorkingHoursStartHour = Properties.Settings.Default.WHStartHour;
            dtValues.WorkingHoursStartMinute = Properties.Settings.Default.WHStartMin;
            dtValues.WorkingHoursEndHour = Properties.Settings.Default.WHEndHour;
            dtValues.WorkingHoursEndMinute = Properties.Settings.Default.WHEndMin;
            dtValues.LunchBreakStartHour = Properties.Settings.Default.LBStartHour;
            dtValues.LunchBreakStartMinute = Properties.Settings.Default.LBStartMin;
            dtValues.LunchBreakEndHour = Properties.Settings.Default.LBEndHour;
            dtValues.LunchBreakEndMinute = Properties.Settings.Default.LBEndMin;
            dtValues.KeepTasks = Properties.Settings.Default.KeepTasks;
            dtValues.SoundOn = Properties.Settings.Default.SoundOn;

            // OrderNo counts from 1 in saved order, and Durations is read by the same position, so
            // it must hold at least as many entries as Tasks; SaveDefaultValues writes both lists
            // together.
            Int32 orderNo = 0;
            dtValues.Tasks = new List<DailyTask>();

            if (Properties.Settings.Default.Tasks != null)
            {
                foreach (string item in Properties.Settings.Default.Tasks)
                {
                    orderNo++;
                    DailyTask dtTask = new DailyTask();
                    dtTask.OrderNo = orderNo;
                    dtTask.Task = item;
                    if (Properties.Settings.Default.Durations != null)
                    {
                        // Each saved duration goes through ToInteger, so an unreadable entry
                        // becomes 0, which CalculateTaskTimes treats as a task sharing the free
                        // time.
                        dtTask.Duration = Properties.Settings.Default.Durations[orderNo - 1].ToInteger();
                    }

                    dtValues.Tasks.Add(dtTask);
                }
            }

            dtValues.Language = Properties.Settings.Default.Language;


            // An end of 00:00 means the working hours were never saved; only the hours are
            // replaced, so a stored start minute is kept.
            if (dtValues.WorkingHoursEndHour == 0 && dtValues.WorkingHoursEndMinute == 0)
            {
                dtValues.WorkingHoursStartHour = 09;
                dtValues.WorkingHoursEndHour = 18;
            }
            // The same rule for the lunch break, which defaults to 12:30–13:30.
            if (dtValues.LunchBreakEndHour == 0 && dtValues.LunchBreakEndMinute == 0)
            {
                dtValues.LunchBreakStartHour = 12;
                dtValues.LunchBreakStartMinute = 30;
                dtValues.LunchBreakEndHour = 13;
                dtValues.LunchBreakEndMinute = 30;
            }
            // An empty language is taken as a first run, which also turns on KeepTasks and
            // SoundOn.
            if (String.IsNullOrEmpty(dtValues.Language))
            {
                dtValues.Language = "EN-US";
                dtValues.KeepTasks = true;
                dtValues.SoundOn = true;
            }




            Time whStart = new Time(dtValues.WorkingHoursStartHour, dtValues.WorkingHoursStartMinute);
            Time whEnd = new Time(dtValues.WorkingHoursEndHour, dtValues.WorkingHoursEndMinute);
            Time lbStart = new Time(dtValues.LunchBreakStartHour, dtValues.LunchBreakStartMinute);
            Time lbEnd = new Time(dtValues.LunchBreakEndHour, dtValues.LunchBreakEndMinute);

            // Working span minus lunch length, in minutes: 09:00–18:00 with 12:30–13:30 gives 540
            // - 60 = 480, and four tasks then get a TaskTime of 120.
            dtValues.TotalTime = Convert.ToDouble((whEnd.TotalMinutes - whStart.TotalMinutes) - (lbEnd.TotalMinutes - lbStart.TotalMinutes));

            // With no tasks TaskTime is set to 0 rather than divided by a zero count.
            if (dtValues.Tasks.Count == 0)
            {
                dtValues.TaskTime = 0;
            }
            else
            {
                dtValues.TaskTime = dtValues.TotalTime / dtValues.Tasks.Count;
            }
            return dtValues;
        }

        /// <summary>
        /// Save values to appSettings
        /// </summary>
        public void SaveDefaultValues(DailyTasksForm FormData)
        {
            Properties.Settings.Default.WHStartHour = FormData.WorkingHoursStartHour;
            Properties.Settings.Default.WHStartMin = FormData.WorkingHoursStartMinute;
            Properties.Settings.Default.WHEndHour = FormData.WorkingHoursEndHour;
            Properties.Settings.Default.WHEndMin = FormData.WorkingHoursEndMinute;
            Properties.Settings.Default.LBStartHour = FormData.LunchBreakStartHour;
            Properties.Settings.Default.LBStartMin = FormData.LunchBreakStartMinute;
            Properties.Settings.Default.LBEndHour = FormData.LunchBreakEndHour;
            Properties.Settings.Default.LBEndMin = FormData.LunchBreakEndMinute;
            Properties.Settings.Default.KeepTasks = FormData.KeepTasks;
            Properties.Settings.Default.SoundOn = FormData.SoundOn;

            // Tasks and durations are added in pairs so their positions stay aligned for
            // LoadDefaultValues.
            StringCollection tasks = new StringCollection();
            StringCollection durations = new StringCollection();

            // Lunch-break rows are never saved. A row right after a run of lunch rows is skipped
            // when it repeats the name of the last saved row before the break, so a task split
            // around lunch is stored once. Example: Write, Lunch, Write, Review saves Write and
            // Review.
            bool lunchBreaksStarted = false;
            string prevTask = "";
            foreach (DailyTask dt in FormData.Tasks)
            {
                if (dt.LunchBreak)
                {
                    lunchBreaksStarted = true;
                }
                else if (lunchBreaksStarted)
                {
                    lunchBreaksStarted = false;
                    if (dt.Task != prevTask)
                    {
                        tasks.Add(dt.Task);
                        durations.Add(dt.Duration.ToString());
                    }
                }

                else
                {
                    // prevTask is set only here, so the row that follows a break never becomes the
                    // comparison name.
                    prevTask = dt.Task;
                    tasks.Add(dt.Task);
                    durations.Add(dt.Duration.ToString());
                }
            }
            Properties.Settings.Default.Tasks = tasks;
            Properties.Settings.Default.Durations = durations;

            Properties.Settings.Default.Language = FormData.Language;

            // Save writes the settings to storage; without it the assignments above last only for
            // this process.
            Properties.Settings.Default.Save();
        }
        #endregion
        

        #region CalculateTaskTimes

        /// <summary>
        /// Works on the passed form itself: dtForm is the same object, so task fields change in
        /// place and that instance is returned. Nothing changes once the current time is at or past
        /// the working end, or when there are no tasks.
        /// </summary>
        public DailyTasksForm CalculateTaskTimes(DailyTasksForm FormData)
        {
            if (FormData.Language == null)
            {
                FormData.Language = "EN-US";
            }



            DailyTasksForm dtForm = FormData;
            // All four values are today's date at the given clock time, parsed in the form's
            // language.
            CultureInfo provider = new CultureInfo(FormData.Language);
            DateTime StartHour = Convert.ToDateTime(FormData.WorkingHoursStartHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.WorkingHoursStartMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime EndHour = Convert.ToDateTime(FormData.WorkingHoursEndHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.WorkingHoursEndMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime lbStart = Convert.ToDateTime(FormData.LunchBreakStartHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakStartMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime lbEnd = Convert.ToDateTime(FormData.LunchBreakEndHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakEndMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);



            // The configured start is replaced by the computed start, so everything below
            // schedules from that minute; EndHour still holds the configured working end at this
            // point.
            StartHour = CalculateStartTime(FormData);

            if (DateTime.Now.Hour > EndHour.Hour || ((DateTime.Now.Hour == EndHour.Hour) && (DateTime.Now.Minute >= EndHour.Minute)))
            {

            }
            else if (FormData.Tasks.Count == 0)
            {
                
                
            }
            else
            {
                // A task marked triggered but scheduled after the computed start is opened again
                // so it gets a new slot; both sides of the & are always evaluated.
                foreach (DailyTask dt in FormData.Tasks)
                {
                    if (dt.AlarmTriggered & dt.StartTime.Time().TotalMinutes > StartHour.Time().TotalMinutes)
                    {

                        dt.AlarmTriggered = false;

                    }
                }

                double TotalWorkMinutes = 0;
                // Lunch is subtracted only when it ends after the start and before the working
                // end. Example: start 10:00, end 18:00, lunch 12:30–13:30 gives 480 - 60 = 420;
                // starting at 14:00 gives 240 with nothing subtracted.
                if ((lbEnd.Time().TotalMinutes > StartHour.Time().TotalMinutes) && (EndHour.Time().TotalMinutes > lbEnd.Time().TotalMinutes))
                {
                    TotalWorkMinutes = Convert.ToDouble((EndHour.Time().TotalMinutes - StartHour.Time().TotalMinutes) - (lbEnd.Time().TotalMinutes - lbStart.Time().TotalMinutes));
                }
                else
                {
                    TotalWorkMinutes = Convert.ToDouble((EndHour.Time().TotalMinutes - StartHour.Time().TotalMinutes));
                }

                // countTasks ends up counting only the tasks that share the remaining time: open,
                // not lunch, and with no fixed Duration.
                Int32 countTasks = FormData.Tasks.Count;
                foreach (DailyTask dt in dtForm.Tasks)
                {
                    // Lunch rows and triggered tasks leave the count even when their Duration is
                    // 0.
                    if (dt.AlarmTriggered | dt.LunchBreak | dt.Duration > 0)
                    {
                        countTasks--;
                    }
                    if (!dt.AlarmTriggered && dt.Duration > 0)
                    {
                        // Only fixed minutes of open tasks are reserved, so a triggered task's
                        // Duration no longer takes time from the pool.
                        TotalWorkMinutes -= dt.Duration;
                    }

                }
                // If no minutes are left, every task is marked finished.
                if (TotalWorkMinutes > 0)
                {
                    // For example, 300 minutes left with one 60-minute fixed task and three open
                    // shared tasks gives (300 - 60) / 3 = 80 minutes each; with no shared task,
                    // only the fixed tasks are timed.
                    double TaskTime = countTasks > 0 ? TotalWorkMinutes / Convert.ToDouble(countTasks) : 0;
                    // TaskTime and TotalTime on the form are overwritten with today's remaining
                    // figures, replacing what LoadDefaultValues set.
                    dtForm.TaskTime = TaskTime;
                    dtForm.TotalTime = TotalWorkMinutes;
                    double minutesToAdd = TaskTime;

                    // Tasks are chained in list order: each task's end becomes the next task's
                    // start through StartHour. Triggered and lunch rows are skipped and keep their
                    // earlier times.
                    foreach (DailyTask dt in dtForm.Tasks)
                    {
                        if (!dt.AlarmTriggered && !dt.LunchBreak)
                        {
                            if (dt.Duration == 0)
                            {
                                minutesToAdd = TaskTime;
                            }
                            else
                            {
                                minutesToAdd = dt.Duration;
                            }

                            // Reached only for a shared task whose share is not positive; it is
                            // marked finished instead of being given a slot.
                            if (dt.Duration == 0 && minutesToAdd <= 0)
                            {
                                dt.AlarmTriggered = true;
                                dt.Basladi = true;
                            }
                            else
                            {

                                // Start is kept both as display text in the form's language and as
                                // a DateTime, which the reopening test at the top of this method
                                // compares.
                                dt.Start = StartHour.ConvertTimeToStringWithCulture(FormData.Language);
                                dt.StartTime = StartHour;

                                // EndHour is no longer needed as the working end, so it holds the
                                // tentative end here. A task that starts before lunch and would
                                // run past the lunch start is stretched by the lunch length.
                                // Example: 12:00 plus 60 minutes with lunch 12:30–13:30 ends at
                                // 14:00.
                                EndHour = StartHour.AddMinutes(minutesToAdd);
                                if (StartHour.Time().TotalMinutes < lbStart.Time().TotalMinutes && EndHour.Time().TotalMinutes > lbStart.Time().TotalMinutes)
                                {

                                    StartHour = StartHour.AddMinutes(minutesToAdd + Convert.ToDouble(lbEnd.Time().TotalMinutes - lbStart.Time().TotalMinutes));
                                }
                                else
                                {
                                    StartHour = StartHour.AddMinutes(minutesToAdd);
                                }
                                // An end that lands inside the lunch break, bounds included, is
                                // pushed past it so the next task never starts during lunch.
                                // Example: 11:30 plus 60 minutes reaches 12:30, which the test
                                // above does not shift, and becomes 13:30.
                                if (StartHour.Time().TotalMinutes >= lbStart.Time().TotalMinutes && StartHour.Time().TotalMinutes <= lbEnd.Time().TotalMinutes)
                                {

                                    StartHour = StartHour.AddMinutes(Convert.ToDouble(lbEnd.Time().TotalMinutes - lbStart.Time().TotalMinutes));
                                }
                                // The adjusted value is both this task's end and the next task's
                                // start.
                                dt.End = StartHour.ConvertTimeToStringWithCulture(FormData.Language);
                                dt.EndTime = StartHour;
                                // Basladi is cleared for every task given a slot and set together
                                // with AlarmTriggered for tasks marked finished.
                                dt.Basladi = false;


                            }
                        }
                    }
                }
                else
                {
                    // The marking covers lunch rows and fixed-duration tasks as well.
                    foreach (DailyTask dt in dtForm.Tasks)
                    {
                        dt.AlarmTriggered = true;
                        dt.Basladi = true;
                    }
                }
            }

            return dtForm;
        }


        /// <summary>
        /// Computes the minute from which CalculateTaskTimes chains the tasks. It needs
        /// FormData.Language set, since new CultureInfo(null) throws; CalculateTaskTimes defaults
        /// it before calling. The result is the current minute, moved to the lunch end when it
        /// falls in the lunch break and raised to the working start when earlier. Example: at 12:45
        /// with lunch 12:30–13:30 it returns 13:30; at 07:50 with a 09:00 start it returns 09:00.
        /// </summary>
        private DateTime CalculateStartTime(DailyTasksForm FormData)
        {

            CultureInfo provider = new CultureInfo(FormData.Language);

            DateTime StartHour = Convert.ToDateTime(FormData.WorkingHoursStartHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.WorkingHoursStartMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime EndHour = Convert.ToDateTime(FormData.WorkingHoursEndHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.WorkingHoursEndMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime lbStart = Convert.ToDateTime(FormData.LunchBreakStartHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakStartMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            DateTime lbEnd = Convert.ToDateTime(FormData.LunchBreakEndHour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakEndMinute.ToString().PadLeft(2, Convert.ToChar("0")), provider);


            DateTime calculatedStartTime = StartHour;

            if (FormData.Tasks.Count == 0)
            {
                if (DateTime.Now.Hour > StartHour.Hour || (DateTime.Now.Hour == StartHour.Hour && DateTime.Now.Minute > StartHour.Minute))
                {

                    // The current time is rebuilt from hour and minute only, dropping seconds, so
                    // results fall on whole minutes.
                    calculatedStartTime = Convert.ToDateTime(DateTime.Now.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + DateTime.Now.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
                }

            }
            else
            {
                // If no task is open, dttask stays a blank DailyTask whose Start is null and takes
                // the same path as an unscheduled task.
                DailyTask dttask = new DailyTask();
                foreach (DailyTask dt in FormData.Tasks)
                {
                    if (!dt.AlarmTriggered && !dt.LunchBreak)
                    {
                        dttask = dt;
                        break;
                    }
                }
                if (String.IsNullOrEmpty(dttask.Start))
                {
                    if (DateTime.Now.Hour > StartHour.Hour || (DateTime.Now.Hour == StartHour.Hour && DateTime.Now.Minute > StartHour.Minute))
                    {

                        calculatedStartTime = Convert.ToDateTime(DateTime.Now.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + DateTime.Now.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
                    }

                }
                else
                {
                    // Only the stored clock time is reused; parsing gives it today's date.
                    calculatedStartTime = Convert.ToDateTime(dttask.StartTime.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + dttask.StartTime.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
                }
 

            }

            // A value later than now is pulled back to the current minute, and the next check
            // moves an earlier one forward, so after both the value equals the current hour and
            // minute.
            if (calculatedStartTime > DateTime.Now)
            {
                calculatedStartTime = Convert.ToDateTime(DateTime.Now.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + DateTime.Now.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            }

            if (DateTime.Now.Hour > calculatedStartTime.Hour || (DateTime.Now.Hour == calculatedStartTime.Hour && DateTime.Now.Minute > calculatedStartTime.Minute))
            {

                calculatedStartTime = Convert.ToDateTime(DateTime.Now.Hour.ToString().PadLeft(2, Convert.ToChar("0")) + ":" + DateTime.Now.Minute.ToString().PadLeft(2, Convert.ToChar("0")), provider);
            }

            // The lunch end itself is allowed as a start; the lunch start is not.
            if (calculatedStartTime >= lbStart && calculatedStartTime < lbEnd)
            {
                calculatedStartTime = lbEnd;
            }
            // Before the working day begins, scheduling starts at the configured start.
            if (calculatedStartTime < StartHour)
            {
                calculatedStartTime = StartHour;
            }

            return calculatedStartTime;
        }
        #endregion


    }


}
