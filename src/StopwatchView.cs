/*
 * Stopwatch view with a large total-time label, a tool strip of buttons and a list of recorded
 * times. startTime marks the start of the running segment, lapsed holds the ticks of earlier
 * segments, and stopTime is the last stop. Button handlers move through idle (Start), running
 * (Stop, Lap, Reset) and stopped (Resume, Reset) by switching which buttons are visible. While
 * running, a timer redraws the label; each stop adds a list row, and Save writes the rows to CSV.
 * OnHotKey drives the same handlers from key codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

public sealed class StopwatchView : DocumentViewBase {
	private ThemedToolStrip toolStrip_Main	= null;
	private Label label_Total			= null;
	private ToolStripButton button_Start		= null;
	private ToolStripButton button_Resume		= null;
	private ToolStripButton button_Stop		= null;
	private ToolStripButton button_Lap		= null;
	private ToolStripButton button_Reset		= null;
	private ToolStripButton button_Save	= null;
	private TableLayoutPanel tableLayoutPanel_Main		= null;
	/// <summary>
	/// Ticks from segments that ended before the current startTime; Resume adds each finished
	/// segment to it.
	/// </summary>
	private long lapsed					= 0;
	private DateTime startTime			= DateTime.MinValue;
	/// <summary>
	/// DateTime.MinValue means no stop since the last Start, so Resume has nothing to add.
	/// </summary>
	private DateTime stopTime			= DateTime.MinValue;

	/// <summary>
	/// A System.Windows.Forms timer, so Tick runs on the UI thread and can set the label directly.
	/// </summary>
	private Timer timer					= new Timer();
	private ListView listView_Main		= null;


	public StopwatchView(ClientSession session) : base(session) {
		// InitializeComponent must run first because InitializeComponent2 configures the list view
		// it creates.
		this.InitializeComponent();
		this.InitializeComponent2();

		this.timer.Interval = 43;
		this.timer.Tick += new EventHandler(this.Timer_Tick);
		this.timer.Stop();

		this.toolStrip_Main.GetRenderer().cornerRadius = 1;
		this.toolStrip_Main.GetRenderer().drawBackground	= false;
		this.toolStrip_Main.GetRenderer().drawBorder	= false;

		// The idle state shows only the Start button.
		this.button_Start.Visible		= true;		// start
		this.button_Resume.Visible	= false;	// resume
		this.button_Stop.Visible		= false;	// stop
		this.button_Lap.Visible		= false;	// lap
		this.button_Reset.Visible		= false;	// reset

		// Save stays disabled until AddListItem records the first row.
		this.button_Save.Enabled	= false;

		this.button_Start.Click += new EventHandler(this.tlsStart_Click);
		this.button_Resume.Click += new EventHandler(this.tlsResume_Click);
		this.button_Stop.Click += new EventHandler(this.tlsStop_Click);
		this.button_Lap.Click += new EventHandler(this.tlsLap_Click);
		this.button_Reset.Click += new EventHandler(this.tlsReset_Click);
		this.button_Save.Click += new EventHandler(this.tlsSave_Click);
	}

	/// <summary>
	/// Builds a three-row table: the time label in row 0 and the list in row 2 each take 50% of the
	/// height, and the tool strip sits in the auto-sized row 1 between them.
	/// </summary>
	private void InitializeComponent() {
		this.tableLayoutPanel_Main = new TableLayoutPanel();
		this.toolStrip_Main		= new ThemedToolStrip();
		this.button_Start		= new ToolStripButton();
		this.button_Save		= new ToolStripButton();
		this.button_Resume		= new ToolStripButton();
		this.button_Stop		= new ToolStripButton();
		this.button_Lap		= new ToolStripButton();
		this.button_Reset		= new ToolStripButton();
		this.listView_Main		= new ListView();
		this.label_Total		= new Label();

		this.tableLayoutPanel_Main.SuspendLayout();
		this.toolStrip_Main.SuspendLayout();
		this.SuspendLayout();
		//
		// tableLayoutPanel_Main
		//
		this.tableLayoutPanel_Main.ColumnCount = 1;
		this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tableLayoutPanel_Main.Controls.Add(this.toolStrip_Main, 0, 1);
		this.tableLayoutPanel_Main.Controls.Add(this.listView_Main, 0, 2);
		this.tableLayoutPanel_Main.Controls.Add(this.label_Total, 0, 0);
		this.tableLayoutPanel_Main.Dock = DockStyle.Fill;
		this.tableLayoutPanel_Main.Location = new Point(10, 10);
		this.tableLayoutPanel_Main.Name = "Window";
		this.tableLayoutPanel_Main.RowCount = 3;
		this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle());
		this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		this.tableLayoutPanel_Main.Size = new Size(355, 361);
		this.tableLayoutPanel_Main.TabIndex = 0;
		//
		// toolStrip_Main
		//
		this.toolStrip_Main.Anchor =  AnchorStyles.Left | AnchorStyles.Right;
		this.toolStrip_Main.Dock = DockStyle.None;
		this.toolStrip_Main.GripStyle = ToolStripGripStyle.Hidden;
		this.toolStrip_Main.Items.AddRange(new ToolStripItem[] { this.button_Start, this.button_Save, this.button_Resume, this.button_Stop, this.button_Lap, this.button_Reset });
		this.toolStrip_Main.Location = new Point(0, 168);
		this.toolStrip_Main.Name = "repeatWindow";
		this.toolStrip_Main.Padding = new System.Windows.Forms.Padding(0);
		this.toolStrip_Main.Size = new Size(355, 25);
		this.toolStrip_Main.TabIndex = 5;
		this.toolStrip_Main.Text = "toolStrip1";
		//
		// start
		//
		this.button_Start.Image = AppResources.GetBitmap50();
		this.button_Start.ImageTransparentColor = Color.Magenta;
		this.button_Start.Name = "start";
		this.button_Start.Size = new Size(51, 22);
		this.button_Start.Text = "開始";
		//
		// rename
		//
		this.button_Save.Alignment = ToolStripItemAlignment.Right;
		this.button_Save.Image = AppResources.GetBitmap61();
		this.button_Save.ImageTransparentColor = Color.Magenta;
		this.button_Save.Name = "rename";
		this.button_Save.Size = new Size(80, 22);
		this.button_Save.Text = "保存";
		//
		// cancel
		//
		this.button_Resume.Image = AppResources.GetBitmap50();
		this.button_Resume.ImageTransparentColor = Color.Magenta;
		this.button_Resume.Name = "cancel";
		this.button_Resume.Size = new Size(70, 22);
		this.button_Resume.Text = "修正開始";
		//
		// stop
		//
		this.button_Stop.Image = AppResources.GetBitmap48();
		this.button_Stop.ImageTransparentColor = Color.Magenta;
		this.button_Stop.Name = "stop";
		this.button_Stop.Size = new Size(56, 22);
		this.button_Stop.Text = "停止";
		//
		// exit
		//
		this.button_Lap.Image = AppResources.GetBitmap49();
		this.button_Lap.ImageTransparentColor = Color.Magenta;
		this.button_Lap.Name = "exit";
		this.button_Lap.Size = new Size(95, 22);
		this.button_Lap.Text = "修正終了";
		//
		// save
		//
		this.button_Reset.Image = AppResources.GetBitmap70();
		this.button_Reset.ImageTransparentColor = Color.Magenta;
		this.button_Reset.Name = "save";
		this.button_Reset.Size = new Size(49, 20);
		this.button_Reset.Text = "ﾘｾｯﾄ";
		//
		// listBox_Main
		//
		this.listView_Main.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.listView_Main.Location = new Point(0, 193);
		this.listView_Main.Margin = new Padding(0);
		this.listView_Main.Name = "listBox_Main";
		this.listView_Main.Size = new Size(355, 168);
		this.listView_Main.TabIndex = 6;
		this.listView_Main.UseCompatibleStateImageBehavior = false;
		//label_Total
		this.label_Total.Anchor =  AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.label_Total.Font = new Font("Arial", 28.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		this.label_Total.Location = new Point(3, 0);
		this.label_Total.Name = "label_Total";
		this.label_Total.Size = new Size(349, 168);
		this.label_Total.TabIndex = 7;
		this.label_Total.Text = "0:00:00.0000";
		this.label_Total.TextAlign = ContentAlignment.MiddleCenter;
		// con01_Window
		//
		this.BackColor = SystemColors.Window;
		this.Controls.Add(this.tableLayoutPanel_Main);
		this.Name = "kononSetParam";
		this.Padding = new Padding(10);
		this.Size = new Size(375, 381);
		this.tableLayoutPanel_Main.ResumeLayout(false);
		this.tableLayoutPanel_Main.PerformLayout();
		this.toolStrip_Main.ResumeLayout(false);
		this.toolStrip_Main.PerformLayout();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Start discards earlier state: the accumulated ticks go to zero and the list is emptied, so
	/// row numbers restart at 1.
	/// </summary>
	private void tlsStart_Click(object sender, EventArgs e) {//「開始」ボタン
		this.startTime = DateTime.Now;
		this.stopTime = DateTime.MinValue;
		this.lapsed = 0;
		this.listView_Main.Items.Clear();

		this.button_Start.Visible		= false;	// start
		this.button_Resume.Visible	= false;	// resume
		this.button_Stop.Visible		= true;		// stop
		this.button_Lap.Visible		= true;		// lap
		this.button_Reset.Visible		= true;		// reset

		this.button_Save.Enabled		= false;

		this.timer.Start();
	}

	private void tlsResume_Click(object sender, EventArgs e) {
		// Folds the finished segment into lapsed; e.g. a stop at 10:00:05 after a start at
		// 10:00:00 adds 5 seconds.
		if(this.stopTime != DateTime.MinValue) {
			this.lapsed += this.stopTime.Ticks - this.startTime.Ticks;
		}
		// The new segment begins now, so time spent stopped is not counted.
		this.startTime = DateTime.Now;

		this.button_Start.Visible		= false;	// start
		this.button_Resume.Visible	= false;	// resume
		this.button_Stop.Visible		= true;		// stop
		this.button_Lap.Visible		= true;		// lap
		this.button_Reset.Visible		= true;		// reset

		this.timer.Start();
	}

	private void tlsStop_Click(object sender, EventArgs e) {
		this.timer.Stop();
		// stopTime is set before ToTimes, so the label and the new row show the same moment.
		this.stopTime = DateTime.Now;
		TimeSpan lapsed, period;
		// lapsed gets the running total and period gets only the current segment.
		this.ToTimes(this.stopTime, out lapsed, out period);
		this.label_Total.Text = ToTimeString(lapsed, true, true);

		this.AddListItem(this.stopTime, lapsed, period);

		this.button_Start.Visible		= false;	// start
		this.button_Resume.Visible	= true;		// resume
		this.button_Stop.Visible		= false;	// stop
		this.button_Lap.Visible		= false;	// lap
		this.button_Reset.Visible		= true;		// reset
	}

	/// <summary>
	/// A lap records a row by stopping, then resumes at once; the row's Difference is the time
	/// since the last start, resume or lap.
	/// </summary>
	private void tlsLap_Click(object sender, EventArgs e) {
		this.tlsStop_Click(sender, e);
		this.tlsResume_Click(sender, e);
	}

	private void tlsReset_Click(object sender, EventArgs e) {
		// A running watch is stopped first so its final time is recorded as a row; the rows stay
		// in the list afterwards.
		if(this.timer.Enabled) {
			this.tlsStop_Click(sender, e);
		}

		// Only lapsed is cleared here; the next Start overwrites startTime and stopTime.
		this.lapsed = 0;

		this.button_Start.Visible		= true;		// start
		this.button_Resume.Visible	= false;	// resume
		this.button_Stop.Visible		= false;	// stop
		this.button_Lap.Visible		= false;	// lap
		this.button_Reset.Visible		= false;	// reset
	}

	/// <summary>
	/// Writes the column titles as a header line, then one line per row, with CRLF line ends and
	/// UTF-8 encoding.
	/// </summary>
	private void tlsSave_Click(object sender, EventArgs e) {//「保存」ボタン
		SaveFileDialog sfd = new SaveFileDialog();
		sfd.Title = "タイムデータの保存";
		sfd.Filter = "CSV ファイル|*.csv";

		//ダイアログを表示する
		if(sfd.ShowDialog() != DialogResult.OK) {
			// The dialog is disposed on cancel as well, before the early return.
			sfd.Dispose();
			return;
		}

		try {
			string file = string.Empty;
			string line = string.Empty;
			for(int c=0; c<this.listView_Main.Columns.Count; ++c) {
				if(c > 0)
					line += ",";
				line += this.listView_Main.Columns[c].Text;
			}
			file = line + "\r\n";

			for(int i=0; i<this.listView_Main.Items.Count; ++i) {
				line = string.Empty;
				for(int c=0; c<this.listView_Main.Columns.Count; ++c) {
					if(line.Length > 0)
						line += ",";
					// Commas inside cells become periods so each row keeps one field per column.
					line += this.listView_Main.Items[i].SubItems[c].Text.Replace(",", ".");
				}
				file += line + "\r\n";
			}

			// Write errors are shown in a message box titled with the dialog title instead of
			// being thrown.
			File.WriteAllText(sfd.FileName, file, System.Text.Encoding.UTF8);

		} catch(Exception ex) { MessageBox.Show(ex.Message, sfd.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
		sfd.Dispose();
	}

	/// <summary>
	/// The time is computed from DateTime.Now on every tick rather than counted, so late or skipped
	/// ticks don't skew the display.
	/// </summary>
	private void Timer_Tick(object sender, EventArgs e) {
		DateTime now = DateTime.Now;
		TimeSpan lapsed, period;
		this.ToTimes(now, out lapsed, out period);
		this.label_Total.Text = ToTimeString(lapsed, true, true);
	}


	#region control method

	/// <summary>
	/// Key 3 resets; key 4 laps when running, resumes when the Resume button is showing, and
	/// otherwise starts. Available reflects the value set through Visible even while the strip
	/// itself is not shown.
	/// </summary>
	public void OnHotKey(int key) {	// floating display: 3 = reset, 4 = start next
		if(key == 3) {
			this.tlsReset_Click(this, EventArgs.Empty);
		} else if(key == 4 && this.timer.Enabled) {
			this.tlsLap_Click(this, EventArgs.Empty);
		} else if(key == 4 && this.button_Resume.Available) {
			this.tlsResume_Click(this, EventArgs.Empty);
		} else if(key == 4) {
			this.tlsStart_Click(this, EventArgs.Empty);
		}
	}

	public override void OnActivate() {
	}

	public override void ReloadState() {
		if(this.masterForm == null) {
			return;
		}

		this.removeLoaddingEvent = true;
		this.removeLoaddingEvent = false;
	}
	#endregion



	/// <summary>
	/// Sets a details view with four columns (row number, local time, total elapsed, difference);
	/// Save uses these column titles as its CSV header.
	/// </summary>
	private void InitializeComponent2() {
		this.listView_Main.BeginUpdate();
		this.listView_Main.View = View.Details;
		this.listView_Main.HideSelection = false;
		this.listView_Main.MultiSelect = false;
		this.listView_Main.FullRowSelect = true;

		this.listView_Main.Columns.Clear();	// columns
		this.listView_Main.Columns.Add(String.Empty,       30, HorizontalAlignment.Right);
		this.listView_Main.Columns.Add("Local Time",      150, HorizontalAlignment.Right);
		this.listView_Main.Columns.Add("Elapsed",          80, HorizontalAlignment.Right);
		this.listView_Main.Columns.Add("Difference",       80, HorizontalAlignment.Right);

		this.listView_Main.Items.Clear();	// list clear
		this.listView_Main.EndUpdate();
	}

	/// <summary>
	/// Computes the totals for the given moment from the current state, then adds the row.
	/// </summary>
	private void AddListItem(DateTime _now) {
		TimeSpan lapsed, period;
		this.ToTimes(_now, out lapsed, out period);
		this.AddListItem(_now, lapsed, period);
	}

	private void AddListItem(DateTime _now, TimeSpan _lapsed, TimeSpan _period) {
		ListViewItem newItem = new ListViewItem();
		// The row number is the count plus one, so rows run from 1 after each Start clears the
		// list.
		newItem.Text = (this.listView_Main.Items.Count + 1).ToString();					// no
		newItem.SubItems.Add( _now.ToString(Resources.DateTimeFormat) );		// time
		newItem.SubItems.Add( this.ToTimeString(_lapsed, false, false) );				// elapsed
		newItem.SubItems.Add( Resources.PlusSign + this.ToTimeString(_period, false, false) );	// subTime

		this.listView_Main.Items.Add(newItem);

		// Scrolls to the new row and selects it so the latest time is in view.
		this.listView_Main.EnsureVisible(this.listView_Main.Items.Count-1);

		newItem.Selected = newItem.Focused = true;

		this.button_Save.Enabled	= true;
	}

	/// <summary>
	/// E.g. lapsed holding 5 s and a segment started at 10:00:00 with _now at 10:00:03 give a total
	/// of 8 s and a difference of 3 s.
	/// </summary>
	private void ToTimes(DateTime _now, out TimeSpan _lapsed, out TimeSpan _period) {	// lapsed = total, period = difference
		_lapsed = new TimeSpan(this.lapsed + _now.Ticks - this.startTime.Ticks);
		_period = new TimeSpan(_now.Ticks - this.startTime.Ticks);
	}

	private string ToTimeString(TimeSpan _time, bool _hms, bool _milli) {
		string strTime = String.Empty;
		// Hours come from floored TotalHours, so times past a day keep counting up (26 h prints as
		// 26) instead of wrapping into days.
		int hour = (int)Math.Floor( _time.TotalHours );
		int min = _time.Minutes;
		int sec = _time.Seconds;
		int milli = _time.Milliseconds;

		bool zero = _hms;
		// Without _hms, hours appear only when above zero, and minutes only when hours were shown
		// or minutes are above zero.
		if(zero || hour>0) {
			strTime += hour.ToString(Resources.TwoDigits) + Resources.Colon;
			zero = true;
		}

		if(zero || min>0) {
			strTime += min.ToString(Resources.TwoDigits) + Resources.Colon;
			zero = true;
		}

		// Seconds get the two-digit format when a higher field was printed, otherwise the
		// one-digit format, e.g. 7 seconds alone.
		string formatter = Resources.TwoDigits;
		if(! zero)
			formatter = Resources.OneDigit;
		// Forcing the flag makes seconds and milliseconds print every time, even when zero.
		zero = true;

		if(zero || sec>0) {
			strTime += sec.ToString(formatter) + Resources.Period;
		}

		// _milli only inserts the separator resource; the three-digit milliseconds follow in both
		// cases.
		if(_milli)
			strTime += Resources.MillisecondsSeparator;

		if(zero || milli>0) {
			strTime += milli.ToString(Resources.ThreeDigits);
		}

		return strTime;
	}
}
