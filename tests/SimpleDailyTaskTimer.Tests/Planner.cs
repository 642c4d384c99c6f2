using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SimpleDailyTaskTimer;
using Ortak = SimpleDailyTaskTimer.Surum._2.Ortak;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleDailyTaskTimer.Tests
{
    /// <summary>
    /// Saves settings through the program's own Ayarlar.Kaydet and opens the DailyTasks form the
    /// way Program.Main does; private controls and handlers are reached by reflection.
    /// </summary>
    public static class Planner
    {
        /// <summary>
        /// Working hours 09:00-18:00, lunch 12:30-13:30, English, every option off but keep tasks,
        /// sound on. Each task is a name and a duration in minutes, 0 for automatic.
        /// </summary>
        public static Ortak.Ayarlar Save(Action<Ortak.Ayarlar> change, params object[] tasks)
        {
            Ortak.Ayarlar ayarlar = new Ortak.Ayarlar();
            ayarlar.MesaiBaslangic = new Time(9, 0);
            ayarlar.MesaiBitis = new Time(18, 0);
            ayarlar.TatilBaslangic = new Time(12, 30);
            ayarlar.TatilBitis = new Time(13, 30);
            ayarlar.ArayuzDil = Ortak.Ayarlar.Dil.English;
            ayarlar.GorevleriSakla = true;
            ayarlar.AlarmCal = true;
            ayarlar.Gorevler = new StringCollection();
            ayarlar.Sureler = new StringCollection();
            for (int i = 0; i < tasks.Length; i += 2)
            {
                ayarlar.Gorevler.Add((string)tasks[i]);
                ayarlar.Sureler.Add(tasks[i + 1].ToString());
            }
            if (change != null) change(ayarlar);
            new Surum._2.KontrolKatmani.Ayarlar().Kaydet(ayarlar);
            return ayarlar;
        }

        /// <summary>
        /// The whole day, 00:00-23:59, with lunch 12:00-13:00, planned from the working-day start.
        /// </summary>
        public static void AllDay(Ortak.Ayarlar ayarlar)
        {
            AwayFromMidnight();
            ayarlar.MesaiBaslangic = new Time(0, 0);
            ayarlar.MesaiBitis = new Time(23, 59);
            ayarlar.TatilBaslangic = new Time(12, 0);
            ayarlar.TatilBitis = new Time(13, 0);
        }

        /// <summary>
        /// Planned from the current time, in working hours from the hour before now (00:00 at the
        /// earliest) to 23:59, with a one-minute lunch at their start, so the first task is running
        /// now at any hour.
        /// </summary>
        public static void FromNow(Ortak.Ayarlar ayarlar)
        {
            AwayFromMidnight();
            byte start = (byte)Math.Max(0, DateTime.Now.Hour - 1);
            ayarlar.MesaiBaslangic = new Time(start, 0);
            ayarlar.MesaiBitis = new Time(23, 59);
            ayarlar.TatilBaslangic = new Time(start, 0);
            ayarlar.TatilBitis = new Time(start, 1);
            ayarlar.BaslangicOlarakSuAniKullan = true;
        }

        /// <summary>
        /// The day's plan ends at 23:59 and a one-minute lunch may start at 00:00: a test that
        /// reads the clock waits out the minutes around midnight, from 23:55, where the shares of
        /// the day's last minutes can start in the same minute.
        /// </summary>
        public static void AwayFromMidnight()
        {
            while ((DateTime.Now.Hour == 23 && DateTime.Now.Minute >= 55) || (DateTime.Now.Hour == 0 && DateTime.Now.Minute < 2))
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Opens the main window with its timer stopped; tests call the tick themselves.
        /// </summary>
        public static DailyTasks Open()
        {
            DailyTasks form = new DailyTasks();
            Get<System.Windows.Forms.Timer>(form, "tiControl").Enabled = false;
            form.Show();
            return form;
        }

        public static T Get<T>(object target, string name)
        {
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static DataGridView Grid(DailyTasks form)
        {
            return Get<DataGridView>(form, "TasksList");
        }

        /// <summary>
        /// Makes the first row of the named task the current one, as a click on it does.
        /// </summary>
        public static void Select(DailyTasks form, string task)
        {
            DataGridView grid = Grid(form);
            foreach (DataGridViewRow row in grid.Rows)
            {
                if ((string)row.Cells[1].Value == task)
                {
                    grid.CurrentCell = row.Cells[1];
                    return;
                }
            }
            throw new ArgumentException(task);
        }

        /// <summary>
        /// The first grid row of the named task as "order|task|start|end".
        /// </summary>
        public static string Row(DailyTasks form, string task)
        {
            foreach (string row in Rows(form))
            {
                if (row.Split('|')[1] == task) return row;
            }
            return null;
        }

        /// <summary>
        /// The grid's rows as "order|task|start|end".
        /// </summary>
        public static string[] Rows(DailyTasks form)
        {
            DataGridView grid = Grid(form);
            string[] rows = new string[grid.Rows.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                DataGridViewCellCollection c = grid.Rows[i].Cells;
                rows[i] = c[0].Value + "|" + c[1].Value + "|" + c[2].Value + "|" + c[3].Value;
            }
            return rows;
        }
    }
}
