/*
 * Tests the planning rules directly on the Gorev business class and the two task kinds, without a
 * window. It covers how automatic tasks share what fixed ones leave, how times move around lunch,
 * and how tasks are updated, moved and marked finished. It also covers how GorevListesi turns
 * tasks into grid rows. The helpers build a task with an order, name and duration, and Timed
 * computes its end against a 12:00-13:00 lunch.
 */
using System.Collections.Generic;
using SimpleDailyTaskTimer.Surum._2.IsKatmani;
using SimpleDailyTaskTimer.Surum._2.KontrolKatmani;
using SimpleDailyTaskTimer.Surum._2.Ortak;
using Xunit;

namespace SimpleDailyTaskTimer.Tests
{
    /// <summary>
    /// The planning rules of IsKatmani.Gorev, the lunch handling of the two task kinds and the
    /// rows the controller makes for the grid.
    /// </summary>
    public class PlanTests
    {
        private static IGorev Task(IGorev task, int siraNo, string ad, decimal sure)
        {
            task.SiraNo = siraNo;
            task.Ad = ad;
            task.Sure = sure;
            return task;
        }

        private static IGorev Timed(IGorev task, byte hour, byte minute, decimal sure)
        {
            task.Baslangic = new Time(hour, minute);
            task.Sure = sure;
            task.BitisiHesapla(new OgleTatili { Baslangic = new Time(12, 0), Bitis = new Time(13, 0) });
            return task;
        }

        private static string Span(IGorev task)
        {
            return task.Baslangic.Text + "-" + task.Bitis.Text;
        }

        [Fact]
        public void AutomaticTasksShareWhatFixedTasksLeaveAndNothingIsAddedWhenNoTimeIsLeft()
        {
            Planner.Save(Planner.AllDay);
            Gorev plan = new Gorev();
            List<IGorev> tasks = new List<IGorev>();

            plan.Ekle(tasks, Task(new OtomatikSureliGorev(), 1, "Report", 0));
            // One automatic task takes all 1379 working minutes, the day less its lunch.
            Assert.Equal(1379, tasks[0].Sure);
            plan.Ekle(tasks, Task(new SabitSureliGorev(), 2, "Meeting", 60));

            Assert.Equal(1379, plan.ToplamSureyiAl());
            Assert.Equal(1319, tasks[0].Sure);
            // With Meeting's fixed 60 taken, Report keeps 1319, and the time still open to fixed
            // tasks is one minute less, 1318.
            Assert.Equal(1318, plan.KalanSabitSureyiAl(tasks));
            // Spans run from start to end across lunch: Report is 00:00-22:59 and Meeting takes
            // the last hour.
            Assert.Equal(new[] { "00:00-22:59", "22:59-23:59" }, new[] { Span(tasks[0]), Span(tasks[1]) });

            plan.Ekle(tasks, Task(new SabitSureliGorev(), 3, "Call", 1318));
            Assert.Equal(0, plan.KalanSabitSureyiAl(tasks));
            plan.Ekle(tasks, Task(new OtomatikSureliGorev(), 4, "Mail", 0));
            plan.Ekle(tasks, Task(new SabitSureliGorev(), 4, "Plan", 10));
            // Once Call takes the last 1318 minutes, neither an automatic nor a fixed task is
            // added.
            Assert.Equal(3, tasks.Count);
        }

        [Fact]
        public void WorkingDayThatStartsAsLunchEndsIsAllWorkingTime()
        {
            Planner.Save(a => { a.MesaiBaslangic = new Time(13, 0); a.TatilBaslangic = new Time(12, 0); a.TatilBitis = new Time(13, 0); });

            // Working hours of 13:00-18:00, with lunch ending at 13:00, leave all 300 minutes.
            Assert.Equal(300, new Gorev().ToplamSureyiAl());
        }

        [Fact]
        public void FirstPlannerTimesFixedTasksWhenNoTaskIsAutomatic()
        {
            Planner.AwayFromMidnight();
            DailyTask report = new DailyTask { OrderNo = 1, Task = "Report", Duration = 1 };
            DailyTasksForm day = new DailyTasksForm { WorkingHoursEndHour = 23, WorkingHoursEndMinute = 59, LunchBreakStartHour = 12, LunchBreakEndHour = 13, Language = "EN-US", Tasks = new List<DailyTask> { report } };

            // BusinessLayer plans a day that has only the fixed Report, giving it a start with no
            // alarm raised.
            new BusinessLayer().CalculateTaskTimes(day);

            Assert.False(report.AlarmTriggered);
            Assert.NotNull(report.Start);
        }

