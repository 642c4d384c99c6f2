/*
 * Runs a daily task timer form: the user sets working hours and a lunch break with eight
 * hour/minute pickers, adds tasks to a grid, and a 1000 ms timer raises alarms as tasks and the
 * lunch break start or end. The Version field picks one of two paths in nearly every handler. Path
 * 1 keeps tasks in dtlTasks, recomputes them with BusinessLayer.CalculateTaskTimes and redraws the
 * grid through WriteFormData and BuildTasksTable. Path 2 hands every change to gorevKontrol,
 * copies its Gorevler back, saves settings through ayarlarKontrol.Kaydet and rebinds the grid with
 * TabloyuOlustur. Sound, tray icon animation and row blinking run on short-lived worker threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using SimpleDailyTaskTimer.Surum._2.Ortak;

namespace SimpleDailyTaskTimer
{
  public partial class DailyTasks : Form
  {
    /// <summary>
    /// Chooses which path the handlers take: 1 works on dtlTasks with BusinessLayer, 2 works on
    /// gorevKontrol, ayarlarKontrol and the Ayarlar settings object.
    /// </summary>
    private byte Version = 2;

    /// <summary>
    /// Tooltip shared by ApplyLanguage, which sets the button texts, and DailyTasks_MouseMove,
    /// which shows them by hand and keeps the control whose tip is open in its Tag.
    /// </summary>
    private System.Windows.Forms.ToolTip ToolTipManager = new System.Windows.Forms.ToolTip();

    public DailyTasks()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Stays true until the end of DailyTasks_Load, so TimesChanged ignores the ValueChanged events
    /// raised while stored times are written into the pickers.
    /// </summary>
    private bool tInitializingForm = true;
    /// <summary>
    /// The path 1 tick returns while this is set. It starts true, so no tick does path 1 work
    /// before Load ends, and WriteFormData and the tick set it around their own work.
    /// </summary>
    private bool tPauseTimer = true;
    /// <summary>
    /// Filled from FormData by WriteFormData; fTotalTime is shown as the total and also caps the
    /// duration picker.
    /// </summary>
    private double fTotalTime;
    private double fTaskTime;
    /// <summary>
    /// Set by ApplyLanguage in the chosen language and shown when starting the link process throws.
    /// </summary>
    private string sLinkErrorMessage = "";
    private string sLinkErrorTitle = "";

    /// <summary>
    /// Box of SystemInformation.DragSize centred on the mouse-down point; a row drag starts only
    /// once the pointer leaves it, and Rectangle.Empty means the press was not on a row.
    /// </summary>
    private System.Drawing.Rectangle dragBoxFromMouseDown;
    /// <summary>
    /// Grid row under the mouse press, used as the dragged row in TasksList_MouseMove and
    /// TasksList_DragDrop.
    /// </summary>
    private int rowIndexFromMouseDown;
    /// <summary>
    /// Grid row under the pointer at the drop, set by TasksList_DragDrop; -1 when the drop lands
    /// below the rows.
    /// </summary>
    private int rowIndexOfItemUnderMouseToDrop;

    /// <summary>
    /// Path 1 task list. UpdateTaskOrderNos numbers it from 1, so a task's OrderNo minus one is its
    /// list index; lunch break rows exist only in the grid, never in this list.
    /// </summary>
    private List<DailyTask> dtlTasks = new List<DailyTask>();

    /// <summary>
    /// Path 1 guard so the lunch break alarm fires once; cleared again by a tick before working
    /// hours start.
    /// </summary>
    private bool tLunchBreakAlarmed;
    /// <summary>
    /// Set while DailyTasks_MouseMove has a tooltip open, so no second tip is shown until the
    /// cursor passes over the bare panel.
    /// </summary>
    private bool tToolTipShown;
    /// <summary>
    /// Filled during Load from the stored settings; path 1 takes it from the default values, path 2
    /// from HelperLayer.Aciklama of Ayarlar.ArayuzDil.
    /// </summary>
    private string sLanguage = "";
    /// <summary>
    /// Set by WhenATaskIsSelected to the selected path 1 task's Duration, and to 0 on every row
    /// change.
    /// </summary>
    private double fDuration;
    /// <summary>
    /// When set, the next path 1 tick rebuilds the grid from freshly calculated times and returns
    /// without checking alarms, clearing the flag first.
    /// </summary>
    private bool tReset;
    /// <summary>
    /// Form's copy of gorevKontrol.Gorevler; every handler that changes gorevKontrol reassigns it
    /// before TabloyuOlustur or BaslayanGoreviBildir read it.
    /// </summary>
    private List<IGorev> Gorevler = new List<IGorev>();
    /// <summary>
    /// Settings object; Load replaces it with ayarlarKontrol.Oku(), and each settings control
    /// writes its field here and then calls ayarlarKontrol.Kaydet.
    /// </summary>
    private Ayarlar Ayarlar = new Ayarlar();
    /// <summary>
    /// Load copies the stored lunch start and end into it.
    /// </summary>
    private OgleTatili OgleTatili = new OgleTatili();
    /// <summary>
    /// Holds the path 2 task list; every path 2 add, remove, move, finish, resume and reset goes
    /// through it.
    /// </summary>
    private Surum._2.KontrolKatmani.GorevListesi gorevKontrol = new Surum._2.KontrolKatmani.GorevListesi();
    private Surum._2.KontrolKatmani.Ayarlar ayarlarKontrol = new Surum._2.KontrolKatmani.Ayarlar();
    /// <summary>
    /// Set by TasksList_CellValueChanged; the next tick clears it and rebinds the grid, so the
    /// table is not rebuilt inside the grid's own cell event.
    /// </summary>
    private bool tHucreGuncellendi;
    /// <summary>
    /// True only while TabloyuOlustur rebinds the grid.
    /// </summary>
    private bool tTabloOlusturuluyor;
    /// <summary>
    /// Column indexes in the order the grid columns are added: 0 order number, 1 task name, 7 lunch
    /// break flag, 8 automatic duration flag, 9 manual duration.
    /// </summary>
    private int iOtomatikSureKolonNo = 8;
    private int iSureKolonNo = 9;
    private int iAdKolonNo = 1;
    /// <summary>
    /// Lunch start and lunch end have each been announced today; GorevleriSifirla clears both when
    /// it runs before lunch starts.
    /// </summary>
    private bool tOgleTatiliBildirildi;
    private bool tOgleTatiliBitti;
    /// <summary>
    /// Set once the path 2 tick has reset the tasks for a new day, so the reset runs once and not
    /// every second; cleared by the first tick at or after working start.
    /// </summary>
    private bool tGorevlerSifirlandi;
    private int iSiraKolonNo = 0;
    /// <summary>
    /// Order number of the row last entered, kept so TasksList_CellValueChanged knows where a task
    /// stood before its order cell was edited.
    /// </summary>
    private int iSonGorevNo = 0;
    /// <summary>
    /// Time of the previous path 2 tick; a change of day between ticks triggers the task reset.
    /// </summary>
    private DateTime dLastCheck = DateTime.Now;

    private void DailyTasks_Load(object sender, EventArgs e)
    {
      // Set to false here, so the single-instance check below runs.
      bool tProgramInProduction = false;

      if (!tProgramInProduction)
      {
        // If another process of the same executable name is found, Application.Exit is asked to
        // end the message loop; nothing returns here, so the rest of Load still runs.
        System.Diagnostics.Process PriorProcess = CheckExistingInstance();

        if (PriorProcess != null)
        {
          Application.Exit();
        }
      }

      // Path 1 loads the saved form values, lets BusinessLayer compute task times and pushes the
      // result into the controls and grid.
      if (Version == 1)
      {
        DailyTasksForm DefaultValues;

        BusinessLayer Business = new BusinessLayer();

        DefaultValues = Business.LoadDefaultValues();

        sLanguage = DefaultValues.Language;

        WriteFormData(Business.CalculateTaskTimes(DefaultValues));
      }

      if (Version == 2)
      {
        // Gorevler is taken before EkranDegerleriniGuncelle runs, since that sizes the order
        // number picker from its Count.
        Gorevler = gorevKontrol.Gorevler;
        Ayarlar = ayarlarKontrol.Oku();

        OgleTatili.Baslangic = Ayarlar.TatilBaslangic;
        OgleTatili.Bitis = Ayarlar.TatilBitis;

        sLanguage = HelperLayer.Aciklama(Ayarlar.ArayuzDil);

        // tInitializingForm is still true here, so the picker changes this makes reach
        // TimesChanged but return at once without saving or recalculating.
        EkranDegerleriniGuncelle();

        TabloyuOlustur();
      }

      // ApplyLanguage runs after the language radio buttons were set from storage above, so it
      // picks the right texts.
      SelectFirstField();

      ApplyLanguage();

      lbVersion.Text = Application.ProductVersion;

      // From here on every picker change goes through TimesChanged.
      tInitializingForm = false;

      ToolTipManager.ShowAlways = true;

      sTask.Focus();

      // In path 1 this flags every task as alarmed and moves its start to yesterday, so the first
      // tick sees a different day and recalculates all times.
      MarkTasksForRecalculation();

      tPauseTimer = false;
    }

    /// <summary>
    /// Moves the lunch pickers so the lunch range fits the working range, choosing the change by
    /// the overlap HelperLayer.CheckCollapseWith reports for (lunch, working). Each picker it sets
    /// raises ValueChanged, re-entering TimesChanged, which calls this method again until nothing
    /// changes.
    /// </summary>
    private void CheckLunchBreakTime()
    {
      HelperLayer.TimeRange tWorkingTimeRange = new HelperLayer.TimeRange((byte)bStartHour.Value, (byte)bStartMinute.Value, (byte)bEndHour.Value, (byte)bEndMinute.Value);
      HelperLayer.TimeRange tLunchTimeRange = new HelperLayer.TimeRange((byte)bLunchStartHour.Value, (byte)bLunchStartMinute.Value, (byte)bLunchEndHour.Value, (byte)bLunchEndMinute.Value);

      HelperLayer.TimeRangesCollapseCheckResult tResult = HelperLayer.CheckCollapseWith(tLunchTimeRange, tWorkingTimeRange);

      switch (tResult)
      {
        case HelperLayer.TimeRangesCollapseCheckResult.TimeRangesDoNotCollapse:
          {
            break;
          }
        // When the working range is no longer than the lunch range, lunch start is placed one
        // minute after working start; otherwise lunch is centred in working hours at an offset of
        // half the difference. Example: working 09:00 to 17:00 is 480 minutes and lunch is 60, so
        // the offset is (480 - 60) / 2 = 210 and lunch becomes 12:30 to 13:30.
        case HelperLayer.TimeRangesCollapseCheckResult.EndOfFirstTimeRangeCollapsesWithSecondTimeRange:
          {
            if (tWorkingTimeRange.Minutes <= tLunchTimeRange.Minutes)
            {
              // A working range under 2 minutes is widened first: ending at 23:59 it sets the
              // start minute picker to 57 and the local start to 23:57, otherwise the end moves
              // one minute later and is written back to the end pickers.
              if (tWorkingTimeRange.Minutes < 2)
              {
                if (tWorkingTimeRange.End.Hour == 23 & tWorkingTimeRange.End.Minute == 59)
                {
                  bStartMinute.Value = 57;

                  tWorkingTimeRange.Start = tWorkingTimeRange.End.AddMinutes(-2);
                }
                else
                {
                  tWorkingTimeRange.End = tWorkingTimeRange.End.AddMinutes(1);

                  bEndHour.Value = tWorkingTimeRange.End.Hour;
                  bEndMinute.Value = tWorkingTimeRange.End.Minute;
                }
              }

              // Lunch start set to one minute after working start; lunch end is left to
              // TimesChanged, which pushes it past the new start if needed.
              bLunchStartHour.Value = tWorkingTimeRange.Start.AddMinutes(1).Hour;
              bLunchStartMinute.Value = tWorkingTimeRange.Start.AddMinutes(1).Minute;
            }
            else
            {
              bLunchStartHour.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2)).Hour;
              bLunchStartMinute.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2)).Minute;
              bLunchEndHour.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble(((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2) + tLunchTimeRange.Minutes)).Hour;
              bLunchEndMinute.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble(((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2) + tLunchTimeRange.Minutes)).Minute;
            }

            break;
          }
        // Lunch and working ranges are equal: after the same widening of a range under 2 minutes,
        // lunch start moves to one minute after working start.
        case HelperLayer.TimeRangesCollapseCheckResult.FirstTimeRangeIsSameWithSecondTimeRange:
          {
            if (tWorkingTimeRange.Minutes < 2)
            {
              if (tWorkingTimeRange.End.Hour == 23 & tWorkingTimeRange.End.Minute == 59)
              {
                bStartMinute.Value = 57;

                tWorkingTimeRange.Start = tWorkingTimeRange.End.AddMinutes(-2);
              }
              else
              {
                tWorkingTimeRange.End = tWorkingTimeRange.End.AddMinutes(1);

                bEndHour.Value = tWorkingTimeRange.End.Hour;
                bEndMinute.Value = tWorkingTimeRange.End.Minute;
              }
            }

            bLunchStartHour.Value = tWorkingTimeRange.Start.AddMinutes(1).Hour;
            bLunchStartMinute.Value = tWorkingTimeRange.Start.AddMinutes(1).Minute;
            break;
          }
        // No adjustment is made for this result.
        case HelperLayer.TimeRangesCollapseCheckResult.FirstTimeRangeIsInsideSecondTimeRange:
          {
            break;
          }
        // Lunch is set to run from one minute after working start to working end, after the same
        // widening of a range under 2 minutes.
        case HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange:
          {
            if (tWorkingTimeRange.Minutes < 2)
            {
              if (tWorkingTimeRange.End.Hour == 23 & tWorkingTimeRange.End.Minute == 59)
              {
                bStartMinute.Value = 57;

                tWorkingTimeRange.Start = tWorkingTimeRange.End.AddMinutes(-2);
              }
              else
              {
                tWorkingTimeRange.End = tWorkingTimeRange.End.AddMinutes(1);

                bEndHour.Value = tWorkingTimeRange.End.Hour;
                bEndMinute.Value = tWorkingTimeRange.End.Minute;
              }
            }

            bLunchStartHour.Value = tWorkingTimeRange.Start.AddMinutes(1).Hour;
            bLunchStartMinute.Value = tWorkingTimeRange.Start.AddMinutes(1).Minute;

            bLunchEndHour.Value = tWorkingTimeRange.End.Hour;
            bLunchEndMinute.Value = tWorkingTimeRange.End.Minute;

            break;
          }
        // If the working range is no longer than lunch, lunch end is pulled to working end;
        // otherwise lunch is centred as in the case above, e.g. 480 and 60 minutes again give
        // 12:30 to 13:30 for a 09:00 start.
        case HelperLayer.TimeRangesCollapseCheckResult.StartOfFirstTimeRangeCollapsesWithSecondTimeRange:
          {
            if (tWorkingTimeRange.Minutes <= tLunchTimeRange.Minutes)
            {
              if (tWorkingTimeRange.Minutes < 2)
              {
                if (tWorkingTimeRange.End.Hour == 23 & tWorkingTimeRange.End.Minute == 59)
                {
                  bStartMinute.Value = 57;

                  tWorkingTimeRange.Start = tWorkingTimeRange.End.AddMinutes(-2);
                }
                else
                {
                  tWorkingTimeRange.End = tWorkingTimeRange.End.AddMinutes(1);

                  bEndHour.Value = tWorkingTimeRange.End.Hour;
                  bEndMinute.Value = tWorkingTimeRange.End.Minute;
                }
              }

              bLunchEndHour.Value = tWorkingTimeRange.End.Hour;
              bLunchEndMinute.Value = tWorkingTimeRange.End.Minute;
            }
            else
            {
              bLunchStartHour.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2)).Hour;
              bLunchStartMinute.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2)).Minute;
              bLunchEndHour.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble(((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2) + tLunchTimeRange.Minutes)).Hour;
              bLunchEndMinute.Value = tWorkingTimeRange.Start.AddMinutes(Convert.ToDouble(((tWorkingTimeRange.Minutes - tLunchTimeRange.Minutes) / 2) + tLunchTimeRange.Minutes)).Minute;
            }

            break;
          }
      }
    }

    /// <summary>
    /// Reads a grid row back into a DailyTask by fixed column index, so it depends on the column
    /// order the grid is built with. A row with no start or no end gets AlarmTriggered and
    /// LunchBreak set to true; an empty column 8 gives Duration 0.
    /// </summary>
    private DailyTask ConvertRowToTask(DataGridViewRow TaskRow)
    {
      DailyTask DailyTask = new DailyTask();

      DailyTask.OrderNo = HelperLayer.ToInteger(TaskRow.Cells[0].Value);
      DailyTask.Task = TaskRow.Cells[1].Value == null ? "" : TaskRow.Cells[1].Value.ToString();

      if (TaskRow.Cells[2].Value != null) { DailyTask.Start = TaskRow.Cells[2].Value.ToString(); }
      if (TaskRow.Cells[3].Value != null) { DailyTask.End = TaskRow.Cells[3].Value.ToString(); }
      if (!(TaskRow.Cells[2].Value == null) & !(TaskRow.Cells[3].Value == null)) { DailyTask.AlarmTriggered = Convert.ToBoolean(TaskRow.Cells[4].Value); } else { DailyTask.AlarmTriggered = true; }
      if (TaskRow.Cells[5].Value != null) { DailyTask.StartTime = Convert.ToDateTime(TaskRow.Cells[5].Value); }
      if (TaskRow.Cells[6].Value != null) { DailyTask.EndTime = Convert.ToDateTime(TaskRow.Cells[6].Value); }
      if (!(TaskRow.Cells[2].Value == null) & !(TaskRow.Cells[3].Value == null)) { DailyTask.LunchBreak = Convert.ToBoolean(TaskRow.Cells[7].Value); } else { DailyTask.LunchBreak = true; }
      // In rows added by BuildTasksTable, column 8 holds the duration formatted as text.
      if (TaskRow.Cells[8].Value != null) { DailyTask.Duration = HelperLayer.ToDouble(TaskRow.Cells[8].Value); } else { DailyTask.Duration = 0; }

      return DailyTask;
    }

    /// <summary>
    /// Finds processes sharing the current executable's file name without extension. With more than
    /// one, it returns the last entry the loop visits; with one or none it returns null, and the
    /// caller tests only for null.
    /// </summary>
    private System.Diagnostics.Process CheckExistingInstance()
    {
      System.Diagnostics.Process Instance = System.Diagnostics.Process.GetCurrentProcess();
      string strModuleName = Instance.MainModule.ModuleName;
      string strProcessName = Path.GetFileNameWithoutExtension(strModuleName);
      System.Diagnostics.Process[] allPr = System.Diagnostics.Process.GetProcessesByName(strProcessName);

      System.Diagnostics.Process OldInstance = null;

      if (allPr.Length > 1)
      {
        foreach (System.Diagnostics.Process pr in allPr)
        {
          OldInstance = pr;
        }

        return OldInstance;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Path 1 saves the form snapshot through BusinessLayer. Path 2 writes two parallel string
    /// collections into Ayarlar, where entry i of Sureler belongs to entry i of Gorevler, and saves
    /// it; with tKeepTasks unchecked both collections are stored empty.
    /// </summary>
    private void DailyTasks_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (Version == 1)
      {
        BusinessLayer Business = new BusinessLayer();

        Business.SaveDefaultValues(ReadFormData());
      }

      if (Version == 2)
      {
        // These locals shadow the Gorevler field; the loop below reads the field through
        // this.Gorevler.
        System.Collections.Specialized.StringCollection Gorevler = new System.Collections.Specialized.StringCollection();
        System.Collections.Specialized.StringCollection Sureler = new System.Collections.Specialized.StringCollection();

        if (tKeepTasks.Checked)
        {
          foreach (IGorev Gorev in this.Gorevler)
          {
            Gorevler.Add(Gorev.Ad);

            // Only SabitSureliGorev tasks keep their Sure; every other task is stored as "0", the
            // value buAdd_Click turns into an OtomatikSureliGorev.
            if (Gorev is SabitSureliGorev)
            {
              Sureler.Add(Gorev.Sure.ToString());
            }
            else
            {
              Sureler.Add("0");
            }
          }
        }

        Ayarlar.Gorevler = Gorevler;
        Ayarlar.Sureler = Sureler;

        ayarlarKontrol.Kaydet(Ayarlar);
      }
    }

    /// <summary>
    /// Collects the current control values into a DailyTasksForm for BusinessLayer. Sound counts as
    /// on when the sound button shows image 0, and the language code comes from whichever radio
    /// button is checked.
    /// </summary>
    private DailyTasksForm ReadFormData()
    {
      DailyTasksForm FormData = new DailyTasksForm();

      FormData.WorkingHoursStartHour = Convert.ToByte(bStartHour.Value);
      FormData.WorkingHoursStartMinute = Convert.ToByte(bStartMinute.Value);
      FormData.WorkingHoursEndHour = Convert.ToByte(bEndHour.Value);
      FormData.WorkingHoursEndMinute = Convert.ToByte(bEndMinute.Value);
      FormData.LunchBreakStartHour = Convert.ToByte(bLunchStartHour.Value);
      FormData.LunchBreakStartMinute = Convert.ToByte(bLunchStartMinute.Value);
      FormData.LunchBreakEndHour = Convert.ToByte(bLunchEndHour.Value);
      FormData.LunchBreakEndMinute = Convert.ToByte(bLunchEndMinute.Value);
      FormData.KeepTasks = tKeepTasks.Checked;
      FormData.SoundOn = (buSwitchSound.ImageIndex == 0);

      if (lEnglish.Checked) { FormData.Language = "EN-US"; }
      if (lTurkce.Checked) { FormData.Language = "TR-TR"; }
      FormData.Tasks = HelperLayer.CloneTasks(dtlTasks);

      return FormData;
    }

    /// <summary>
    /// Rebuilds the path 1 grid from FormData. A task that starts before lunch and ends at or after
    /// lunch end, and is neither alarmed nor a lunch entry, is shown as a part before lunch, a
    /// green lunch row marked "-", and a part after lunch only when it ends after lunch end. Lunch
    /// times are parsed from padded text, e.g. hour 12 and minute 5 give "12:05".
    /// </summary>
    private void BuildTasksTable(DailyTasksForm FormData)
    {
      CultureInfo culture = new CultureInfo(FormData.Language);
      DateTime DateTimeStart = Convert.ToDateTime((FormData.LunchBreakStartHour).ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakStartMinute.ToString().PadLeft(2, Convert.ToChar("0")), culture);
      DateTime DateTimeEnd = Convert.ToDateTime((FormData.LunchBreakEndHour).ToString().PadLeft(2, Convert.ToChar("0")) + ":" + FormData.LunchBreakEndMinute.ToString().PadLeft(2, Convert.ToChar("0")), culture);

      // Both the grid and dtlTasks are cleared; dtlTasks is refilled with the unsplit tasks only,
      // so its indexes stay OrderNo - 1 while the grid may hold extra rows.
      TasksList.Rows.Clear();
      dtlTasks.Clear();

      foreach (DailyTask Task in FormData.Tasks)
      {
        dtlTasks.Add(Task);

        if (HelperLayer.Time(Task.StartTime).TotalMinutes < HelperLayer.Time(DateTimeStart).TotalMinutes & HelperLayer.Time(Task.EndTime).TotalMinutes >= HelperLayer.Time(DateTimeEnd).TotalMinutes & !Task.AlarmTriggered & !Task.LunchBreak)
        {
          DailyTask LunchBreak = new DailyTask();

          LunchBreak.OrderNo = 0;

          switch (FormData.Language)
          {
            case "EN-US":
              {
                LunchBreak.Task = "Lunch Break";
                break;
              }
            case "TR-TR":
              {
                LunchBreak.Task = "Öğle Tatili";
                break;
              }
          }
          LunchBreak.Start = HelperLayer.ConvertTimeToStringWithCulture(DateTimeStart, FormData.Language);
          LunchBreak.StartTime = DateTimeStart;
          LunchBreak.End = HelperLayer.ConvertTimeToStringWithCulture(DateTimeEnd, FormData.Language);
          LunchBreak.EndTime = DateTimeEnd;
          LunchBreak.LunchBreak = true;

          // Earlier and Later both start as copies of the task's fields; Earlier is then cut off
          // at lunch start and Later begins at lunch end.
          DailyTask Earlier = HelperLayer.CloneTask(Task);

          DailyTask Later = new DailyTask();

          Later.AlarmTriggered = Earlier.AlarmTriggered;
          Later.End = Earlier.End;
          Later.EndTime = Earlier.EndTime;
          Later.LunchBreak = Earlier.LunchBreak;
          Later.OrderNo = Earlier.OrderNo;
          Later.Start = Earlier.Start;
          Later.StartTime = Earlier.StartTime;
          Later.Task = Earlier.Task;
          Later.Duration = Earlier.Duration;

          Earlier.End = LunchBreak.Start;
          Earlier.EndTime = LunchBreak.StartTime;

          // The last value is the part's length in minutes formatted with the language's culture,
          // e.g. 90 minutes gives "90.00" for EN-US and "90,00" for TR-TR.
          TasksList.Rows.Add(Earlier.OrderNo, Earlier.Task, Earlier.Start, Earlier.End, Earlier.AlarmTriggered, Earlier.StartTime, Earlier.EndTime, Earlier.LunchBreak, string.Format(new CultureInfo(FormData.Language), "{0:0.00}", Convert.ToDouble(HelperLayer.Time(Earlier.EndTime).TotalMinutes - HelperLayer.Time(Earlier.StartTime).TotalMinutes)));
          TasksList.Rows.Add("-", LunchBreak.Task, LunchBreak.Start, LunchBreak.End, LunchBreak.AlarmTriggered, LunchBreak.StartTime, LunchBreak.EndTime, LunchBreak.LunchBreak, string.Format(new CultureInfo(FormData.Language), "{0:0.00}", Convert.ToDouble(HelperLayer.Time(LunchBreak.EndTime).TotalMinutes - HelperLayer.Time(LunchBreak.StartTime).TotalMinutes)));

          // The lunch row just added is coloured green.
          TasksList.Rows[TasksList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;

          Later.Start = LunchBreak.End;
          Later.StartTime = LunchBreak.EndTime;

          if (Later.EndTime > DateTimeEnd)
          {
            TasksList.Rows.Add(Later.OrderNo, Later.Task, Later.Start, Later.End, Later.AlarmTriggered, Later.StartTime, Later.EndTime, Later.LunchBreak, string.Format(new CultureInfo(FormData.Language), "{0:0.00}", Convert.ToDouble(HelperLayer.Time(Later.EndTime).TotalMinutes - HelperLayer.Time(Later.StartTime).TotalMinutes)));
          }

          if (Task.AlarmTriggered)
          {
            TasksList.Rows[TasksList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
            TasksList.Rows[TasksList.Rows.Count - 2].DefaultCellStyle.BackColor = Color.Red;

            if (Later.EndTime > DateTimeEnd)
            {
              TasksList.Rows[TasksList.Rows.Count - 3].DefaultCellStyle.BackColor = Color.Red;
            }
          }
        }
        else
        {
          // Unsplit tasks show their stored Duration, or the minutes from start to end when
          // Duration is 0.
          TasksList.Rows.Add(Task.OrderNo, Task.Task, Task.Start, Task.End, Task.AlarmTriggered, Task.StartTime, Task.EndTime, Task.LunchBreak, string.Format(new CultureInfo(FormData.Language), "{0:0.00}", Task.Duration == 0 ? Convert.ToDouble((HelperLayer.Time(Task.EndTime).TotalMinutes - HelperLayer.Time(Task.StartTime).TotalMinutes)) : Task.Duration));

          if (Task.AlarmTriggered)
          {
            TasksList.Rows[TasksList.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Red;
          }
        }
      }
    }

    /// <summary>
    /// Minutes from now to the task's end, less the lunch length when CheckCollapseWith(task,
    /// lunch) reports lunch lying inside the task. Example: task 11:00 to 14:00, now 11:30, lunch
    /// 12:00 to 13:00 gives 150 - 60 = 90.
    /// </summary>
    private decimal CalculateRemainingTime(DailyTask TaskInfo)
    {
      HelperLayer.TimeRange tLunchTimeRange = new HelperLayer.TimeRange((byte)bLunchStartHour.Value, (byte)bLunchStartMinute.Value, (byte)bLunchEndHour.Value, (byte)bLunchEndMinute.Value);
      HelperLayer.TimeRange tTaskTimeRange = new HelperLayer.TimeRange(TaskInfo.StartTime, TaskInfo.EndTime);

      decimal tRemainingTime = Convert.ToDecimal(TaskInfo.EndTime.Subtract(DateTime.Now).TotalMinutes);

      HelperLayer.TimeRangesCollapseCheckResult tResult = HelperLayer.CheckCollapseWith(tTaskTimeRange, tLunchTimeRange);

      if (tResult == HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange)
      {
        tRemainingTime -= tLunchTimeRange.Minutes;
      }

      return tRemainingTime;
    }

    /// <summary>
    /// Returns without sound when the sound button shows image 1; a missing alarm01.wav in the
    /// startup folder also gives silence. Play starts the sound asynchronously.
    /// </summary>
    private void PlayAlarm()
    {
      if (buSwitchSound.ImageIndex == 1) { return; }

      string sLocation = Application.StartupPath + "\\alarm01.wav";

      if (File.Exists(sLocation))
      {
        SoundPlayer sndPlayer = new SoundPlayer();
        sndPlayer.SoundLocation = sLocation;
        sndPlayer.Play();
      }
    }

    /// <summary>
    /// Same checks as PlayAlarm but with alarm10.wav.
    /// </summary>
    private void PlayLunchBreakAlarm()
    {
      if (buSwitchSound.ImageIndex == 1) { return; }

      string sLocation = Application.StartupPath + "\\alarm10.wav";

      if (File.Exists(sLocation))
      {
        SoundPlayer sndPlayer = new SoundPlayer();
        sndPlayer.SoundLocation = sLocation;
        sndPlayer.Play();
      }
    }

    /// <summary>
    /// Sets every visible text for whichever language radio button is checked; with neither checked
    /// nothing changes. The sound tooltip depends on the button's current image, so this must run
    /// again after that image changes.
    /// </summary>
    private void ApplyLanguage()
    {
      if (lEnglish.Checked)
      {
        lbWHStart.Text = "Working Hours Start:";
        lbWHEnd.Text = "Working Hours End:";
        lbLBStart.Text = "Lunch Break Start:";
        lbLBEnd.Text = "Lunch Break End:";
        lbTaskActions.Text = "Task";
        lbOrderNo.Text = "Order No:";
        lbTask.Text = "Task:";
        lbSettings.Text = "Settings";
        tKeepTasks.Text = "Keep tasks when closed";
        tOtomatikSil.Text = "Remove tasks when finished";
        tYenidenZamanHesaplarkenSimdidenBasla.Text = "Start from current time while rescheduling";

        // Headers are set by index; indexes 8 and 9 are the automatic and manual duration columns.
        TasksList.Columns[0].HeaderText = "#";
        TasksList.Columns[1].HeaderText = "Task";
        TasksList.Columns[2].HeaderText = "Start";
        TasksList.Columns[3].HeaderText = "End";
        TasksList.Columns[8].HeaderText = "Automatic Duration";
        TasksList.Columns[9].HeaderText = "Duration (min(s))";

        lbTotalTime.Text = "Remaining Time:";
        lbMinutes.Text = "min(s)";
        lbDuration.Text = "Duration:";
        lbDurationMinutes.Text = "min(s)";
        cbAutomaticDuration.Text = "Automatic";

        this.Text = " .: Simple Daily Task Timer :.";

        niTrayIcon.BalloonTipText = "Simple Daily Task Timer is working in background.";
        niTrayIcon.BalloonTipTitle = "Simple Daily Task Timer";
        niTrayIcon.Text = niTrayIcon.BalloonTipTitle;

        sLinkErrorMessage = "Cannot open browser.";
        sLinkErrorTitle = "Error";

        ToolTipManager.SetToolTip(buAdd, "Add");
        ToolTipManager.SetToolTip(buRemove, "Remove");
        ToolTipManager.SetToolTip(buContinue, "Resume");
        ToolTipManager.SetToolTip(buFinish, "Finish");
        ToolTipManager.SetToolTip(buSwitchSound, (buSwitchSound.ImageIndex == 0 ? "Turn Off" : "Turn On"));
        ToolTipManager.SetToolTip(buReset, "Reset");
        // A new tray menu is built each time; the one it replaces is disposed first.
        ContextMenu menuItems = new ContextMenu();
        menuItems.MenuItems.Clear();

        menuItems.MenuItems.Add("Show", new EventHandler(buOpen_Click));
        menuItems.MenuItems.Add("Exit", new EventHandler(buClose_Click));
        menuItems.MenuItems[0].DefaultItem = true;

        if (niTrayIcon.ContextMenu != null)
        {
          niTrayIcon.ContextMenu.Dispose();
        }
        niTrayIcon.ContextMenu = menuItems;
      }

      if (lTurkce.Checked)
      {
        lbWHStart.Text = "Mesai Başlangıç:";
        lbWHEnd.Text = "Mesai Bitiş:";
        lbLBStart.Text = "Öğle Tatili Başlangıç:";
        lbLBEnd.Text = "Öğle Tatili Bitiş:";
        lbTaskActions.Text = "Görev";
        lbOrderNo.Text = "Sıra No:";
        lbTask.Text = "Görev:";
        lbSettings.Text = "Ayarlar";
        tKeepTasks.Text = "Kapanışta görevleri sakla";
        tOtomatikSil.Text = "Biten görevleri kaldır";
        tYenidenZamanHesaplarkenSimdidenBasla.Text = "Takvimi yenilerken mevcut zamanı başlangıç olarak kullan";

        TasksList.Columns[0].HeaderText = "#";
        TasksList.Columns[1].HeaderText = "Görev";
        TasksList.Columns[2].HeaderText = "Başlangıç";
        TasksList.Columns[3].HeaderText = "Bitiş";
        TasksList.Columns[8].HeaderText = "Otomatik Süre";
        TasksList.Columns[9].HeaderText = "Süre (dak.)";

        lbTotalTime.Text = "Kalan Süre:";
        lbDuration.Text = "Süre:";
        lbDurationMinutes.Text = "dak.";
        lbMinutes.Text = "dak.";
        cbAutomaticDuration.Text = "Otomatik";

        this.Text = " .: Basit Günlük Görev Zamanlayıcısı :.";

        niTrayIcon.BalloonTipText = "Basit Günlük Görev Zamanlayıcısı arka planda çalışıyor.";
        niTrayIcon.BalloonTipTitle = "Basit Günlük Görev Zamanlayıcısı";
        niTrayIcon.Text = niTrayIcon.BalloonTipTitle;

        sLinkErrorMessage = "Tarayıcı açılamıyor.";
        sLinkErrorTitle = "Hata";

        ToolTipManager.SetToolTip(buAdd, "Ekle");
        ToolTipManager.SetToolTip(buRemove, "Kaldır");
        ToolTipManager.SetToolTip(buContinue, "Sürdür");
        ToolTipManager.SetToolTip(buFinish, "Bitir");
        ToolTipManager.SetToolTip(buSwitchSound, (buSwitchSound.ImageIndex == 0 ? "Sesi Kapat" : "Sesi Aç"));
        ToolTipManager.SetToolTip(buReset, "Sıfırla");
        ContextMenu menuItems = new ContextMenu();
        menuItems.MenuItems.Clear();

        menuItems.MenuItems.Add("Göster", new EventHandler(buOpen_Click));
        menuItems.MenuItems.Add("Çık", new EventHandler(buClose_Click));
        menuItems.MenuItems[0].DefaultItem = true;

        if (niTrayIcon.ContextMenu != null)
        {
          niTrayIcon.ContextMenu.Dispose();
        }
        niTrayIcon.ContextMenu = menuItems;
      }
    }

    private void SelectFirstField()
    {
      iOrderNo.Focus();
    }

    /// <summary>
    /// Parses a time string with the culture of the checked language; an empty string, or no
    /// checked language, gives DateTime.MinValue.
    /// </summary>
    private DateTime TimeValue(string TimeString)
    {
      if (String.IsNullOrEmpty(TimeString)) { return DateTime.MinValue; }

      DateTime DateValue = DateTime.MinValue;

      if (lEnglish.Checked)
      {
        DateValue = Convert.ToDateTime(TimeString, new CultureInfo("EN-US"));          
      }

      if (lTurkce.Checked)
      {
        DateValue = Convert.ToDateTime(TimeString, new CultureInfo("TR-TR"));        
      }

      return DateValue;
    }

    /// <summary>
    /// Handles ValueChanged for all eight pickers and, by the sender's Name, keeps each start at
    /// least one minute before its end by moving the other side. Setting another picker raises
    /// ValueChanged again and re-enters this method, which is how a chain of adjustments settles.
    /// Lunch is then fitted into working hours and the times recalculated.
    /// </summary>
    private void TimesChanged(object sender, EventArgs e)
    {
      if (tInitializingForm) { return; }

      NumericUpDown tChangedControl = (NumericUpDown)sender;

      switch (tChangedControl.Name)
      {
        case "bStartHour":
          {
            if (bStartHour.Value > bEndHour.Value) { bEndHour.Value = bStartHour.Value; };
            // Same hour and start minute at or past end minute: end minute becomes start + 1, e.g.
            // 10:30 against 10:30 gives end 10:31. At minute 59 the end moves to the next hour at
            // :00, or, when the end hour is 23, the start minute drops to 58.
            if (bStartHour.Value == bEndHour.Value & bStartMinute.Value >= bEndMinute.Value) { if (bStartMinute.Value == 59) { if (bEndHour.Value == 23) { bStartMinute.Value = 58; } else { bEndHour.Value += 1; bEndMinute.Value = 0; } } else { bEndMinute.Value = bStartMinute.Value + 1; } }

            break;
          }
        case "bStartMinute":
          {
            if (bStartHour.Value == bEndHour.Value & bStartMinute.Value >= bEndMinute.Value) { if (bStartMinute.Value == 59) { if (bEndHour.Value == 23) { bStartMinute.Value = 58; } else { bEndHour.Value += 1; bEndMinute.Value = 0; } } else { bEndMinute.Value = bStartMinute.Value + 1; } }

            break;
          }
        case "bEndHour":
          {
            if (bEndHour.Value < bStartHour.Value) { bStartHour.Value = bEndHour.Value; };
            // Mirror rule for the end: end minute at or before start minute in the same hour sets
            // start minute to end - 1; end minute 0 sends the start to the previous hour at :59,
            // or sets end minute to 1 when the start hour is 0.
            if (bEndHour.Value == bStartHour.Value & bEndMinute.Value <= bStartMinute.Value) { if (bEndMinute.Value == 0) { if (bStartHour.Value == 0) { bEndMinute.Value = 1; } else { bStartHour.Value -= 1; bStartMinute.Value = 59; } } else { bStartMinute.Value = bEndMinute.Value - 1; } }

            break;
          }
        case "bEndMinute":
          {
            if (bStartHour.Value == bEndHour.Value & bEndMinute.Value <= bStartMinute.Value) { if (bEndMinute.Value == 0) { if (bStartHour.Value == 0) { bEndMinute.Value = 1; } else { bStartHour.Value -= 1; bStartMinute.Value = 59; } } else { bStartMinute.Value = bEndMinute.Value - 1; } }

            break;
          }
        case "bLunchStartHour":
          {
            if (bLunchStartHour.Value > bLunchEndHour.Value) { bLunchEndHour.Value = bLunchStartHour.Value; };
            if (bLunchStartHour.Value == bLunchEndHour.Value & bLunchStartMinute.Value >= bLunchEndMinute.Value) { if (bLunchStartMinute.Value == 59) { if (bLunchEndHour.Value == 23) { bLunchStartMinute.Value = 58; } else { bLunchEndHour.Value += 1; bLunchEndMinute.Value = 0; } } else { bLunchEndMinute.Value = bLunchStartMinute.Value + 1; } }

            break;
          }
        case "bLunchStartMinute":
          {
            if (bLunchStartHour.Value == bLunchEndHour.Value & bLunchStartMinute.Value >= bLunchEndMinute.Value) { if (bLunchStartMinute.Value == 59) { if (bLunchEndHour.Value == 23) { bLunchStartMinute.Value = 58; } else { bLunchEndHour.Value += 1; bLunchEndMinute.Value = 0; } } else { bLunchEndMinute.Value = bLunchStartMinute.Value + 1; } }

            break;
          }
        case "bLunchEndHour":
          {
            if (bLunchEndHour.Value < bLunchStartHour.Value) { bLunchStartHour.Value = bLunchEndHour.Value; };
            if (bLunchEndHour.Value == bLunchStartHour.Value & bLunchEndMinute.Value <= bLunchStartMinute.Value) { if (bLunchEndMinute.Value == 0) { if (bLunchStartHour.Value == 0) { bLunchEndMinute.Value = 1; } else { bLunchStartHour.Value -= 1; bLunchStartMinute.Value = 59; } } else { bLunchStartMinute.Value = bLunchEndMinute.Value - 1; } }

            break;
          }
        case "bLunchEndMinute":
          {
            if (bLunchStartHour.Value == bLunchEndHour.Value & bLunchEndMinute.Value <= bLunchStartMinute.Value) { if (bLunchEndMinute.Value == 0) { if (bLunchStartHour.Value == 0) { bLunchEndMinute.Value = 1; } else { bLunchStartHour.Value -= 1; bLunchStartMinute.Value = 59; } } else { bLunchStartMinute.Value = bLunchEndMinute.Value - 1; } }

            break;
          }
      }

      // Runs after the start/end ordering so it sees both ranges already ordered.
      CheckLunchBreakTime();

      if (Version == 1)
      {
        BusinessLayer BusinessMethods = new BusinessLayer();

        WriteFormData(BusinessMethods.CalculateTaskTimes(ReadFormData()));
      }

      if (Version == 2)
      {
        // Runs once for every picker value that changes, including those changed by the
        // adjustments above, saving the settings and recalculating the task times each time.
        Ayarlar.MesaiBaslangic = new Time(Convert.ToByte(bStartHour.Value), Convert.ToByte(bStartMinute.Value));
        Ayarlar.MesaiBitis = new Time(Convert.ToByte(bEndHour.Value), Convert.ToByte(bEndMinute.Value));
        Ayarlar.TatilBaslangic = new Time(Convert.ToByte(bLunchStartHour.Value), Convert.ToByte(bLunchStartMinute.Value));
        Ayarlar.TatilBitis = new Time(Convert.ToByte(bLunchEndHour.Value), Convert.ToByte(bLunchEndMinute.Value));

        ayarlarKontrol.Kaydet(Ayarlar);

        gorevKontrol.SaatleriAyarla(false);

        TabloyuOlustur();
      }
    }

    /// <summary>
    /// Pushes a DailyTasksForm into the controls and grid with the timer paused. Pickers raise
    /// ValueChanged only when the value really differs, so writing back unchanged times does not
    /// re-enter TimesChanged.
    /// </summary>
    private void WriteFormData(DailyTasksForm FormData)
    {
      tPauseTimer = true;

      bStartHour.Value = FormData.WorkingHoursStartHour;
      bStartMinute.Value = FormData.WorkingHoursStartMinute;
      bEndHour.Value = FormData.WorkingHoursEndHour;
      bEndMinute.Value = FormData.WorkingHoursEndMinute;
      bLunchStartHour.Value = FormData.LunchBreakStartHour;
      bLunchStartMinute.Value = FormData.LunchBreakStartMinute;
      bLunchEndHour.Value = FormData.LunchBreakEndHour;
      bLunchEndMinute.Value = FormData.LunchBreakEndMinute;
      tKeepTasks.Checked = FormData.KeepTasks;

      lEnglish.Checked = (FormData.Language == "EN-US");
      lTurkce.Checked = (FormData.Language == "TR-TR");

      dtlTasks = HelperLayer.CloneTasks(FormData.Tasks);

      BuildTasksTable(FormData);

      // Maximum is count + 1 so a new task can be placed anywhere up to the end of the list.
      iOrderNo.Maximum = dtlTasks.Count + 1;
      iOrderNo.Value = dtlTasks.Count + 1;

      fTotalTime = FormData.TotalTime;
      fTaskTime = FormData.TaskTime;

      iTotalTimeInMinutes.Text = fTotalTime.ToString();

      iDuration.Value = 0;

      // Caps the duration picker at the total less the task count, e.g. 480 with 3 tasks gives
      // 477; a result of 0 or below sets the cap to 0.
      if ((fTotalTime - dtlTasks.Count) > 0)
      {
        iDuration.Maximum = Convert.ToDecimal(fTotalTime - dtlTasks.Count);
      }
      else
      {
        iDuration.Maximum = 0;
      }

      // Image 0 means sound on, image 1 sound off, as PlayAlarm and ReadFormData read it.
      buSwitchSound.ImageIndex = (FormData.SoundOn ? 0 : 1);

      UpdateTrayIconMessage();

      tPauseTimer = false;
    }

    /// <summary>
    /// Runs every 1000 ms. Path 1 recalculates on a new day, clears alarms before working start,
    /// and fires the lunch, task-end and task-start notices. Path 2 resets tasks for a new day,
    /// applies deferred grid rebuilds and raises alarms for tasks gorevKontrol reports as finished.
    /// </summary>
    private void tiControl_Tick(object sender, EventArgs e)
    {
      if (Version == 1)
      {
        // Nothing to do while paused or with no tasks.
        if (tPauseTimer | dtlTasks.Count == 0) { return; }

        if (tReset)
        {
          tReset = false;

          BusinessLayer BusinessMethods = new BusinessLayer();

          DailyTasksForm FormData = ReadFormData();

          DailyTasksForm ReceivedData = BusinessMethods.CalculateTaskTimes(FormData);

          BuildTasksTable(ReceivedData);

          return;
        }

        tPauseTimer = true;

        HelperLayer.TimeRange tWorkingHoursTimeRange = new HelperLayer.TimeRange((byte)bStartHour.Value, (byte)bStartMinute.Value, (byte)bEndHour.Value, (byte)bEndMinute.Value);
        HelperLayer.TimeRange tLunchBreakTimeRange = new HelperLayer.TimeRange((byte)bLunchStartHour.Value, (byte)bLunchStartMinute.Value, (byte)bLunchEndHour.Value, (byte)bLunchEndMinute.Value);
        // One-millisecond range for "now" so CheckCollapseWith can tell whether the present moment
        // lies inside lunch.
        HelperLayer.TimeRange tNowTimeRange = new HelperLayer.TimeRange(DateTime.Now, DateTime.Now.AddMilliseconds(1));

        bool tReCalculateTimes = false;

        // Any task whose start is on another day of the month forces a full recalculation;
        // MarkTasksForRecalculation and buReset_Click use this by moving starts to yesterday.
        foreach (DailyTask Task in dtlTasks)
        {
          if (Task.StartTime.Day != DateTime.Today.Day)
          {
            tReCalculateTimes = true;
            break;
          }
        }

        if (tReCalculateTimes)
        {
          // Alarm flags are cleared before recalculating so the new day's tasks can alarm again.
          foreach (DailyTask Task in dtlTasks)
          {
            Task.AlarmTriggered = false;
          }

          BusinessLayer Business = new BusinessLayer();

          DailyTasksForm FormData = ReadFormData();

          DailyTasksForm ReceivedData = Business.CalculateTaskTimes(FormData);

          BuildTasksTable(ReceivedData);
        }

        // Before working start, the lunch flag and every task alarm are cleared; if any alarm was
        // set the grid is rebuilt once and the tick ends.
        if (DateTime.Now < tWorkingHoursTimeRange.Start)
        {
          if (tLunchBreakAlarmed) { tLunchBreakAlarmed = false; }

          bool tClear = false;

          foreach (DailyTask Task in dtlTasks)
          {
            if (Task.AlarmTriggered)
            {
              Task.AlarmTriggered = false;

              tClear = true;
            }
          }

          if (tClear)
          {
            BusinessLayer Business = new BusinessLayer();

            BuildTasksTable(Business.CalculateTaskTimes(ReadFormData()));

            tPauseTimer = false;

            return;
          }
        }

        // The lunch alarm fires once, on the first tick whose moment lies inside the lunch range.
        if (!tLunchBreakAlarmed & HelperLayer.CheckCollapseWith(tLunchBreakTimeRange, tNowTimeRange) == HelperLayer.TimeRangesCollapseCheckResult.SecondTimeRangeIsInsideFirstTimeRange)
        {
          tLunchBreakAlarmed = true;
          TriggerLunchBreakAlarm();
        }

        foreach (DailyTask Task in dtlTasks)
        {
          // Only hour and minute are compared, so a task ending at 10:15 alarms on the first tick
          // at or after 10:15:00 the same day.
          if (!Task.AlarmTriggered & Task.EndTime != DateTime.MinValue & !Task.LunchBreak)
          {
            if ((Task.EndTime.Hour < DateTime.Now.Hour) | (Task.EndTime.Hour == DateTime.Now.Hour & Task.EndTime.Minute <= DateTime.Now.Minute))
            {
              Task.AlarmTriggered = true;

              TriggerAlarm(Task.OrderNo);
            }
          }
        }

        // The loop stops at the first task that is not alarmed, not lunch and has an end, so only
        // that task can get the "started" balloon, and only once through its Basladi flag.
        foreach (DailyTask Task in dtlTasks)
        {
          if (!Task.AlarmTriggered & Task.EndTime != DateTime.MinValue & !Task.LunchBreak)
          {
            if (Task.StartTime < DateTime.Now & Task.EndTime > DateTime.Now & !Task.Basladi)
            {
              Task.Basladi = true;

              niTrayIcon.BalloonTipText = Task.Task + (lEnglish.Checked ? " is started" : " başladı");
              niTrayIcon.ShowBalloonTip(2000);
            }

            break;
          }
        }

        tPauseTimer = false;
      }
      else if (Version == 2)
      {
        // Before working start, or when the date changed since the last tick, the tasks are reset
        // once and the tick ends. Example: with work starting at 09:00, the 08:00 tick resets and
        // sets tGorevlerSifirlandi, which the first tick at or after 09:00 clears.
        if ((new Time().Now().TotalMinutes < Ayarlar.MesaiBaslangic.TotalMinutes || dLastCheck.Day != DateTime.Now.Day) && !tGorevlerSifirlandi)
        {
          dLastCheck = DateTime.Now;

          GorevleriSifirla();

          tGorevlerSifirlandi = true;
          return;
        }

        dLastCheck = DateTime.Now;

        if (new Time().Now().TotalMinutes >= Ayarlar.MesaiBaslangic.TotalMinutes && tGorevlerSifirlandi)
        {
          tGorevlerSifirlandi = false;
        }

        // Applies a rebuild requested by a cell edit on the previous tick.
        if (tHucreGuncellendi)
        {
          tHucreGuncellendi = false;
          TabloyuOlustur();
        }

        // Lunch start is announced once, until GorevleriSifirla clears the flag.
        if (!tOgleTatiliBildirildi && gorevKontrol.OgleTatiliBasladi())
        {
          tOgleTatiliBildirildi = true;

          TriggerLunchBreakAlarm();
        }

        bool tUpdateNeeded = false;

        // Each finished task not yet announced raises its alarm and is marked announced so later
        // ticks skip it.
        if (gorevKontrol.BitenGorevleriKontrolEt())
        {
          foreach (IGorev Gorev in gorevKontrol.Gorevler)
          {
            if (Gorev.Bitti && !Gorev.Bildirildi)
            {
              TriggerAlarm(Gorev.SiraNo);

              Gorev.Bildirildi = true;

              tUpdateNeeded = true;
            }
          }
        }

        // The rebuild loses the selection, so action buttons are disabled and the order picker
        // goes back to count + 1.
        if (tUpdateNeeded)
        {
          TabloyuOlustur();

          DisableButtons();

          iOrderNo.Maximum = Gorevler.Count + 1;
          iOrderNo.Value = iOrderNo.Maximum;
        }

        // Once lunch was announced and its end time has passed, lunch end is announced together
        // with the active task, if gorevKontrol has one.
        if (tOgleTatiliBildirildi && !tOgleTatiliBitti && Ayarlar.TatilBitis.TotalMinutes < new Time().Now().TotalMinutes)
        {
          IGorev Gorev = gorevKontrol.AktifGoreviAl();

          if (Gorev != null)
          {
            OgleTatilininBittiginiBildir(Gorev.SiraNo);

            tOgleTatiliBitti = true;
          }
        }

        // The "#0.00" format keeps at least one integer digit, e.g. 5.5 shows as "5.50" and 0.25
        // as "0.25".
        iTotalTimeInMinutes.Text = gorevKontrol.KalanSure().ToString("#0.00");
      }
    }

    /// <summary>
    /// Minimizing hides the form from the taskbar and shows the tray icon instead; RestoreWindow
    /// reverses both.
    /// </summary>
    private void DailyTasks_Resize(object sender, EventArgs e)
    {
      if (FormWindowState.Minimized == WindowState)
      {
        ShowInTaskbar = false;

        this.niTrayIcon.Visible = true;

        if (niTrayIcon.BalloonTipText.Length > 0)
        {
          niTrayIcon.ShowBalloonTip(5000);
        }
      }
    }

    /// <summary>
    /// Path 1 takes the selected row's order number minus one as the dtlTasks index, clears its
    /// alarm and recalculates. Path 2 resumes the task through gorevKontrol.Surdur and then
    /// reschedules.
    /// </summary>
    private void buContinue_Click(object sender, EventArgs e)
    {
      if (Version == 1 && TasksList.SelectedCells.Count > 0)
      {
        BusinessLayer Business = new BusinessLayer();

        dtlTasks[HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[0].Value) - 1].AlarmTriggered = false;

        tPauseTimer = true;

        WriteFormData(Business.CalculateTaskTimes(ReadFormData()));

        tPauseTimer = false;
      }

      if (Version == 2 && TasksList.SelectedCells.Count > 0)
      {
        gorevKontrol.Surdur(HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[iSiraKolonNo].Value));

        IGorev AktifGorev = gorevKontrol.AktifGoreviAl();

        if (AktifGorev == null)
        {
          gorevKontrol.SaatleriAyarla(false);
        }
        else
        {
          // SaatleriAyarla gets true only when the active task comes before the resumed one, e.g.
          // active 2 and resumed 4; otherwise false.
          if (AktifGorev.SiraNo < HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[iSiraKolonNo].Value))
          {
            gorevKontrol.SaatleriAyarla(true);
          }
          else
          {
            gorevKontrol.SaatleriAyarla(false);
          }
        }

        Gorevler = gorevKontrol.Gorevler;
        TabloyuOlustur();
      }
    }

    /// <summary>
    /// Path 1 marks the selected task alarmed and recalculates; path 2 stops it through
    /// gorevKontrol.Durdur, rebuilds the grid and announces the next unfinished task after it.
    /// </summary>
    private void buFinish_Click(object sender, EventArgs e)
    {
      if (Version == 1 && TasksList.SelectedCells.Count > 0)
      {
        BusinessLayer Business = new BusinessLayer();

        dtlTasks[HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[0].Value) - 1].AlarmTriggered = true;

        tPauseTimer = true;

        WriteFormData(Business.CalculateTaskTimes(ReadFormData()));

        tPauseTimer = false;
      }

      if (Version == 2 && TasksList.SelectedCells.Count > 0)
      {
        // Read before the table is rebuilt, which loses the selected row.
        int iSiraNo = HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[iSiraKolonNo].Value);

        gorevKontrol.Durdur(iSiraNo);

        Gorevler = gorevKontrol.Gorevler;
        TabloyuOlustur();

        BaslayanGoreviBildir(iSiraNo);
      }
    }

    /// <summary>
    /// First task that is not alarmed, not lunch and running now, passed through
    /// HelperLayer.CloneTask; with no match a new DailyTask is returned, which callers recognise by
    /// its Task being null.
    /// </summary>
    private DailyTask GetActiveTask()
    {
      DailyTask Task = new DailyTask();

      foreach (DailyTask TaskInfo in dtlTasks)
      {
        if (!TaskInfo.AlarmTriggered & !TaskInfo.LunchBreak & (TaskInfo.StartTime < DateTime.Now & TaskInfo.EndTime > DateTime.Now))
        {
          return HelperLayer.CloneTask(TaskInfo);
        }
      }

      return Task;
    }

    /// <summary>
    /// Builds the tray tooltip text. NotifyIcon.Text allows at most 63 characters, so a longer
    /// message keeps its first 63 only.
    /// </summary>
    private void UpdateTrayIconMessage()
    {
      string sMessage = "";

      if (Version == 1)
      {
        if (lEnglish.Checked)
        {
          sMessage = "No Active Task";

          if (dtlTasks.Count > 0)
          {
            DailyTask Task = GetActiveTask();

            if (Task.Task != null)
            {
              sMessage = "Active Task: " + Task.Task + ", " + string.Format(new CultureInfo("EN-US"), "{0:0.00}", CalculateRemainingTime(Task)) + " minute(s) left";
            }
          }
        }

        if (lTurkce.Checked)
        {
          if (dtlTasks.Count > 0)
          {
            sMessage = "Aktif Görev Yok";

            DailyTask Task = GetActiveTask();

            if (Task.Task != null)
            {
              sMessage = "Aktif Görev: " + Task.Task + ", " + string.Format(new CultureInfo("TR-TR"), "{0:0.00}", CalculateRemainingTime(Task)) + " dakika kaldı";
            }
          }
        }
      }

      if (Version == 2)
      {
        sMessage = gorevKontrol.SimgeMesaji();
      }

      niTrayIcon.Text = (sMessage.Length > 63 ? sMessage.Substring(0, 63) : sMessage);
    }

    /// <summary>
    /// Flags every path 1 task as alarmed and moves its start to yesterday, which makes the next
    /// tick recalculate everything.
    /// </summary>
    private void MarkTasksForRecalculation()
    {
      foreach (DailyTask Task in dtlTasks)
      {
        Task.AlarmTriggered = true;
        Task.StartTime = DateTime.Now.AddDays(-1);
      }
    }

    /// <summary>
    /// Sound and icon animation run on their own threads so the caller goes on at once; the balloon
    /// shows for 2000 ms.
    /// </summary>
    private void TriggerLunchBreakAlarm()
    {
      ThreadStart thrStAlarm = new ThreadStart(PlayLunchBreakAlarm);
      ThreadStart thrStIcon = new ThreadStart(RotateTrayIcon);

      Thread thrAlarm = new Thread(thrStAlarm);
      Thread thrIcon = new Thread(thrStIcon);

      thrAlarm.Start();
      thrIcon.Start();

      niTrayIcon.BalloonTipText = (lEnglish.Checked ? "Lunch break is started" : "Öğle tatili başladı");
      niTrayIcon.ShowBalloonTip(2000);
    }

    /// <summary>
    /// Finds the first grid row whose order number matches, plays the alarm, blinks the row unless
    /// finished tasks are removed, animates the icon and announces the next task. With BitenleriSil
    /// set the task is then removed through Cikart(order, true) and Gorevler refreshed.
    /// </summary>
    private void TriggerAlarm(int TaskOrderNo)
    {
      foreach (DataGridViewRow Row in TasksList.Rows)
      {
        DailyTask Task = ConvertRowToTask(Row);

        if (Task.OrderNo == TaskOrderNo)
        {
          ThreadStart thrStAlarm = new ThreadStart(PlayAlarm);
          BlinkRow brTask = new BlinkRow(Row.Index, TasksList);
          ThreadStart thrStBlink = new ThreadStart(brTask.Blink);
          ThreadStart thrStIcon = new ThreadStart(RotateTrayIcon);

          Thread thrAlarm = new Thread(thrStAlarm);
          Thread thrBlink = new Thread(thrStBlink);
          Thread thrIcon = new Thread(thrStIcon);

          thrAlarm.Start();

          // The row is not blinked when it is about to be removed.
          if (!this.Ayarlar.BitenleriSil)
          {
            thrBlink.Start();
          }

          thrIcon.Start();
          
          niTrayIcon.BalloonTipText = Task.Task + (lEnglish.Checked ? " is finished" : " bitti");
          niTrayIcon.ShowBalloonTip(2000);

          BaslayanGoreviBildir(Task.OrderNo);

          if (Ayarlar.BitenleriSil)
          {
            this.gorevKontrol.Cikart(TaskOrderNo, true);
            this.Gorevler = this.gorevKontrol.Gorevler;
          }

          break;
        }
      }
    }

    /// <summary>
    /// Finds the grid row with order number 0 and raises the lunch end notice on it. If the active
    /// task ends after lunch end, the number passed to BaslayanGoreviBildir is lowered by one,
    /// since that method announces the first unfinished task with a higher number. Example: active
    /// task 3 ending 14:00 with lunch ending 13:00 passes 2, so task 3 is announced.
    /// </summary>
    private void OgleTatilininBittiginiBildir(int AktifSiraNo)
    {
      foreach (DataGridViewRow Row in TasksList.Rows)
      {
        DailyTask Task = ConvertRowToTask(Row);

        if (Task.OrderNo == 0)
        {
          ThreadStart thrStAlarm = new ThreadStart(PlayAlarm);
          BlinkRow brTask = new BlinkRow(Row.Index, TasksList);
          ThreadStart thrStBlink = new ThreadStart(brTask.Blink);
          ThreadStart thrStIcon = new ThreadStart(RotateTrayIcon);

          Thread thrAlarm = new Thread(thrStAlarm);
          Thread thrBlink = new Thread(thrStBlink);
          Thread thrIcon = new Thread(thrStIcon);

          thrAlarm.Start();
          thrBlink.Start();
          thrIcon.Start();

          niTrayIcon.BalloonTipText = (lEnglish.Checked ? "Lunch break is finished" : "Öğle tatili bitti");
          niTrayIcon.ShowBalloonTip(2000);

          if (AktifSiraNo > 0)
          {
            // Uses AktifSiraNo - 1 as a list index, so it relies on gorevKontrol.Gorevler being
            // ordered by SiraNo from 1.
            if (gorevKontrol.Gorevler[AktifSiraNo - 1].Bitis.TotalMinutes > Ayarlar.TatilBitis.TotalMinutes)
            {
              AktifSiraNo--;
            }

            BaslayanGoreviBildir(AktifSiraNo);
          }

          break;
        }
      }
    }

    /// <summary>
    /// Recolours every row, not only the new ones: red when column 4 (alarm) is true, else green
    /// when column 7 (lunch) is true, else white. TabloyuOlustur also calls it directly with null
    /// arguments, so it must not read e.
    /// </summary>
    private void TasksList_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      for (int i = 0; i < TasksList.Rows.Count; i++)
      {
        if (HelperLayer.ToBoolean(TasksList.Rows[i].Cells[4].Value))
        {
          TasksList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
        }
        else if (HelperLayer.ToBoolean(TasksList.Rows[i].Cells[7].Value))
        {
          TasksList.Rows[i].DefaultCellStyle.BackColor = Color.Green;
        }
        else
        {
          TasksList.Rows[i].DefaultCellStyle.BackColor = Color.White;
        }
      }
    }

    /// <summary>
    /// Only path 2 stores this setting immediately.
    /// </summary>
    private void tKeepTasks_CheckedChanged(object sender, EventArgs e)
    {
      if (Version == 2)
      {
        this.Ayarlar.GorevleriSakla = this.tKeepTasks.Checked;

        ayarlarKontrol.Kaydet(this.Ayarlar);
      }
    }

    /// <summary>
    /// Saved at once, and read by TriggerAlarm on the next finished task.
    /// </summary>
    private void tOtomatikSil_CheckedChanged(object sender, EventArgs e)
    {
      this.Ayarlar.BitenleriSil = this.tOtomatikSil.Checked;

      ayarlarKontrol.Kaydet(this.Ayarlar);
    }

    /// <summary>
    /// Adding needs a non-empty task name.
    /// </summary>
    private void sTask_TextChanged(object sender, EventArgs e)
    {
      buAdd.Enabled = sTask.Text.Length > 0;
    }

    /// <summary>
    /// Wired to the task box and both pickers, so Enter in any of them adds the task when a name is
    /// present; Handled stops further processing of the key.
    /// </summary>
    private void sTask_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r' && sTask.Text.Length > 0)
      {
        buAdd_Click(sender, new EventArgs());
        e.Handled = true;
      }
    }

    /// <summary>
    /// Wired to both radio buttons; ApplyLanguage uses whichever is checked, and path 2 stores
    /// English when the sender is lEnglish, Turkce otherwise.
    /// </summary>
    private void LanguageChanged(object sender, EventArgs e)
    {
      ApplyLanguage();

      if (Version == 1)
      {
        UpdateTaskTimes();
      }

      if (Version == 2)
      {
        this.Ayarlar.ArayuzDil = (((RadioButton)sender).Equals(this.lEnglish) ? Ayarlar.Dil.English : Ayarlar.Dil.Turkce);

        ayarlarKontrol.Kaydet(this.Ayarlar);

        TabloyuOlustur();
      }
    }

    /// <summary>
    /// Rewrites the path 1 grid for the new language: start and end text from the hidden DateTime
    /// columns 5 and 6, lunch row names, and the decimal separator in column 8, e.g. "12.50"
    /// becomes "12,50" for Turkish. The text fields of dtlTasks are updated to match.
    /// </summary>
    private void UpdateTaskTimes()
    {
      DailyTasksForm FormData = ReadFormData();

      foreach (DataGridViewRow Row in TasksList.Rows)
      {
        Row.Cells[2].Value = HelperLayer.ConvertTimeToStringWithCulture(Convert.ToDateTime(Row.Cells[5].Value), FormData.Language);
        Row.Cells[3].Value = HelperLayer.ConvertTimeToStringWithCulture(Convert.ToDateTime(Row.Cells[6].Value), FormData.Language);

        if (Convert.ToBoolean(Row.Cells[7].Value))
        {
          if (lEnglish.Checked) { Row.Cells[1].Value = "Lunch Break"; }
          if (lTurkce.Checked) { Row.Cells[1].Value = "Öğle Tatili"; }
        }

        if (lEnglish.Checked) { Row.Cells[8].Value = Row.Cells[8].Value.ToString().Replace(",", "."); }
        if (lTurkce.Checked) { Row.Cells[8].Value = Row.Cells[8].Value.ToString().Replace(".", ","); }
      }

      foreach (DailyTask Task in dtlTasks)
      {
        Task.Start = HelperLayer.ConvertTimeToStringWithCulture(Task.StartTime, FormData.Language);
        Task.End = HelperLayer.ConvertTimeToStringWithCulture(Task.EndTime, FormData.Language);
      }
    }

    private void buClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Path 1 inserts the task at its order number or appends it, renumbers and recalculates. Path
    /// 2 creates an OtomatikSureliGorev for a zero duration and a SabitSureliGorev otherwise, adds
    /// it through gorevKontrol and resets the input controls.
    /// </summary>
    private void buAdd_Click(object sender, EventArgs e)
    {
      if (Version == 1)
      {
        DailyTask Task = new DailyTask();

        Task.Task = sTask.Text;
        Task.OrderNo = Convert.ToInt16(iOrderNo.Value);
        Task.Duration = Convert.ToInt16(iDuration.Value);

        // An order number within the list inserts at index OrderNo - 1 and pushes later tasks
        // down; count + 1 appends.
        if (iOrderNo.Value <= dtlTasks.Count)
        {
          dtlTasks.Insert(Convert.ToInt16(iOrderNo.Value) - 1, Task);
        }
        else
        {
          dtlTasks.Add(Task);
        }

        // Maximum is raised before Value, since a Value above Maximum would be rejected by
        // NumericUpDown.
        iOrderNo.Maximum++;
        iOrderNo.Value = iOrderNo.Maximum;

        sTask.Text = "";

        UpdateTaskOrderNos();

        BusinessLayer Business = new BusinessLayer();

        DailyTasksForm FormData = ReadFormData();

        WriteFormData(Business.CalculateTaskTimes(FormData));
      }

      if (Version == 2)
      {
        IGorev Gorev;

        if (HelperLayer.ToInteger(this.iDuration.Value) == 0)
        {
          Gorev = new OtomatikSureliGorev();
        }
        else
        {
          Gorev = new SabitSureliGorev();
        }

        Gorev.Ad = this.sTask.Text;
        Gorev.SiraNo = HelperLayer.ToInteger(this.iOrderNo.Value);
        Gorev.Sure = HelperLayer.ToInteger(this.iDuration.Value);

        gorevKontrol.Ekle(Gorev);

        this.Gorevler = gorevKontrol.Gorevler;
        this.TabloyuOlustur();

        iOrderNo.Maximum++;
        iOrderNo.Value = iOrderNo.Maximum;

        sTask.Text = "";

        iDuration.Value = 0;
        // The new cap comes from KalanSabitSure over the updated list.
        iDuration.Maximum = gorevKontrol.KalanSabitSure(this.Gorevler);

        cbAutomaticDuration.Checked = true;

        sTask.Focus();
      }
    }

    /// <summary>
    /// Renumbers dtlTasks 1..n in list order, keeping OrderNo - 1 equal to the list index.
    /// </summary>
    private void UpdateTaskOrderNos()
    {
      int iOrderNo = 0;

      foreach (DailyTask TaskInfo in dtlTasks)
      {
        iOrderNo++;
        TaskInfo.OrderNo = iOrderNo;
      }
    }

    /// <summary>
    /// Runs on RowEnter. Buttons are disabled and the grid made read-only first, then each path
    /// enables only what the selected task allows; a negative row index leaves everything off.
    /// </summary>
    private void WhenATaskIsSelected(object sender, DataGridViewCellEventArgs e)
    {
      fDuration = 0;

      buRemove.Enabled = false;
      buContinue.Enabled = false;
      buFinish.Enabled = false;

      TasksList.ReadOnly = true;

      if (Version == 2 && e.RowIndex > -1)
      {
        DailyTask Task = ConvertRowToTask(TasksList.Rows[e.RowIndex]);

        buRemove.Enabled = gorevKontrol.Silinebilir(Task.OrderNo);
        buContinue.Enabled = gorevKontrol.Surdurulebilir(Task.OrderNo);
        buFinish.Enabled = gorevKontrol.Durdurulabilir(Task.OrderNo);

        // gorevKontrol decides per task whether the grid may be edited at all.
        TasksList.ReadOnly = !gorevKontrol.Guncellenebilir(Task.OrderNo);

        // The manual duration cell is locked while the automatic flag is set, and the automatic
        // flag is locked on lunch rows.
        TasksList.Rows[e.RowIndex].Cells[iSureKolonNo].ReadOnly = HelperLayer.ToBoolean(TasksList.Rows[e.RowIndex].Cells[iOtomatikSureKolonNo].Value);
        TasksList.Rows[e.RowIndex].Cells[iOtomatikSureKolonNo].ReadOnly = HelperLayer.ToBoolean(TasksList.Rows[e.RowIndex].Cells[7].Value);

        // Recorded before any edit of the order cell, so TasksList_CellValueChanged can move the
        // task from here.
        iSonGorevNo = HelperLayer.ToInteger(TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value);
      }

      if (Version == 1 && e.RowIndex > -1)
      {
        DailyTask Task = ConvertRowToTask(TasksList.Rows[e.RowIndex]);

        // Lunch rows are excluded here: only rows with an order number above 0 get actions. Resume
        // is offered for alarmed tasks, Finish for tasks running now.
        if (Task.OrderNo > 0)
        {
          buRemove.Enabled = true;

          if (Task.AlarmTriggered)
          {
            buContinue.Enabled = true;
            buFinish.Enabled = false;
          }
          else
          {
            buContinue.Enabled = false;
            buFinish.Enabled = (Task.StartTime < DateTime.Now & Task.EndTime > DateTime.Now);
          }          

          fDuration = Task.Duration;

          TasksList.ReadOnly = false;
        }
      }
    }

    /// <summary>
    /// Path 1 removes the selected task unless it is a lunch entry, renumbers and recalculates.
    /// Path 2 removes it through Cikart(order, false).
    /// </summary>
    private void buRemove_Click(object sender, EventArgs e)
    {
      if (Version == 1)
      {
        if (TasksList.SelectedCells.Count > 0 && !dtlTasks[HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[0].Value) - 1].LunchBreak) { dtlTasks.RemoveAt(HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[0].Value) - 1); }

        UpdateTaskOrderNos();

        BusinessLayer Business = new BusinessLayer();

        WriteFormData(Business.CalculateTaskTimes(ReadFormData()));

        DisableButtons();
      }

      if (Version == 2 && TasksList.SelectedCells.Count > 0)
      {
        gorevKontrol.Cikart(HelperLayer.ToInteger(TasksList.Rows[TasksList.SelectedCells[0].RowIndex].Cells[iSiraKolonNo].Value), false);

        this.Gorevler = gorevKontrol.Gorevler;

        TabloyuOlustur();

        DisableButtons();

        // Value is lowered before Maximum so Value never exceeds the new Maximum.
        this.iOrderNo.Value = this.iOrderNo.Maximum - 1;
        this.iOrderNo.Maximum--;
      }
    }

    private void DisableButtons()
    {
      buRemove.Enabled = false;
      buContinue.Enabled = false;
      buFinish.Enabled = false;
    }

    /// <summary>
    /// Path 1 clears every alarm and moves every start to yesterday so the next tick recalculates;
    /// path 2 resets through GorevleriSifirla.
    /// </summary>
    private void buReset_Click(object sender, EventArgs e)
    {
      if (Version == 1 && dtlTasks.Count > 0)
      {
        tPauseTimer = true;

        foreach (DailyTask Task in dtlTasks)
        {
          Task.AlarmTriggered = false;
          Task.StartTime = DateTime.Now.AddDays(-1);
        }

        tPauseTimer = false;
      }

      if (Version == 2)
      {
        GorevleriSifirla();
      }
    }

    /// <summary>
    /// Flips between image 0 (on) and 1 (off); ApplyLanguage then refreshes the sound button
    /// tooltip, which depends on the image.
    /// </summary>
    private void buSwitchSound_Click(object sender, EventArgs e)
    {
      buSwitchSound.ImageIndex = (buSwitchSound.ImageIndex == 0 ? 1 : 0);

      ApplyLanguage();

      if (Version == 2)
      {
        Ayarlar.AlarmCal = (buSwitchSound.ImageIndex == 0);

        ayarlarKontrol.Kaydet(Ayarlar);
      }
    }

    private void TasksList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
    }

    private void niTrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      RestoreWindow();
    }

    /// <summary>
    /// Undoes DailyTasks_Resize: normal size, back in the taskbar, tray icon hidden.
    /// </summary>
    private void RestoreWindow()
    {
      WindowState = FormWindowState.Normal;
      ShowInTaskbar = true;
      this.niTrayIcon.Visible = false;
    }

    /// <summary>
    /// Starts a process with a fixed address; any exception from Start is shown as a message in the
    /// current language.
    /// </summary>
    private void LanvolixLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using (System.Diagnostics.Process process = new System.Diagnostics.Process())
      {
        System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("http://www.tasktimer-vendor.example", "");
        process.StartInfo = psi;

        try
        {
          process.Start();
        }
        catch (Exception)
        {
          MessageBox.Show(sLinkErrorMessage, sLinkErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
      }
    }

    private void buOpen_Click(object sender, EventArgs e)
    {
      RestoreWindow();
    }

    /// <summary>
    /// Refreshes the tray text whenever the pointer moves over the icon, so hovering shows the
    /// current state.
    /// </summary>
    private void niTrayIcon_MouseMove(object sender, MouseEventArgs e)
    {
      UpdateTrayIconMessage();
    }

    /// <summary>
    /// Cycles the tray icon through three icon files from the startup folder, 30 steps at 50 ms
    /// (about 1.5 s), then puts back the base icon. It runs on the worker thread TriggerAlarm or
    /// its siblings start.
    /// </summary>
    private void RotateTrayIcon()
    {
      string sLocation = Application.StartupPath + "\\";

      for (byte i = 0; i < 30; i++)
      {
        switch (i % 3)
        {
          case 0:
            {
              niTrayIcon.Icon = new Icon(sLocation + "lanvolix.ico");
              break;
            }
          case 1:
            {
              niTrayIcon.Icon = new Icon(sLocation + "lanvolix01.ico");
              break;
            }
          case 2:
            {
              niTrayIcon.Icon = new Icon(sLocation + "lanvolix02.ico");
              break;
            }
          case 3:
            {
              niTrayIcon.Icon = new Icon(sLocation + "lanvolix03.ico");
              break;
            }
        }

        Thread.Sleep(50);
      }

      niTrayIcon.Icon = new Icon(Application.StartupPath + "\\lanvolix.ico");
    }

    /// <summary>
    /// Wired to the settings panel. Over a child control it shows that control's tooltip at the
    /// control's centre once and remembers the control in Tag; over bare panel it hides that tip
    /// and clears both markers.
    /// </summary>
    private void DailyTasks_MouseMove(object sender, MouseEventArgs e)
    {
      Control parent = sender as Control;

      if (parent == null) { return; }

      Control control = parent.GetChildAtPoint(e.Location);

      if (control != null)
      {
        if (control.Visible && this.ToolTipManager.Tag == null && !this.tToolTipShown)
        {
          var msg = ToolTipManager.GetToolTip(control);

          this.ToolTipManager.Show(msg.Trim(), control, control.Width / 2, control.Height / 2);

          this.ToolTipManager.Tag = control;

          this.tToolTipShown = true;
        }
      }
      else
      {
        control = ToolTipManager.Tag as Control;

        if (control != null)
        {
          ToolTipManager.Hide(control);

          ToolTipManager.Tag = null;

          this.tToolTipShown = false;
        }
      }
    }

    private void TasksList_MouseDown(object sender, MouseEventArgs e)
    {
      // Get the index of the item the mouse is below.
      rowIndexFromMouseDown = TasksList.HitTest(e.X, e.Y).RowIndex;
      if (rowIndexFromMouseDown != -1)
      {
        // Remember the point where the mouse down occurred. 
        // The DragSize indicates the size that the mouse can move 
        // before a drag event should be started.                
        Size dragSize = SystemInformation.DragSize;

        // Create a rectangle using the DragSize, with the mouse position being
        // at the center of the rectangle.
        dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
      }
      else
        // Reset the rectangle if the mouse is not over a row of the grid.
        dragBoxFromMouseDown = Rectangle.Empty;
    }

    /// <summary>
    /// Starts dragging the pressed row, with the row as the drag data, once the left button is held
    /// and the pointer has left the drag box; DoDragDrop returns when the drag ends.
    /// </summary>
    private void TasksList_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
        {
          TasksList.DoDragDrop(TasksList.Rows[rowIndexFromMouseDown], DragDropEffects.Move);
        }
      }      
    }

    /// <summary>
    /// Any drag over the grid is accepted as a move.
    /// </summary>
    private void TasksList_DragOver(object sender, DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
    }

    /// <summary>
    /// The drop point arrives in screen coordinates and is converted for HitTest; a drop below the
    /// rows gives -1 and is ignored. Path 1 refuses lunch rows and alarmed tasks on either side and
    /// shifts the tasks in between; path 2 asks gorevKontrol to move the task and rebuilds only if
    /// it agrees.
    /// </summary>
    private void TasksList_DragDrop(object sender, DragEventArgs e)
    {
      Point clientPoint = TasksList.PointToClient(new Point(e.X, e.Y));

      rowIndexOfItemUnderMouseToDrop = TasksList.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

      if (rowIndexOfItemUnderMouseToDrop < 0) { return; }

      if (e.Effect == DragDropEffects.Move)
      {
        if (Version == 1)
        {
          if (ConvertRowToTask(TasksList.Rows[rowIndexOfItemUnderMouseToDrop]).OrderNo == 0 | ConvertRowToTask(TasksList.Rows[rowIndexFromMouseDown]).OrderNo == 0) { return; }

          DailyTask DropTask = dtlTasks[ConvertRowToTask(TasksList.Rows[rowIndexOfItemUnderMouseToDrop]).OrderNo - 1];
          if (DropTask.AlarmTriggered | DropTask.LunchBreak) { return; }

          DailyTask DragTask = dtlTasks[ConvertRowToTask(TasksList.Rows[rowIndexFromMouseDown]).OrderNo - 1];
          if (DragTask.AlarmTriggered | DragTask.LunchBreak) { return; }

          int intIndexFrom = DragTask.OrderNo;
          int intIndexTo = DropTask.OrderNo;

          DailyTask TempTask = dtlTasks[intIndexFrom - 1];

          DailyTask DropOldTask = dtlTasks[intIndexTo - 1];
            
          if (intIndexFrom < intIndexTo)
          {
            // Moving forward shifts the tasks in between up one place. Example: 2 to 4 moves
            // entries 3 and 4 to indexes 1 and 2 with numbers 2 and 3, then the dragged task goes
            // to index 3 as number 4.
            for (int X = intIndexFrom + 1; X <= intIndexTo; X++)
            {
              dtlTasks[X - 2] = dtlTasks[X - 1];
              dtlTasks[X - 2].OrderNo = X - 1;
            }

            TempTask.OrderNo = intIndexTo;

            dtlTasks[intIndexTo - 1] = HelperLayer.CloneTask(TempTask);
          }
          else
          {
            // Moving back shifts the tasks in between down one place. Example: 4 to 2 moves
            // entries 3 and 2 to indexes 3 and 2 with numbers 4 and 3, then the dragged task goes
            // to index 1 as number 2.
            for (int X = intIndexFrom; X > intIndexTo; X--)
            {
              dtlTasks[X - 1] = dtlTasks[X - 2];
              dtlTasks[X - 1].OrderNo = X;
            }

            TempTask.OrderNo = intIndexTo;

            dtlTasks[intIndexTo - 1] = HelperLayer.CloneTask(TempTask);
          }

          BusinessLayer Business = new BusinessLayer();

          WriteFormData(Business.CalculateTaskTimes(ReadFormData()));
        }

        if (Version == 2)
        {
          if (this.gorevKontrol.GorevinYeriniDegistir(ConvertRowToTask(TasksList.Rows[rowIndexFromMouseDown]).OrderNo, ConvertRowToTask(TasksList.Rows[rowIndexOfItemUnderMouseToDrop]).OrderNo))
          {
            this.TabloyuOlustur();
          }
        }
      }
    }

    /// <summary>
    /// Writes the stored Ayarlar into the controls with the timer paused. A checkbox whose stored
    /// value differs from its starting state raises its handler here, which saves Ayarlar, and for
    /// tYenidenZamanHesaplarkenSimdidenBasla also runs buReset_Click; a language radio change runs
    /// LanguageChanged.
    /// </summary>
    private void EkranDegerleriniGuncelle()
    {
      tPauseTimer = true;

      this.bStartHour.Value = this.Ayarlar.MesaiBaslangic.Hour;
      this.bStartMinute.Value = this.Ayarlar.MesaiBaslangic.Minute;

      this.bEndHour.Value = this.Ayarlar.MesaiBitis.Hour;
      this.bEndMinute.Value = this.Ayarlar.MesaiBitis.Minute;

      this.bLunchStartHour.Value = this.Ayarlar.TatilBaslangic.Hour;
      this.bLunchStartMinute.Value = this.Ayarlar.TatilBaslangic.Minute;

      this.bLunchEndHour.Value = this.Ayarlar.TatilBitis.Hour;
      this.bLunchEndMinute.Value = this.Ayarlar.TatilBitis.Minute;

      this.tKeepTasks.Checked = this.Ayarlar.GorevleriSakla;
      this.tOtomatikSil.Checked = this.Ayarlar.BitenleriSil;
      this.tYenidenZamanHesaplarkenSimdidenBasla.Checked = this.Ayarlar.BaslangicOlarakSuAniKullan;

      this.lEnglish.Checked = (this.Ayarlar.ArayuzDil == Ayarlar.Dil.English);
      this.lTurkce.Checked = (this.Ayarlar.ArayuzDil == Ayarlar.Dil.Turkce);

      this.iOrderNo.Maximum = this.Gorevler.Count + 1;
      this.iOrderNo.Value = this.iOrderNo.Maximum;

      this.iTotalTimeInMinutes.Text = this.gorevKontrol.KalanSure().ToString("#0.00");

      this.iDuration.Value = 0;
      this.iDuration.Maximum = gorevKontrol.KalanSabitSure(this.Gorevler);
      // The duration picker is disabled when no fixed time is left to hand out.
      this.iDuration.Enabled = (this.iDuration.Maximum > 0);

      buSwitchSound.ImageIndex = (this.Ayarlar.AlarmCal ? 0 : 1);

      tPauseTimer = false;
    }

    /// <summary>
    /// The grid is rebound to a fresh data source, so per-row styles and read-only flags are lost;
    /// the row colours are applied again here, the read-only flags after each call.
    /// </summary>
    private void TabloyuOlustur()
    {
      // Marks the rebind in progress for the duration of the call.
      this.tTabloOlusturuluyor = true;

      // The grid columns bind to the data source by their DataPropertyName values, so the source
      // must expose those names for the fixed column indexes to hold.
      this.TasksList.DataSource = this.gorevKontrol.GorevTablosuVeriKaynaginiAl(this.Gorevler);
      // Mono raises no RowsAdded for bound rows, so the row colours are applied here as well.
      this.TasksList_RowsAdded(this.TasksList, null);

      this.tTabloOlusturuluyor = false;
    }

    /// <summary>
    /// Resets the tasks through gorevKontrol and rebinds. The lunch notice flags are cleared only
    /// when now is before lunch start, so a reset during or after lunch does not announce it again.
    /// </summary>
    private void GorevleriSifirla()
    {
      this.gorevKontrol.GorevleriSifirla();
      this.Gorevler = this.gorevKontrol.Gorevler;

      TabloyuOlustur();

      if (tOgleTatiliBildirildi && Ayarlar.TatilBaslangic.TotalMinutes > new Time().Now().TotalMinutes)
      {
        tOgleTatiliBildirildi = false;
        tOgleTatiliBitti = false;
      }
    }

    /// <summary>
    /// Pushes grid edits into gorevKontrol and asks the next tick to rebuild the grid. Checking
    /// automatic locks the manual cell and stores duration 0; unchecking only unlocks it. Name and
    /// duration edits store both, with "." replaced by "," before parsing, e.g. "12.5" becomes
    /// "12,5"; only duration edits reschedule.
    /// </summary>
    private void TasksList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex > -1)
      {
        if (e.ColumnIndex == iOtomatikSureKolonNo)
        {
          if (HelperLayer.ToBoolean(this.TasksList.Rows[e.RowIndex].Cells[iOtomatikSureKolonNo].Value))
          {
            this.TasksList.Rows[e.RowIndex].Cells[iSureKolonNo].ReadOnly = true;
            this.gorevKontrol.Guncelle(HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value), this.TasksList.Rows[e.RowIndex].Cells[iAdKolonNo].Value.ToString(), 0);
            this.gorevKontrol.SaatleriAyarla(false);

            Gorevler = this.gorevKontrol.Gorevler;

            tHucreGuncellendi = true;
          }
          else
          {
            this.TasksList.Rows[e.RowIndex].Cells[iSureKolonNo].ReadOnly = false;
          }
        }

        if (e.ColumnIndex == iSureKolonNo | e.ColumnIndex == iAdKolonNo)
        {
          this.gorevKontrol.Guncelle(HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value), this.TasksList.Rows[e.RowIndex].Cells[iAdKolonNo].Value.ToString(), HelperLayer.ToDecimal(this.TasksList.Rows[e.RowIndex].Cells[iSureKolonNo].Value.ToString().Replace(".", ",")));

          if (e.ColumnIndex == iSureKolonNo)
          {
            this.gorevKontrol.SaatleriAyarla(false);
          }

          Gorevler = this.gorevKontrol.Gorevler;
          tHucreGuncellendi = true;
        }

        // An order edit moves the task from iSonGorevNo to the new number only when the new number
        // differs and lies between 1 and the task count.
        if (e.ColumnIndex == iSiraKolonNo && (this.iSonGorevNo != HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value)) && HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value) > 0 && HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value) <= this.Gorevler.Count)
        {
          this.gorevKontrol.GorevinYeriniDegistir(this.iSonGorevNo, HelperLayer.ToInteger(this.TasksList.Rows[e.RowIndex].Cells[iSiraKolonNo].Value));
          Gorevler = this.gorevKontrol.Gorevler;
          tHucreGuncellendi = true;
        }
      }
    }

    /// <summary>
    /// Commits a checkbox click right away, so CellValueChanged fires on the click instead of when
    /// the cell loses focus.
    /// </summary>
    private void TasksList_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      this.TasksList.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    /// <summary>
    /// Announces the first task in Gorevler order whose number is above SiraNo and that is not
    /// finished; with none, nothing is shown.
    /// </summary>
    private void BaslayanGoreviBildir(int SiraNo)
    {
      foreach (IGorev Gorev in this.Gorevler)
      {
        if (Gorev.SiraNo > SiraNo && !Gorev.Bitti)
        {
          niTrayIcon.BalloonTipText = Gorev.Ad + (lEnglish.Checked ? " is started" : " başladı");
          niTrayIcon.ShowBalloonTip(2000);
          break;
        }
      }
    }

    /// <summary>
    /// Makes a grid row flash white and red 15 times at 50 ms steps. The steps are timed off the
    /// UI thread; each colour is set, and painted, on it, where a row that has gone away is
    /// skipped. Any exception, such as the grid being closed, ends the blinking quietly.
    /// </summary>
    private class BlinkRow
    {
      private System.Windows.Forms.DataGridView dgvTasksList;
      private int iRowIndex = -1;

      public BlinkRow(int RowIndex, System.Windows.Forms.DataGridView TasksList)
      {
        this.iRowIndex = RowIndex;
        this.dgvTasksList = TasksList;
      }

      public void Blink()
      {
        Action<Color> boya = delegate (Color Renk)
        {
          if (this.dgvTasksList.Rows.Count > this.iRowIndex)
          {
            this.dgvTasksList.Rows[this.iRowIndex].DefaultCellStyle.BackColor = Renk;
            this.dgvTasksList.InvalidateRow(this.iRowIndex);
          }
        };

        try
        {
          for (byte i = 0; i < 15; i++)
          {
            // BeginInvoke only queues the colour change and returns, so the sleeps set the pace;
            // 15 rounds of white then red take about 1.5 s and end on red.
            this.dgvTasksList.BeginInvoke(boya, Color.White);

            Thread.Sleep(50);

            this.dgvTasksList.BeginInvoke(boya, Color.Red);

            Thread.Sleep(50);
          }
        }
        catch (Exception)
        {

        }
      }
    }

    /// <summary>
    /// This handler and iDuration_ValueChanged keep each other in step: checking the box sets the
    /// duration to 0, a non-zero duration unchecks it. Setting 0 when it is already 0 raises no
    /// event, so they do not loop.
    /// </summary>
    private void cbAutomaticDuration_CheckedChanged(object sender, EventArgs e)
    {
      if (this.cbAutomaticDuration.Checked)
      {
        this.iDuration.Value = 0;
      }
    }

    private void iDuration_ValueChanged(object sender, EventArgs e)
    {
      this.cbAutomaticDuration.Checked = (this.iDuration.Value == 0);
    }

    /// <summary>
    /// The changed start rule is saved and the tasks are reset at once through buReset_Click.
    /// </summary>
    private void tYenidenZamanHesaplarkenSimdidenBasla_CheckedChanged(object sender, EventArgs e)
    {
      this.Ayarlar.BaslangicOlarakSuAniKullan = this.tYenidenZamanHesaplarkenSimdidenBasla.Checked;

      ayarlarKontrol.Kaydet(this.Ayarlar);

      buReset_Click(sender, e);
    }
  }
}
