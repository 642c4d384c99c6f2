namespace SimpleDailyTaskTimer
{
  partial class DailyTasks
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyTasks));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      this.lbWHStart = new System.Windows.Forms.Label();
      this.bStartHour = new System.Windows.Forms.NumericUpDown();
      this.bStartMinute = new System.Windows.Forms.NumericUpDown();
      this.bLunchStartMinute = new System.Windows.Forms.NumericUpDown();
      this.bLunchStartHour = new System.Windows.Forms.NumericUpDown();
      this.lbLBStart = new System.Windows.Forms.Label();
      this.lbOrderNo = new System.Windows.Forms.Label();
      this.iOrderNo = new System.Windows.Forms.NumericUpDown();
      this.bEndMinute = new System.Windows.Forms.NumericUpDown();
      this.bEndHour = new System.Windows.Forms.NumericUpDown();
      this.lbWHEnd = new System.Windows.Forms.Label();
      this.bLunchEndMinute = new System.Windows.Forms.NumericUpDown();
      this.bLunchEndHour = new System.Windows.Forms.NumericUpDown();
      this.lbLBEnd = new System.Windows.Forms.Label();
      this.lbTask = new System.Windows.Forms.Label();
      this.sTask = new System.Windows.Forms.TextBox();
      this.tKeepTasks = new System.Windows.Forms.CheckBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panelSettings = new System.Windows.Forms.Panel();
      this.cbAutomaticDuration = new System.Windows.Forms.CheckBox();
      this.lbDurationMinutes = new System.Windows.Forms.Label();
      this.iDuration = new System.Windows.Forms.NumericUpDown();
      this.lbDuration = new System.Windows.Forms.Label();
      this.buSwitchSound = new System.Windows.Forms.Button();
      this.ilSound = new System.Windows.Forms.ImageList(this.components);
      this.buFinish = new System.Windows.Forms.Button();
      this.buContinue = new System.Windows.Forms.Button();
      this.lbTaskActions = new System.Windows.Forms.Label();
      this.lbSettings = new System.Windows.Forms.Label();
      this.buRemove = new System.Windows.Forms.Button();
      this.buAdd = new System.Windows.Forms.Button();
      this.panelTaskList = new System.Windows.Forms.Panel();
      this.TasksList = new System.Windows.Forms.DataGridView();
      this.colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colTask = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colTaskStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.AlarmTriggered = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.StartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.EndTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.LunchBreak = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.AutomaticDuration = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panelTimeInfo = new System.Windows.Forms.Panel();
      this.tYenidenZamanHesaplarkenSimdidenBasla = new System.Windows.Forms.CheckBox();
      this.buReset = new System.Windows.Forms.Button();
      this.lbTotalTime = new System.Windows.Forms.Label();
      this.lbMinutes = new System.Windows.Forms.Label();
      this.iTotalTimeInMinutes = new System.Windows.Forms.Label();
      this.panelLowerSettings = new System.Windows.Forms.Panel();
      this.tOtomatikSil = new System.Windows.Forms.CheckBox();
      this.lbLanguage = new System.Windows.Forms.Label();
      this.lEnglish = new System.Windows.Forms.RadioButton();
      this.lTurkce = new System.Windows.Forms.RadioButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lbVersion = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.LanvolixLink = new System.Windows.Forms.LinkLabel();
      this.niTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
      this.tiControl = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.bStartHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bStartMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchStartMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchStartHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.iOrderNo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bEndMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bEndHour)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchEndMinute)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchEndHour)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.iDuration)).BeginInit();
      this.panelTaskList.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.TasksList)).BeginInit();
      this.panelTimeInfo.SuspendLayout();
      this.panelLowerSettings.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // lbWHStart
      // 
      this.lbWHStart.AutoSize = true;
      this.lbWHStart.Location = new System.Drawing.Point(3, 0);
      this.lbWHStart.Name = "lbWHStart";
      this.lbWHStart.Size = new System.Drawing.Size(193, 20);
      this.lbWHStart.TabIndex = 0;
      this.lbWHStart.Text = "Working Hours Start:";
      // 
      // bStartHour
      // 
      this.bStartHour.BackColor = System.Drawing.Color.White;
      this.bStartHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bStartHour.Location = new System.Drawing.Point(238, 0);
      this.bStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.bStartHour.Name = "bStartHour";
      this.bStartHour.Size = new System.Drawing.Size(48, 28);
      this.bStartHour.TabIndex = 2;
      this.bStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bStartHour.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // bStartMinute
      // 
      this.bStartMinute.BackColor = System.Drawing.Color.White;
      this.bStartMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bStartMinute.Location = new System.Drawing.Point(286, 0);
      this.bStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.bStartMinute.Name = "bStartMinute";
      this.bStartMinute.Size = new System.Drawing.Size(48, 28);
      this.bStartMinute.TabIndex = 4;
      this.bStartMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bStartMinute.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // bLunchStartMinute
      // 
      this.bLunchStartMinute.BackColor = System.Drawing.Color.White;
      this.bLunchStartMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bLunchStartMinute.Location = new System.Drawing.Point(286, 68);
      this.bLunchStartMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.bLunchStartMinute.Name = "bLunchStartMinute";
      this.bLunchStartMinute.Size = new System.Drawing.Size(48, 28);
      this.bLunchStartMinute.TabIndex = 12;
      this.bLunchStartMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bLunchStartMinute.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // bLunchStartHour
      // 
      this.bLunchStartHour.BackColor = System.Drawing.Color.White;
      this.bLunchStartHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bLunchStartHour.Location = new System.Drawing.Point(238, 68);
      this.bLunchStartHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.bLunchStartHour.Name = "bLunchStartHour";
      this.bLunchStartHour.Size = new System.Drawing.Size(48, 28);
      this.bLunchStartHour.TabIndex = 10;
      this.bLunchStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bLunchStartHour.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // lbLBStart
      // 
      this.lbLBStart.AutoSize = true;
      this.lbLBStart.Location = new System.Drawing.Point(4, 70);
      this.lbLBStart.Name = "lbLBStart";
      this.lbLBStart.Size = new System.Drawing.Size(172, 20);
      this.lbLBStart.TabIndex = 3;
      this.lbLBStart.Text = "Lunch Break Start:";
      // 
      // lbOrderNo
      // 
      this.lbOrderNo.AutoSize = true;
      this.lbOrderNo.Location = new System.Drawing.Point(3, 176);
      this.lbOrderNo.Name = "lbOrderNo";
      this.lbOrderNo.Size = new System.Drawing.Size(94, 20);
      this.lbOrderNo.TabIndex = 7;
      this.lbOrderNo.Text = "Order No:";
      // 
      // iOrderNo
      // 
      this.iOrderNo.BackColor = System.Drawing.Color.White;
      this.iOrderNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.iOrderNo.Location = new System.Drawing.Point(103, 174);
      this.iOrderNo.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.iOrderNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.iOrderNo.Name = "iOrderNo";
      this.iOrderNo.ReadOnly = true;
      this.iOrderNo.Size = new System.Drawing.Size(48, 28);
      this.iOrderNo.TabIndex = 20;
      this.iOrderNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.iOrderNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.iOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sTask_KeyPress);
      // 
      // bEndMinute
      // 
      this.bEndMinute.BackColor = System.Drawing.Color.White;
      this.bEndMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bEndMinute.Location = new System.Drawing.Point(286, 34);
      this.bEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.bEndMinute.Name = "bEndMinute";
      this.bEndMinute.Size = new System.Drawing.Size(48, 28);
      this.bEndMinute.TabIndex = 8;
      this.bEndMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bEndMinute.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // bEndHour
      // 
      this.bEndHour.BackColor = System.Drawing.Color.White;
      this.bEndHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bEndHour.Location = new System.Drawing.Point(238, 34);
      this.bEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.bEndHour.Name = "bEndHour";
      this.bEndHour.Size = new System.Drawing.Size(48, 28);
      this.bEndHour.TabIndex = 6;
      this.bEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bEndHour.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // lbWHEnd
      // 
      this.lbWHEnd.AutoSize = true;
      this.lbWHEnd.Location = new System.Drawing.Point(4, 36);
      this.lbWHEnd.Name = "lbWHEnd";
      this.lbWHEnd.Size = new System.Drawing.Size(183, 20);
      this.lbWHEnd.TabIndex = 9;
      this.lbWHEnd.Text = "Working Hours End:";
      // 
      // bLunchEndMinute
      // 
      this.bLunchEndMinute.BackColor = System.Drawing.Color.White;
      this.bLunchEndMinute.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bLunchEndMinute.Location = new System.Drawing.Point(286, 103);
      this.bLunchEndMinute.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
      this.bLunchEndMinute.Name = "bLunchEndMinute";
      this.bLunchEndMinute.Size = new System.Drawing.Size(48, 28);
      this.bLunchEndMinute.TabIndex = 16;
      this.bLunchEndMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bLunchEndMinute.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // bLunchEndHour
      // 
      this.bLunchEndHour.BackColor = System.Drawing.Color.White;
      this.bLunchEndHour.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.bLunchEndHour.Location = new System.Drawing.Point(238, 103);
      this.bLunchEndHour.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.bLunchEndHour.Name = "bLunchEndHour";
      this.bLunchEndHour.Size = new System.Drawing.Size(48, 28);
      this.bLunchEndHour.TabIndex = 14;
      this.bLunchEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.bLunchEndHour.ValueChanged += new System.EventHandler(this.TimesChanged);
      // 
      // lbLBEnd
      // 
      this.lbLBEnd.AutoSize = true;
      this.lbLBEnd.Location = new System.Drawing.Point(4, 105);
      this.lbLBEnd.Name = "lbLBEnd";
      this.lbLBEnd.Size = new System.Drawing.Size(162, 20);
      this.lbLBEnd.TabIndex = 12;
      this.lbLBEnd.Text = "Lunch Break End:";
      // 
      // lbTask
      // 
      this.lbTask.AutoSize = true;
      this.lbTask.Location = new System.Drawing.Point(3, 212);
      this.lbTask.Name = "lbTask";
      this.lbTask.Size = new System.Drawing.Size(56, 20);
      this.lbTask.TabIndex = 15;
      this.lbTask.Text = "Task:";
      // 
      // sTask
      // 
      this.sTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.sTask.Location = new System.Drawing.Point(103, 208);
      this.sTask.Name = "sTask";
      this.sTask.Size = new System.Drawing.Size(230, 28);
      this.sTask.TabIndex = 22;
      this.sTask.TextChanged += new System.EventHandler(this.sTask_TextChanged);
      this.sTask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sTask_KeyPress);
      // 
      // tKeepTasks
      // 
      this.tKeepTasks.AutoSize = true;
      this.tKeepTasks.Checked = true;
      this.tKeepTasks.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tKeepTasks.Location = new System.Drawing.Point(8, 26);
      this.tKeepTasks.Name = "tKeepTasks";
      this.tKeepTasks.Size = new System.Drawing.Size(237, 24);
      this.tKeepTasks.TabIndex = 54;
      this.tKeepTasks.Text = "Keep tasks when closed";
      this.tKeepTasks.UseVisualStyleBackColor = true;
      this.tKeepTasks.CheckedChanged += new System.EventHandler(this.tKeepTasks_CheckedChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.panelSettings, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.panelTaskList, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.panelTimeInfo, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.panelLowerSettings, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 3;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(991, 488);
      this.tableLayoutPanel1.TabIndex = 20;
      // 
      // panelSettings
      // 
      this.panelSettings.AutoSize = true;
      this.panelSettings.Controls.Add(this.cbAutomaticDuration);
      this.panelSettings.Controls.Add(this.lbDurationMinutes);
      this.panelSettings.Controls.Add(this.iDuration);
      this.panelSettings.Controls.Add(this.lbDuration);
      this.panelSettings.Controls.Add(this.buSwitchSound);
      this.panelSettings.Controls.Add(this.buFinish);
      this.panelSettings.Controls.Add(this.buContinue);
      this.panelSettings.Controls.Add(this.lbTaskActions);
      this.panelSettings.Controls.Add(this.lbSettings);
      this.panelSettings.Controls.Add(this.lbWHStart);
      this.panelSettings.Controls.Add(this.bStartHour);
      this.panelSettings.Controls.Add(this.buRemove);
      this.panelSettings.Controls.Add(this.bStartMinute);
      this.panelSettings.Controls.Add(this.buAdd);
      this.panelSettings.Controls.Add(this.lbLBStart);
      this.panelSettings.Controls.Add(this.sTask);
      this.panelSettings.Controls.Add(this.bLunchStartHour);
      this.panelSettings.Controls.Add(this.lbTask);
      this.panelSettings.Controls.Add(this.bLunchStartMinute);
      this.panelSettings.Controls.Add(this.bLunchEndMinute);
      this.panelSettings.Controls.Add(this.lbOrderNo);
      this.panelSettings.Controls.Add(this.bLunchEndHour);
      this.panelSettings.Controls.Add(this.iOrderNo);
      this.panelSettings.Controls.Add(this.lbLBEnd);
      this.panelSettings.Controls.Add(this.lbWHEnd);
      this.panelSettings.Controls.Add(this.bEndMinute);
      this.panelSettings.Controls.Add(this.bEndHour);
      this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSettings.Location = new System.Drawing.Point(3, 3);
      this.panelSettings.Name = "panelSettings";
      this.panelSettings.Size = new System.Drawing.Size(366, 365);
      this.panelSettings.TabIndex = 0;
      this.panelSettings.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DailyTasks_MouseMove);
      // 
      // cbAutomaticDuration
      // 
      this.cbAutomaticDuration.AutoSize = true;
      this.cbAutomaticDuration.Checked = true;
      this.cbAutomaticDuration.CheckState = System.Windows.Forms.CheckState.Checked;
      this.cbAutomaticDuration.Location = new System.Drawing.Point(244, 246);
      this.cbAutomaticDuration.Name = "cbAutomaticDuration";
      this.cbAutomaticDuration.Size = new System.Drawing.Size(119, 24);
      this.cbAutomaticDuration.TabIndex = 26;
      this.cbAutomaticDuration.Text = "Automatic";
      this.cbAutomaticDuration.UseVisualStyleBackColor = true;
      this.cbAutomaticDuration.CheckedChanged += new System.EventHandler(this.cbAutomaticDuration_CheckedChanged);
      // 
      // lbDurationMinutes
      // 
      this.lbDurationMinutes.AutoSize = true;
      this.lbDurationMinutes.Location = new System.Drawing.Point(171, 246);
      this.lbDurationMinutes.Name = "lbDurationMinutes";
      this.lbDurationMinutes.Size = new System.Drawing.Size(67, 20);
      this.lbDurationMinutes.TabIndex = 27;
      this.lbDurationMinutes.Text = "min(s)";
      this.lbDurationMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // iDuration
      // 
      this.iDuration.BackColor = System.Drawing.Color.White;
      this.iDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.iDuration.Location = new System.Drawing.Point(103, 242);
      this.iDuration.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
      this.iDuration.Name = "iDuration";
      this.iDuration.Size = new System.Drawing.Size(62, 28);
      this.iDuration.TabIndex = 24;
      this.iDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.iDuration.ValueChanged += new System.EventHandler(this.iDuration_ValueChanged);
      this.iDuration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sTask_KeyPress);
      // 
      // lbDuration
      // 
      this.lbDuration.AutoSize = true;
      this.lbDuration.Location = new System.Drawing.Point(3, 246);
      this.lbDuration.Name = "lbDuration";
      this.lbDuration.Size = new System.Drawing.Size(91, 20);
      this.lbDuration.TabIndex = 25;
      this.lbDuration.Text = "Duration:";
      // 
      // buSwitchSound
      // 
      this.buSwitchSound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buSwitchSound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buSwitchSound.ImageKey = "sound-icon.png";
      this.buSwitchSound.ImageList = this.ilSound;
      this.buSwitchSound.Location = new System.Drawing.Point(272, 279);
      this.buSwitchSound.Name = "buSwitchSound";
      this.buSwitchSound.Size = new System.Drawing.Size(61, 44);
      this.buSwitchSound.TabIndex = 38;
      this.buSwitchSound.UseVisualStyleBackColor = false;
      this.buSwitchSound.Click += new System.EventHandler(this.buSwitchSound_Click);
      // 
      // ilSound
      // 
      this.ilSound.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilSound.ImageStream")));
      this.ilSound.TransparentColor = System.Drawing.Color.Transparent;
      this.ilSound.Images.SetKeyName(0, "sound-icon.png");
      this.ilSound.Images.SetKeyName(1, "sound-off-icon.png");
      // 
      // buFinish
      // 
      this.buFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buFinish.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buFinish.Enabled = false;
      this.buFinish.Image = global::SimpleDailyTaskTimer.Properties.Resources.UNDO_24;
      this.buFinish.Location = new System.Drawing.Point(205, 279);
      this.buFinish.Name = "buFinish";
      this.buFinish.Size = new System.Drawing.Size(61, 44);
      this.buFinish.TabIndex = 36;
      this.buFinish.UseVisualStyleBackColor = false;
      this.buFinish.Click += new System.EventHandler(this.buFinish_Click);
      // 
      // buContinue
      // 
      this.buContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buContinue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buContinue.Enabled = false;
      this.buContinue.Image = global::SimpleDailyTaskTimer.Properties.Resources.REDO_24;
      this.buContinue.Location = new System.Drawing.Point(138, 279);
      this.buContinue.Name = "buContinue";
      this.buContinue.Size = new System.Drawing.Size(61, 44);
      this.buContinue.TabIndex = 34;
      this.buContinue.UseVisualStyleBackColor = false;
      this.buContinue.Click += new System.EventHandler(this.buContinue_Click);
      // 
      // lbTaskActions
      // 
      this.lbTaskActions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbTaskActions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.lbTaskActions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbTaskActions.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lbTaskActions.Location = new System.Drawing.Point(4, 141);
      this.lbTaskActions.Name = "lbTaskActions";
      this.lbTaskActions.Size = new System.Drawing.Size(355, 30);
      this.lbTaskActions.TabIndex = 23;
      this.lbTaskActions.Text = "Task";
      this.lbTaskActions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbSettings
      // 
      this.lbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lbSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.lbSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lbSettings.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lbSettings.Location = new System.Drawing.Point(4, 335);
      this.lbSettings.Name = "lbSettings";
      this.lbSettings.Size = new System.Drawing.Size(355, 30);
      this.lbSettings.TabIndex = 21;
      this.lbSettings.Text = "Settings";
      this.lbSettings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // buRemove
      // 
      this.buRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buRemove.Enabled = false;
      this.buRemove.Image = global::SimpleDailyTaskTimer.Properties.Resources.delete_24;
      this.buRemove.Location = new System.Drawing.Point(71, 279);
      this.buRemove.Name = "buRemove";
      this.buRemove.Size = new System.Drawing.Size(61, 44);
      this.buRemove.TabIndex = 32;
      this.buRemove.UseVisualStyleBackColor = false;
      this.buRemove.Click += new System.EventHandler(this.buRemove_Click);
      // 
      // buAdd
      // 
      this.buAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buAdd.Enabled = false;
      this.buAdd.Image = global::SimpleDailyTaskTimer.Properties.Resources.ADD_24;
      this.buAdd.Location = new System.Drawing.Point(4, 279);
      this.buAdd.Name = "buAdd";
      this.buAdd.Size = new System.Drawing.Size(61, 44);
      this.buAdd.TabIndex = 30;
      this.buAdd.UseVisualStyleBackColor = false;
      this.buAdd.Click += new System.EventHandler(this.buAdd_Click);
      // 
      // panelTaskList
      // 
      this.panelTaskList.Controls.Add(this.TasksList);
      this.panelTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelTaskList.Location = new System.Drawing.Point(375, 3);
      this.panelTaskList.Name = "panelTaskList";
      this.panelTaskList.Size = new System.Drawing.Size(618, 365);
      this.panelTaskList.TabIndex = 10;
      // 
      // TasksList
      // 
      this.TasksList.AllowDrop = true;
      this.TasksList.AllowUserToAddRows = false;
      this.TasksList.AllowUserToDeleteRows = false;
      this.TasksList.AllowUserToResizeRows = false;
      this.TasksList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
      this.TasksList.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
      this.TasksList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.TasksList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrder,
            this.colTask,
            this.colTaskStart,
            this.colEnd,
            this.AlarmTriggered,
            this.StartTime,
            this.EndTime,
            this.LunchBreak,
            this.AutomaticDuration,
            this.Duration});
      this.TasksList.Dock = System.Windows.Forms.DockStyle.Fill;
      this.TasksList.Location = new System.Drawing.Point(0, 0);
      this.TasksList.MultiSelect = false;
      this.TasksList.Name = "TasksList";
      this.TasksList.RowTemplate.Height = 24;
      this.TasksList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.TasksList.Size = new System.Drawing.Size(618, 365);
      this.TasksList.TabIndex = 70;
      this.TasksList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.TasksList_CellContentClick);
      this.TasksList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.TasksList_CellEndEdit);
      this.TasksList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.TasksList_CellValueChanged);
      this.TasksList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.WhenATaskIsSelected);
      this.TasksList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.TasksList_RowsAdded);
      this.TasksList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TasksList_DragDrop);
      this.TasksList.DragOver += new System.Windows.Forms.DragEventHandler(this.TasksList_DragOver);
      this.TasksList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TasksList_MouseDown);
      this.TasksList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TasksList_MouseMove);
      // 
      // colOrder
      // 
      this.colOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.colOrder.DataPropertyName = "iOrderNo";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.colOrder.DefaultCellStyle = dataGridViewCellStyle1;
      this.colOrder.HeaderText = "Order No";
      this.colOrder.Name = "colOrder";
      this.colOrder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colOrder.Width = 83;
      // 
      // colTask
      // 
      this.colTask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.colTask.DataPropertyName = "sTask";
      this.colTask.HeaderText = "Task";
      this.colTask.Name = "colTask";
      this.colTask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colTask.Width = 54;
      // 
      // colTaskStart
      // 
      this.colTaskStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.colTaskStart.DataPropertyName = "sStart";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.colTaskStart.DefaultCellStyle = dataGridViewCellStyle2;
      this.colTaskStart.HeaderText = "Start";
      this.colTaskStart.Name = "colTaskStart";
      this.colTaskStart.ReadOnly = true;
      this.colTaskStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colTaskStart.Width = 58;
      // 
      // colEnd
      // 
      this.colEnd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.colEnd.DataPropertyName = "sEnd";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.colEnd.DefaultCellStyle = dataGridViewCellStyle3;
      this.colEnd.HeaderText = "End";
      this.colEnd.Name = "colEnd";
      this.colEnd.ReadOnly = true;
      this.colEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.colEnd.Width = 48;
      // 
      // AlarmTriggered
      // 
      this.AlarmTriggered.DataPropertyName = "tAlarmTriggered";
      this.AlarmTriggered.HeaderText = "Alarm Triggered";
      this.AlarmTriggered.Name = "AlarmTriggered";
      this.AlarmTriggered.Visible = false;
      this.AlarmTriggered.Width = 154;
      // 
      // StartTime
      // 
      this.StartTime.DataPropertyName = "dStartTime";
      this.StartTime.HeaderText = "Start Time";
      this.StartTime.Name = "StartTime";
      this.StartTime.Visible = false;
      this.StartTime.Width = 125;
      // 
      // EndTime
      // 
      this.EndTime.DataPropertyName = "dEndTime";
      this.EndTime.HeaderText = "End Time";
      this.EndTime.Name = "EndTime";
      this.EndTime.Visible = false;
      this.EndTime.Width = 115;
      // 
      // LunchBreak
      // 
      this.LunchBreak.DataPropertyName = "tLunchBreak";
      this.LunchBreak.HeaderText = "Lunch Break";
      this.LunchBreak.Name = "LunchBreak";
      this.LunchBreak.Visible = false;
      this.LunchBreak.Width = 121;
      // 
      // AutomaticDuration
      // 
      this.AutomaticDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.AutomaticDuration.DataPropertyName = "tAutomaticDuration";
      this.AutomaticDuration.HeaderText = "Automatic Duration (min(s))";
      this.AutomaticDuration.Name = "AutomaticDuration";
      // 
      // Duration
      // 
      this.Duration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
      this.Duration.DataPropertyName = "iDuration";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      this.Duration.DefaultCellStyle = dataGridViewCellStyle4;
      this.Duration.HeaderText = "Manual Duration (min(s))";
      this.Duration.Name = "Duration";
      this.Duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Duration.Width = 92;
      // 
      // panelTimeInfo
      // 
      this.panelTimeInfo.AutoSize = true;
      this.panelTimeInfo.Controls.Add(this.tYenidenZamanHesaplarkenSimdidenBasla);
      this.panelTimeInfo.Controls.Add(this.buReset);
      this.panelTimeInfo.Controls.Add(this.lbTotalTime);
      this.panelTimeInfo.Controls.Add(this.lbMinutes);
      this.panelTimeInfo.Controls.Add(this.iTotalTimeInMinutes);
      this.panelTimeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelTimeInfo.Location = new System.Drawing.Point(375, 374);
      this.panelTimeInfo.Name = "panelTimeInfo";
      this.panelTimeInfo.Size = new System.Drawing.Size(618, 80);
      this.panelTimeInfo.TabIndex = 61;
      // 
      // tYenidenZamanHesaplarkenSimdidenBasla
      // 
      this.tYenidenZamanHesaplarkenSimdidenBasla.AutoSize = true;
      this.tYenidenZamanHesaplarkenSimdidenBasla.Checked = true;
      this.tYenidenZamanHesaplarkenSimdidenBasla.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tYenidenZamanHesaplarkenSimdidenBasla.Location = new System.Drawing.Point(7, 26);
      this.tYenidenZamanHesaplarkenSimdidenBasla.Name = "tYenidenZamanHesaplarkenSimdidenBasla";
      this.tYenidenZamanHesaplarkenSimdidenBasla.Size = new System.Drawing.Size(414, 24);
      this.tYenidenZamanHesaplarkenSimdidenBasla.TabIndex = 60;
      this.tYenidenZamanHesaplarkenSimdidenBasla.Text = "Use current time as start when rescheduling";
      this.tYenidenZamanHesaplarkenSimdidenBasla.UseVisualStyleBackColor = true;
      this.tYenidenZamanHesaplarkenSimdidenBasla.CheckedChanged += new System.EventHandler(this.tYenidenZamanHesaplarkenSimdidenBasla_CheckedChanged);
      // 
      // buReset
      // 
      this.buReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
      this.buReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.buReset.Image = global::SimpleDailyTaskTimer.Properties.Resources.redo_32;
      this.buReset.Location = new System.Drawing.Point(547, 3);
      this.buReset.Name = "buReset";
      this.buReset.Size = new System.Drawing.Size(61, 44);
      this.buReset.TabIndex = 62;
      this.buReset.UseVisualStyleBackColor = false;
      this.buReset.Click += new System.EventHandler(this.buReset_Click);
      // 
      // lbTotalTime
      // 
      this.lbTotalTime.AutoSize = true;
      this.lbTotalTime.Location = new System.Drawing.Point(3, 0);
      this.lbTotalTime.Name = "lbTotalTime";
      this.lbTotalTime.Size = new System.Drawing.Size(107, 20);
      this.lbTotalTime.TabIndex = 13;
      this.lbTotalTime.Text = "Total Time:";
      this.lbTotalTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lbMinutes
      // 
      this.lbMinutes.AutoSize = true;
      this.lbMinutes.Location = new System.Drawing.Point(243, 1);
      this.lbMinutes.Name = "lbMinutes";
      this.lbMinutes.Size = new System.Drawing.Size(67, 20);
      this.lbMinutes.TabIndex = 17;
      this.lbMinutes.Text = "min(s)";
      this.lbMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // iTotalTimeInMinutes
      // 
      this.iTotalTimeInMinutes.BackColor = System.Drawing.Color.White;
      this.iTotalTimeInMinutes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.iTotalTimeInMinutes.Location = new System.Drawing.Point(165, 1);
      this.iTotalTimeInMinutes.Name = "iTotalTimeInMinutes";
      this.iTotalTimeInMinutes.Size = new System.Drawing.Size(72, 22);
      this.iTotalTimeInMinutes.TabIndex = 16;
      this.iTotalTimeInMinutes.Text = "0";
      this.iTotalTimeInMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // panelLowerSettings
      // 
      this.panelLowerSettings.AutoSize = true;
      this.panelLowerSettings.Controls.Add(this.tOtomatikSil);
      this.panelLowerSettings.Controls.Add(this.lbLanguage);
      this.panelLowerSettings.Controls.Add(this.tKeepTasks);
      this.panelLowerSettings.Controls.Add(this.lEnglish);
      this.panelLowerSettings.Controls.Add(this.lTurkce);
      this.panelLowerSettings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelLowerSettings.Location = new System.Drawing.Point(3, 374);
      this.panelLowerSettings.Name = "panelLowerSettings";
      this.panelLowerSettings.Size = new System.Drawing.Size(366, 80);
      this.panelLowerSettings.TabIndex = 62;
      // 
      // tOtomatikSil
      // 
      this.tOtomatikSil.AutoSize = true;
      this.tOtomatikSil.Checked = true;
      this.tOtomatikSil.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tOtomatikSil.Location = new System.Drawing.Point(7, 53);
      this.tOtomatikSil.Name = "tOtomatikSil";
      this.tOtomatikSil.Size = new System.Drawing.Size(277, 24);
      this.tOtomatikSil.TabIndex = 56;
      this.tOtomatikSil.Text = "Remove tasks when finished";
      this.tOtomatikSil.UseVisualStyleBackColor = true;
      this.tOtomatikSil.CheckedChanged += new System.EventHandler(this.tOtomatikSil_CheckedChanged);
      // 
      // lbLanguage
      // 
      this.lbLanguage.AutoSize = true;
      this.lbLanguage.Location = new System.Drawing.Point(3, 2);
      this.lbLanguage.Name = "lbLanguage";
      this.lbLanguage.Size = new System.Drawing.Size(143, 20);
      this.lbLanguage.TabIndex = 24;
      this.lbLanguage.Text = "Language / Dil:";
      // 
      // lEnglish
      // 
      this.lEnglish.AutoSize = true;
      this.lEnglish.Location = new System.Drawing.Point(152, 0);
      this.lEnglish.Name = "lEnglish";
      this.lEnglish.Size = new System.Drawing.Size(93, 24);
      this.lEnglish.TabIndex = 50;
      this.lEnglish.TabStop = true;
      this.lEnglish.Text = "English";
      this.lEnglish.UseVisualStyleBackColor = true;
      this.lEnglish.CheckedChanged += new System.EventHandler(this.LanguageChanged);
      // 
      // lTurkce
      // 
      this.lTurkce.AutoSize = true;
      this.lTurkce.Location = new System.Drawing.Point(251, 0);
      this.lTurkce.Name = "lTurkce";
      this.lTurkce.Size = new System.Drawing.Size(87, 24);
      this.lTurkce.TabIndex = 52;
      this.lTurkce.TabStop = true;
      this.lTurkce.Text = "Türkçe";
      this.lTurkce.UseVisualStyleBackColor = true;
      this.lTurkce.CheckedChanged += new System.EventHandler(this.LanguageChanged);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lbVersion);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(3, 460);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(366, 25);
      this.panel1.TabIndex = 63;
      // 
      // lbVersion
      // 
      this.lbVersion.AutoSize = true;
      this.lbVersion.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.lbVersion.Location = new System.Drawing.Point(1, 3);
      this.lbVersion.Name = "lbVersion";
      this.lbVersion.Size = new System.Drawing.Size(33, 17);
      this.lbVersion.TabIndex = 10;
      this.lbVersion.Text = "1.0";
      this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.LanvolixLink);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(375, 460);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(618, 25);
      this.panel2.TabIndex = 64;
      // 
      // LanvolixLink
      // 
      this.LanvolixLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.LanvolixLink.AutoSize = true;
      this.LanvolixLink.Location = new System.Drawing.Point(488, -1);
      this.LanvolixLink.Name = "LanvolixLink";
      this.LanvolixLink.Size = new System.Drawing.Size(130, 20);
      this.LanvolixLink.TabIndex = 80;
      this.LanvolixLink.TabStop = true;
      this.LanvolixLink.Text = "© Lanvolix - 2012";
      this.LanvolixLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.LanvolixLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LanvolixLink_LinkClicked);
      // 
      // niTrayIcon
      // 
      this.niTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("niTrayIcon.Icon")));
      this.niTrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.niTrayIcon_MouseDoubleClick);
      this.niTrayIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.niTrayIcon_MouseMove);
      // 
      // tiControl
      // 
      this.tiControl.Enabled = true;
      this.tiControl.Interval = 1000;
      this.tiControl.Tick += new System.EventHandler(this.tiControl_Tick);
      // 
      // DailyTasks
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 20F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1002, 512);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Verdana", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.Name = "DailyTasks";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = " .: Simple Daily Task Timer :.";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DailyTasks_FormClosing);
      this.Load += new System.EventHandler(this.DailyTasks_Load);
      this.Resize += new System.EventHandler(this.DailyTasks_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.bStartHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bStartMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchStartMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchStartHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.iOrderNo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bEndMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bEndHour)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchEndMinute)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bLunchEndHour)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panelSettings.ResumeLayout(false);
      this.panelSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.iDuration)).EndInit();
      this.panelTaskList.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.TasksList)).EndInit();
      this.panelTimeInfo.ResumeLayout(false);
      this.panelTimeInfo.PerformLayout();
      this.panelLowerSettings.ResumeLayout(false);
      this.panelLowerSettings.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label lbWHStart;
    private System.Windows.Forms.Label lbLBStart;
    private System.Windows.Forms.Label lbOrderNo;
    private System.Windows.Forms.NumericUpDown iOrderNo;
    private System.Windows.Forms.Label lbWHEnd;
    private System.Windows.Forms.Label lbLBEnd;
    private System.Windows.Forms.Label lbTask;
    private System.Windows.Forms.TextBox sTask;
    private System.Windows.Forms.Button buAdd;
    private System.Windows.Forms.Button buRemove;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel panelSettings;
    public System.Windows.Forms.NumericUpDown bStartHour;
    public System.Windows.Forms.NumericUpDown bStartMinute;
    public System.Windows.Forms.NumericUpDown bLunchStartMinute;
    public System.Windows.Forms.NumericUpDown bLunchStartHour;
    public System.Windows.Forms.NumericUpDown bEndMinute;
    public System.Windows.Forms.NumericUpDown bEndHour;
    public System.Windows.Forms.NumericUpDown bLunchEndMinute;
    public System.Windows.Forms.NumericUpDown bLunchEndHour;
    public System.Windows.Forms.CheckBox tKeepTasks;
    private System.Windows.Forms.Label lbSettings;
    public System.Windows.Forms.RadioButton lTurkce;
    public System.Windows.Forms.RadioButton lEnglish;
    private System.Windows.Forms.Label lbTaskActions;
    private System.Windows.Forms.Label lbLanguage;
    private System.Windows.Forms.NotifyIcon niTrayIcon;
    private System.Windows.Forms.Timer tiControl;
    private System.Windows.Forms.Button buContinue;
    private System.Windows.Forms.Panel panelTaskList;
    public System.Windows.Forms.DataGridView TasksList;
    private System.Windows.Forms.Button buFinish;
    private System.Windows.Forms.Button buSwitchSound;
    private System.Windows.Forms.ImageList ilSound;
    private System.Windows.Forms.Panel panelTimeInfo;
    private System.Windows.Forms.Label lbTotalTime;
    private System.Windows.Forms.Label lbMinutes;
    private System.Windows.Forms.Label iTotalTimeInMinutes;
    private System.Windows.Forms.Panel panelLowerSettings;
    private System.Windows.Forms.Label lbDurationMinutes;
    private System.Windows.Forms.NumericUpDown iDuration;
    private System.Windows.Forms.Label lbDuration;
    private System.Windows.Forms.Button buReset;    
    public System.Windows.Forms.CheckBox tYenidenZamanHesaplarkenSimdidenBasla;
    public System.Windows.Forms.CheckBox tOtomatikSil;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbVersion;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.LinkLabel LanvolixLink;
    private System.Windows.Forms.DataGridViewTextBoxColumn colOrder;
    private System.Windows.Forms.DataGridViewTextBoxColumn colTask;
    private System.Windows.Forms.DataGridViewTextBoxColumn colTaskStart;
    private System.Windows.Forms.DataGridViewTextBoxColumn colEnd;
    private System.Windows.Forms.DataGridViewCheckBoxColumn AlarmTriggered;
    private System.Windows.Forms.DataGridViewTextBoxColumn StartTime;
    private System.Windows.Forms.DataGridViewTextBoxColumn EndTime;
    private System.Windows.Forms.DataGridViewCheckBoxColumn LunchBreak;
    private System.Windows.Forms.DataGridViewCheckBoxColumn AutomaticDuration;
    private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
    private System.Windows.Forms.CheckBox cbAutomaticDuration;
  }
}