        [Fact]
        public void UpdateSwitchesBetweenFixedAndAutomaticAndMoveShiftsTheTasksBetween()
        {
            Planner.Save(Planner.AllDay);
            Gorev plan = new Gorev();
            List<IGorev> tasks = new List<IGorev> { Task(new OtomatikSureliGorev(), 1, "A", 0), Task(new OtomatikSureliGorev(), 2, "B", 0), Task(new OtomatikSureliGorev(), 3, "C", 0) };

            // A duration above 0 makes B fixed, and a duration of 0 makes it automatic again.
            plan.Guncelle(tasks, 2, "B2", 30);
            Assert.IsType<SabitSureliGorev>(tasks[1]);
            Assert.Equal("B2", tasks[1].Ad);
            plan.Guncelle(tasks, 2, "B2", 0);
            Assert.IsType<OtomatikSureliGorev>(tasks[1]);

            // Moving order 1 to 3 shifts B2 and C up one and renumbers all three; moving 3 to 1
            // undoes it.
            plan.GorevinYeriniDegistir(tasks, 1, 3);
            Assert.Equal("B2 C A", tasks[0].Ad + " " + tasks[1].Ad + " " + tasks[2].Ad);
            Assert.Equal(new[] { 1, 2, 3 }, new[] { tasks[0].SiraNo, tasks[1].SiraNo, tasks[2].SiraNo });

            plan.GorevinYeriniDegistir(tasks, 3, 1);
            Assert.Equal("A B2 C", tasks[0].Ad + " " + tasks[1].Ad + " " + tasks[2].Ad);
        }

        [Fact]
        public void OnlyScheduledTasksWhoseEndHasPassedAreMarkedFinished()
        {
            Planner.Save(Planner.AllDay);
            // A task whose start equals its end is treated as unscheduled and left unfinished. One
            // that ended at 00:01 is marked, since AllDay waits past 00:02.
            IGorev unscheduled = new OtomatikSureliGorev { Baslangic = new Time(0, 0), Bitis = new Time(0, 0) };
            IGorev ended = new OtomatikSureliGorev { Baslangic = new Time(0, 0), Bitis = new Time(0, 1) };
            IGorev running = new OtomatikSureliGorev { Baslangic = new Time(0, 1), Bitis = new Time(23, 59) };

            Gorev.BitenGorevKontrolSonucu result = new Gorev().BitenGorevleriIsaretle(new List<IGorev> { unscheduled, ended, running });

            Assert.True(result.BitenGorevVar);
            Assert.Equal(new[] { false, true, false }, new[] { unscheduled.Bitti, ended.Bitti, running.Bitti });
        }

        [Fact]
        public void AutomaticTaskIsMovedOrLengthenedAroundLunch()
        {
            // Across lunch an automatic task is lengthened by the hour: 60 minutes before and 30
            // after give 11:00-13:30. Starting inside lunch, it is moved to 13:00 and keeps its
            // length.
            Assert.Equal("11:00-13:30", Span(Timed(new OtomatikSureliGorev(), 11, 0, 90)));
            Assert.Equal("11:00-15:00", Span(Timed(new OtomatikSureliGorev(), 11, 0, 180)));
            Assert.Equal("13:00-14:00", Span(Timed(new OtomatikSureliGorev(), 12, 30, 60)));
            Assert.Equal("13:00-13:30", Span(Timed(new OtomatikSureliGorev(), 12, 15, 30)));
        }

        [Fact]
        public void FixedTaskIsLengthenedAroundLunchButLeftWhereItStartsInsideIt()
        {
            Assert.Equal("11:00-13:30", Span(Timed(new SabitSureliGorev(), 11, 0, 90)));
            Assert.Equal("11:00-15:00", Span(Timed(new SabitSureliGorev(), 11, 0, 180)));
            // A fixed task is lengthened the same way, but one starting at 12:30 keeps its
            // 12:30-13:30 span.
            Assert.Equal("12:30-13:30", Span(Timed(new SabitSureliGorev(), 12, 30, 60)));
        }

        [Fact]
        public void TaskOverLunchBecomesThreeRowsAndLunchRowComesOnce()
        {
            Planner.Save(Planner.AllDay);
            // Report's 120 minutes from 11:00 span lunch and end at 14:00.
            List<IGorev> tasks = new List<IGorev> {
                Timed(Task(new SabitSureliGorev(), 1, "Report", 0), 11, 0, 120),
                Timed(Task(new SabitSureliGorev(), 2, "Meeting", 0), 14, 0, 60),
                Timed(Task(new SabitSureliGorev(), 3, "Call", 0), 15, 0, 60) };

            List<string> rows = new List<string>();
            foreach (GorevListesiSatiri row in new GorevListesi().GorevTablosuVeriKaynaginiAl(tasks))
            {
                rows.Add(row.iOrderNo + "|" + row.sTask + "|" + row.sStart + "|" + row.sEnd + "|" + row.tLunchBreak);
            }

            // Report is split around a lunch row that has no order and has tLunchBreak set; both
            // pieces keep order 1.
            Assert.Equal(new[] {
                "1|Report|11:00 AM|12:00 PM|False",
                "|Lunch Break|12:00 PM|1:00 PM|True",
                "1|Report|1:00 PM|2:00 PM|False",
                "2|Meeting|2:00 PM|3:00 PM|False",
                "3|Call|3:00 PM|4:00 PM|False" }, rows);

            tasks.RemoveAt(0);
            // Without a task over lunch there is still exactly one lunch row.
            Assert.Single(new GorevListesi().GorevTablosuVeriKaynaginiAl(tasks), row => row.tLunchBreak);
        }
    }
}
