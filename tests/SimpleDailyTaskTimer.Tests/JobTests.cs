/*
 * Drives the main DailyTasks window through each user job: adding, finishing, resuming and
 * reordering tasks, and the language, sound, tray and timer behaviour. Every test first writes
 * settings through Planner.Save and then opens the form with its timer stopped, so Tick calls
 * tiControl_Tick by hand where a running timer would. Private controls and handlers are reached by
 * name through Planner's reflection helpers, and grid rows are compared as order|task|start|end
 * text. Saved reads the settings back through the control layer, so asserts see what the form
 * persisted.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SimpleDailyTaskTimer.Surum._2.KontrolKatmani;
using Xunit;
using Ortak = SimpleDailyTaskTimer.Surum._2.Ortak;

namespace SimpleDailyTaskTimer.Tests
{
    /// <summary>
    /// One test for each job of the main window, started the way a user starts it.
    /// </summary>
    public class JobTests
    {
        private static Ortak.Ayarlar Saved()
        {
            return new Ayarlar().Oku();
        }

        private static NotifyIcon Tray(DailyTasks form)
        {
            return Planner.Get<NotifyIcon>(form, "niTrayIcon");
        }

        /// <summary>
        /// Asks the window manager to minimize the window and waits until the form has seen it.
        /// </summary>
        private static void Minimize(DailyTasks form)
        {
            form.WindowState = FormWindowState.Minimized;
            // Gives up after five seconds; DoEvents lets the form handle the resize that shows the
            // tray icon.
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!Tray(form).Visible && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static void Tick(DailyTasks form)
        {
            // Called directly with a null sender because Planner.Open disables tiControl.
            Planner.Call(form, "tiControl_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void AddTaskByEnterAndByButtonAutomaticTasksShareWhatFixedOnesLeave()
        {
            Planner.Save(Planner.AllDay);

            using (DailyTasks form = Planner.Open())
            {
                TextBox name = Planner.Get<TextBox>(form, "sTask");
                Button add = Planner.Get<Button>(form, "buAdd");

                // With the name box empty the button is off, and Enter adds nothing.
                Assert.False(add.Enabled);
                Planner.Call(form, "sTask_KeyPress", name, new KeyPressEventArgs('\r'));
                Assert.Empty(Planner.Rows(form));

                name.Text = "Report";
                Planner.Call(form, "sTask_KeyPress", name, new KeyPressEventArgs('\r'));
                Planner.Get<NumericUpDown>(form, "iDuration").Value = 60;
                name.Text = "Meeting";
                add.PerformClick();

                // The day 00:00-23:59 less the 12:00-13:00 lunch is 1379 minutes. Meeting's fixed
                // 60 leaves 1319 for the automatic Report, 720 before lunch and 599 after, so
                // Report ends at 10:59 PM. Meeting fills the last hour, and the grid splits Report
                // around the lunch row.
                Assert.Equal(new[] {
                    "1|Report|12:00 AM|12:00 PM",
                    "|Lunch Break|12:00 PM|1:00 PM",
                    "1|Report|1:00 PM|10:59 PM",
                    "2|Meeting|10:59 PM|11:59 PM" }, Planner.Rows(form));
                // Adding a task clears the name box.
                Assert.Equal("", name.Text);
            }
        }

        [Fact]
        public void RemoveSelectedTaskLaysTheRestOutAgain()
        {
            Planner.Save(Planner.AllDay, "Report", 60, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Select(form, "Report");
                Planner.Get<Button>(form, "buRemove").PerformClick();

                // With Report gone, Meeting is renumbered 1 and, being automatic, starts at
                // midnight.
                Assert.Equal("1|Meeting|12:00 AM|12:00 PM", Planner.Rows(form)[0]);
                Assert.Null(Planner.Row(form, "Report"));
            }
        }

        [Fact]
        public void FinishSelectedTaskEarlyMovesTheNextUpAndAnnouncesIt()
        {
            Planner.Save(Planner.FromNow, "Report", 0, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                GorevListesi tasks = Planner.Get<GorevListesi>(form, "gorevKontrol");
                // Column 2 is the start; it is captured before finishing Report so the test can
                // see it change.
                string meetingStart = Planner.Row(form, "Meeting").Split('|')[2];

                Planner.Select(form, "Report");
                Planner.Get<Button>(form, "buFinish").PerformClick();

                Assert.True(tasks.Oku(1).Bitti);
                Assert.NotEqual(meetingStart, Planner.Row(form, "Meeting").Split('|')[2]);
                // Meeting now starts at the current minute or earlier, and the tray balloon names
                // it.
                Assert.True(tasks.Oku(2).Baslangic.TotalMinutes <= new Time().Now().TotalMinutes);
                Assert.Equal("Meeting is started", Tray(form).BalloonTipText);
            }
        }

        [Fact]
        public void ResumeFinishedTaskPutsItBackInTheDay()
        {
            Planner.Save(Planner.FromNow, "Report", 0, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Select(form, "Report");
                Planner.Get<Button>(form, "buFinish").PerformClick();
                Planner.Select(form, "Report");
                // Continue puts Report back as unfinished, Meeting again starts where Report ends,
                // and Report becomes the active task.
                Planner.Get<Button>(form, "buContinue").PerformClick();

                GorevListesi tasks = Planner.Get<GorevListesi>(form, "gorevKontrol");
                Assert.False(tasks.Oku(1).Bitti);
                Assert.Equal(tasks.Oku(1).Bitis.Text, tasks.Oku(2).Baslangic.Text);
                Assert.Equal(1, tasks.AktifGoreviAl().SiraNo);
            }
        }

        [Fact]
        public void ResetByButtonAndOnceANewDayFromTheTimer()
        {
            Planner.Save(Planner.FromNow, "Report", 0, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                GorevListesi tasks = Planner.Get<GorevListesi>(form, "gorevKontrol");
                // Durdur marks task 1 finished, so each reset has a mark to clear.
                tasks.Durdur(1);
                Planner.Get<Button>(form, "buReset").PerformClick();
                Assert.False(tasks.Oku(1).Bitti);

                tasks.Durdur(1);
                // A last check dated yesterday makes the next tick treat it as a new day and clear
                // the mark.
                Planner.Set(form, "dLastCheck", DateTime.Now.AddDays(-1));
                Tick(form);
                Assert.False(tasks.Oku(1).Bitti);

                tasks.Durdur(1);
                // A second tick on the same day leaves the new mark, so the new-day reset happens
                // only once.
                Tick(form);
                Assert.True(tasks.Oku(1).Bitti);
            }
        }

        [Fact]
        public void ChangingWorkingHoursKeepsLunchInsideSavesAndLaysTasksOutAgain()
        {
            Planner.Save(Planner.AllDay, "Report", 0);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Get<NumericUpDown>(form, "bStartHour").Value = 8;
                // Report, which is automatic, now starts at the new 8:00 start and runs to lunch.
                Assert.Equal("1|Report|8:00 AM|12:00 PM", Planner.Rows(form)[0]);

                Planner.Get<NumericUpDown>(form, "bEndHour").Value = 12;

                Ortak.Ayarlar saved = Saved();
                Assert.Equal("08:00", saved.MesaiBaslangic.Text);
                // Only the end hour changed, so the minute stays 59 from 23:59. The lunch is kept
                // inside the new hours, and its spinner follows the saved start.
                Assert.Equal("12:59", saved.MesaiBitis.Text);
                Assert.True(saved.TatilBaslangic.TotalMinutes > saved.MesaiBaslangic.TotalMinutes);
                Assert.True(saved.TatilBitis.TotalMinutes <= saved.MesaiBitis.TotalMinutes);
                Assert.Equal(saved.TatilBaslangic.Hour, Planner.Get<NumericUpDown>(form, "bLunchStartHour").Value);
            }
        }

        [Fact]
        public void SwitchingLanguageChangesTextsFormatsAndLunchNameAndIsSaved()
        {
            Planner.Save(Planner.AllDay, "Report", 0);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Get<RadioButton>(form, "lTurkce").Checked = true;

                Assert.Equal("Görev:", Planner.Get<Label>(form, "lbTask").Text);
                // Turkish switches to 24-hour times and names the lunch row Öğle Tatili. Column 9,
                // the duration, prints Report's 1379 minutes with a decimal comma.
                Assert.Equal(new[] { "1|Report|00:00|12:00", "|Öğle Tatili|12:00|13:00", "1|Report|13:00|23:59" }, Planner.Rows(form));
                Assert.Equal("1379,00", Planner.Grid(form).Rows[0].Cells[9].Value);
                Assert.Equal(Ortak.Ayarlar.Dil.Turkce, Saved().ArayuzDil);

                Planner.Get<RadioButton>(form, "lEnglish").Checked = true;

                Assert.Equal("Task:", Planner.Get<Label>(form, "lbTask").Text);
                Assert.Equal(Ortak.Ayarlar.Dil.English, Saved().ArayuzDil);
            }
        }

        [Fact]
        public void SoundButtonSwitchesSoundOffAndItIsSaved()
        {
            Planner.Save(null);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Get<Button>(form, "buSwitchSound").PerformClick();

                // Image index 1 is the off state, and a new window reads it back from the saved
                // settings.
                Assert.Equal(1, Planner.Get<Button>(form, "buSwitchSound").ImageIndex);
                Assert.False(Saved().AlarmCal);
            }
            using (DailyTasks form = Planner.Open())
            {
                Assert.Equal(1, Planner.Get<Button>(form, "buSwitchSound").ImageIndex);
            }
        }

        [Fact]
        public void OptionsAreSavedAndKeptTasksComeBackAfterClosing()
        {
            Planner.Save(Planner.AllDay, "Report", 0);

            using (DailyTasks form = Planner.Open())
            {
                Planner.Get<CheckBox>(form, "tOtomatikSil").Checked = true;
                Planner.Get<CheckBox>(form, "tYenidenZamanHesaplarkenSimdidenBasla").Checked = true;
                form.Close();
            }
            Assert.True(Saved().BitenleriSil);
            Assert.True(Saved().BaslangicOlarakSuAniKullan);

            using (DailyTasks form = Planner.Open())
            {
                Assert.NotNull(Planner.Row(form, "Report"));
                // With tKeepTasks off, the next window opens with an empty grid.
                Planner.Get<CheckBox>(form, "tKeepTasks").Checked = false;
                form.Close();
            }
            Assert.False(Saved().GorevleriSakla);

            using (DailyTasks form = Planner.Open())
            {
                Assert.Empty(Planner.Rows(form));
            }
        }

        [Fact]
        public void EditTaskInGridNameDurationAutomaticAndOrder()
        {
            Planner.Save(Planner.AllDay, "Report", 0, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                DataGridView grid = Planner.Grid(form);
                GorevListesi tasks = Planner.Get<GorevListesi>(form, "gorevKontrol");

                Planner.Select(form, "Meeting");
                grid.BeginEdit(true);
                grid.EditingControl.Text = "Call";
                // ProcessDialogKey with Enter ends the edit the way the key does in the grid, and
                // the tick follows as a running timer would.
                Planner.Call(grid, "ProcessDialogKey", Keys.Enter);
                Tick(form);
                Assert.Equal("Call", tasks.Oku(2).Ad);
                Assert.NotNull(Planner.Row(form, "Call"));

                Planner.Select(form, "Call");
                // A duration of 60 in column 9 makes the task fixed and moves it to the last hour
                // of the day.
                grid.CurrentRow.Cells[9].Value = "60";
                Tick(form);
                Assert.IsType<Ortak.SabitSureliGorev>(tasks.Oku(2));
                Assert.Equal("2|Call|10:59 PM|11:59 PM", Planner.Row(form, "Call"));

                Planner.Select(form, "Call");
                // Checking column 8 turns the task back into an automatic one.
                grid.CurrentRow.Cells[8].Value = true;
                Assert.IsType<Ortak.OtomatikSureliGorev>(tasks.Oku(2));

                Planner.Select(form, "Call");
                Assert.False(grid.CurrentRow.Cells[0].ReadOnly);
                // Order 1 puts Call first. The two automatic tasks share the 1379 minutes, about
                // 689 each, so Call ends at 11:29 AM and Report fills the rest of the morning.
                grid.CurrentRow.Cells[0].Value = "1";
                Tick(form);
                Assert.Equal(new[] { "1|Call|12:00 AM|11:29 AM", "2|Report|11:29 AM|12:00 PM" }, new[] { Planner.Rows(form)[0], Planner.Rows(form)[1] });
            }
        }

        [Fact]
        public void DragRowOntoAnotherMovesTheTask()
        {
            Planner.Save(Planner.AllDay, "Report", 60, "Meeting", 60, "Call", 60);

            using (DailyTasks form = Planner.Open())
            {
                DataGridView grid = Planner.Grid(form);
                System.Drawing.Rectangle from = grid.GetCellDisplayRectangle(1, 0, false);
                System.Drawing.Rectangle onto = grid.GetCellDisplayRectangle(1, 2, false);
                // MouseDown takes client coordinates but DragDrop takes screen ones, hence
                // PointToScreen; the 2-pixel offset lands inside each cell.
                System.Drawing.Point drop = grid.PointToScreen(new System.Drawing.Point(onto.X + 2, onto.Y + 2));

                Planner.Call(form, "TasksList_MouseDown", grid, new MouseEventArgs(MouseButtons.Left, 1, from.X + 2, from.Y + 2, 0));
                Planner.Call(form, "TasksList_DragDrop", grid, new DragEventArgs(new DataObject(), 0, drop.X, drop.Y, DragDropEffects.Move, DragDropEffects.Move));

                // Report, dragged from row 0 onto row 2, goes last, and all three tasks are
                // renumbered and retimed.
                Assert.Equal(new[] { "1|Meeting|12:00 AM|1:00 AM", "2|Call|1:00 AM|2:00 AM", "3|Report|2:00 AM|3:00 AM" }, Planner.Rows(form));
            }
        }

        [Fact]
        public void TimerMarksEndedTaskFinishedAlarmsOnceAndShowsRemainingMinutes()
        {
            // AllDay waits past 00:02, so a one-minute Report from midnight has already ended when
            // the tick runs.
            Planner.Save(Planner.AllDay, "Report", 1, "Meeting", 0);

            using (DailyTasks form = Planner.Open())
            {
                Tick(form);

                Assert.True(Planner.Get<GorevListesi>(form, "gorevKontrol").Oku(1).Bitti);
                // Column 4 shows the finished mark, and the minutes label is filled in.
                Assert.Equal(true, Planner.Grid(form).Rows[0].Cells[4].Value);
                Assert.Equal("Meeting is started", Tray(form).BalloonTipText);
                Assert.True(decimal.Parse(Planner.Get<Label>(form, "iTotalTimeInMinutes").Text) > 0);

                Tray(form).BalloonTipText = "";
                // With the balloon cleared, a second tick sets no text: the alarm for Report's end
                // is given only once.
                Tick(form);
                Assert.Equal("", Tray(form).BalloonTipText);
            }
        }

        [Fact]
        public void FinishedRowBlinksThroughTheWindowsOwnThread()
        {
            Planner.Save(Planner.AllDay, "Report", 60, "Meeting", 60);
            // With this on, touching a control from another thread throws, so the red colour can
            // only arrive through the form's own thread.
            Control.CheckForIllegalCrossThreadCalls = true;

            using (DailyTasks form = Planner.Open())
            {
                DataGridView grid = Planner.Grid(form);
                grid.Rows[1].DefaultCellStyle.BackColor = Color.Blue;
                // BlinkRow is private to DailyTasks; it is built for row 1 of the grid and run on
                // a worker thread.
                object blink = Activator.CreateInstance(typeof(DailyTasks).GetNestedType("BlinkRow", BindingFlags.NonPublic), 1, grid);
                Thread thread = new Thread(() => Planner.Call(blink, "Blink"));

                thread.Start();
                while (thread.IsAlive)
                {
                    // DoEvents keeps the form's thread handling messages, so work the blinker
                    // hands to it can run while the worker thread is alive.
                    Application.DoEvents();
                }
                Application.DoEvents();
                // Switched back before the assert so that later tests run with the default.
                Control.CheckForIllegalCrossThreadCalls = false;

                Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void TimerAnnouncesLunchStartThenItsEnd()
        {
            // The lunch began two minutes ago and ends in one, so the first tick finds it running.
            Planner.Save(a => { Planner.FromNow(a); a.TatilBaslangic = new Time(DateTime.Now.AddMinutes(-2)); a.TatilBitis = new Time(DateTime.Now.AddMinutes(1)); }, "Report", 0);

            using (DailyTasks form = Planner.Open())
            {
                Tick(form);
                Assert.Equal("Lunch break is started", Tray(form).BalloonTipText);
                Assert.False(Planner.Get<bool>(form, "tOgleTatiliBitti"));

                Ortak.Ayarlar ayarlar = Planner.Get<Ortak.Ayarlar>(form, "Ayarlar");
                // Moving the end a minute back, saving it and having the task list recompute its
                // times lets the next tick see the lunch as over.
                ayarlar.TatilBitis = new Time(DateTime.Now.AddMinutes(-1));
                new Ayarlar().Kaydet(ayarlar);
                Planner.Get<GorevListesi>(form, "gorevKontrol").SaatleriAyarla(false);
                Tick(form);
                Assert.True(Planner.Get<bool>(form, "tOgleTatiliBitti"));
            }
        }

        [Fact]
        public void TrayHidesMinimizedWindowShowsActiveTaskRestoresAndExits()
        {
            Planner.Save(Planner.FromNow, "Report", 0);

            using (DailyTasks form = Planner.Open())
            {
                NotifyIcon tray = Tray(form);
                Minimize(form);
                Assert.True(tray.Visible);
                // Minimizing hides the window from the taskbar and shows the tray icon.
                Assert.False(form.ShowInTaskbar);

                Planner.Call(form, "niTrayIcon_MouseMove", tray, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0));
                // Hovering sets the tray text to the active task and its minutes left.
                Assert.StartsWith("Active Task: Report, ", tray.Text);
                Assert.EndsWith(" minute(s) left", tray.Text);

                // A double-click restores the window. Later, the first menu item hides the tray
                // icon again, and the second leaves the form invisible.
                Planner.Call(form, "niTrayIcon_MouseDoubleClick", tray, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.False(tray.Visible);
                Assert.True(form.ShowInTaskbar);

                Minimize(form);
                tray.ContextMenu.MenuItems[0].PerformClick();
                Assert.False(tray.Visible);

                tray.ContextMenu.MenuItems[1].PerformClick();
                Assert.False(form.Visible);
            }
        }
    }
}
