using System;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class TimerJobTests
{
	static T Find<T>(Control root, string name) where T : Control
	{
		return (T)root.Controls.Find(name, true)[0];
	}

	static void Pump(int ms = 150)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
	}

	// Runs the action on the last visible form that matches, once one shows (e.g. a modal dialog), until it returns true.
	static Timer WhenShown(Func<Form, bool> match, Func<Form, bool> action)
	{
		Timer timer = new Timer { Interval = 50 };
		timer.Tick += delegate
		{
			Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
			if (form != null && action(form)) timer.Stop();
		};
		timer.Start();
		return timer;
	}

	static void Answer(string message)
	{
		WhenShown(f => f is ReminderDialog, d => { Find<TextBox>(d, "messageTextBox").Text = message; Find<Button>(d, "btnOK").PerformClick(); return true; });
	}

	static void Key(Control control, Keys keys)
	{
		typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(keys) });
	}

	// The start as Program.Main joins it: a fresh data folder, the session loaded, the window shown.
	static TimerForm Start(out ClientSession session, string skin = null)
	{
		Program.DataFolder = Path.Combine(Path.GetTempPath(), "suite-timer-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Program.DataFolder);
		if (skin != null) File.WriteAllText(Path.Combine(Program.DataFolder, "Clock.xml"), skin);
		session = new ClientSession();
		session.Load();
		TimerForm form = new TimerForm(session);
		form.Show();
		Pump();
		return form;
	}

	[Fact]
	public void StopwatchStartsLapsStopsResumesResetsAndExportsCsv()
	{
		ClientSession session;
		using (TimerForm form = Start(out session))
		{
			ToolStripItemCollection bar = Find<ToolStrip>(form, "repeatWindow").Items;
			ListView laps = Find<ListView>(form, "listBox_Main");
			bar["start"].PerformClick();
			Pump(60);
			bar["exit"].PerformClick();	// lap
			Pump(60);
			bar["stop"].PerformClick();
			Assert.True(bar["cancel"].Available && !bar["stop"].Available);
			bar["cancel"].PerformClick();	// resume
			bar["stop"].PerformClick();
			Assert.Equal(3, laps.Items.Count);
			double[] totals = laps.Items.Cast<ListViewItem>().Select(i => double.Parse(i.SubItems[2].Text, CultureInfo.InvariantCulture)).ToArray();
			Assert.True(totals[0] >= 0.05 && totals[1] >= totals[0] + 0.05 && totals[2] >= totals[1]);
			string csv = Path.Combine(Program.DataFolder, "laps.csv");
			// Save to csv in the save dialog; a second timer closes the box it may show about its remembered folder.
			Timer boxes = new Timer { Interval = 100 };
			boxes.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
				if (box != null) box.DialogResult = DialogResult.OK;
			};
			boxes.Start();
			Timer save = WhenShown(f => f.GetType().Name == "DialogForm", d =>
			{
				object dialog = d.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
				typeof(FileDialog).GetMethod("SetFileAndDirectory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { csv });
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = csv;
				typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
				return !d.Visible;
			});
			bar["rename"].PerformClick();	// export
			boxes.Stop();
			save.Stop();
			string[] lines = File.ReadAllLines(csv);
			Assert.Equal(",Local Time,Elapsed,Difference", lines[0]);
			Assert.Equal(4, lines.Length);
			Assert.All(lines, l => Assert.Equal(4, l.Split(',').Length));
			bar["save"].PerformClick();	// reset
			Assert.True(bar["start"].Available && !bar["cancel"].Available);
		}
	}

	[Fact]
	public void StopwatchButtonCaptionedSaveOpensTheSaveDialogAndKeepsTheTimes()
	{
		ClientSession session;
		using (TimerForm form = Start(out session))
		{
			ToolStripItemCollection bar = Find<ToolStrip>(form, "repeatWindow").Items;
			bar["start"].PerformClick();
			bar["stop"].PerformClick();
			bool shown = false;
			Timer cancel = WhenShown(f => f.GetType().Name == "DialogForm", d => { shown = true; d.DialogResult = DialogResult.Cancel; return true; });
			bar.Cast<ToolStripItem>().Single(i => i.Text == "保存").PerformClick();
			cancel.Stop();
			Assert.True(shown);
			Assert.True(bar["cancel"].Available && Find<ListView>(form, "listBox_Main").Items.Count == 1);
		}
	}

	[Fact]
	public void ReminderListNewDuplicateEditMoveCheckAllInvertAndDelete()
	{
		ClientSession session;
		using (TimerForm form = Start(out session))
		{
			ScheduleListBox list = Find<ScheduleListBox>(form, "listBox");
			ToolStripItemCollection bar = Find<ToolStrip>(form, "tsTabs").Items;
			Answer("A");
			Key(list, Keys.Control | Keys.N);
			Answer("B");
			((ToolStripDropDownButton)bar["mMain"]).DropDownItems["miDuplicate"].PerformClick();
			Answer("C");
			Key(list, Keys.Return);
			Assert.Equal(new[] { "A", "C" }, session.Cache.Select(e => e.Message));
			bar["tsbUp"].PerformClick();
			Assert.Equal(new[] { "C", "A" }, session.Cache.Select(e => e.Message));
			Assert.Equal(0, list.SelectedIndex);
			bar["tsbDown"].PerformClick();
			Assert.Equal(new[] { "A", "C" }, list.Items.Cast<object>().Select(i => i.ToString()));
			Key(list, Keys.Control | Keys.I);
			Assert.All(session.Cache, e => Assert.Equal(2, e.CheckState));
			Key(list, Keys.Control | Keys.A);
			Assert.All(session.Cache, e => Assert.Equal(1, e.CheckState));
			WhenShown(f => f.GetType().Name == "MessageBoxForm", box => { box.DialogResult = DialogResult.Yes; return true; });
			bar["tsbDelete"].PerformClick();
			Assert.Equal(new[] { "A" }, session.Cache.Select(e => e.Message));
		}
	}

	[Fact]
	public void DailyTextIsOfferedAgainAndSavedOnlyOnceItsReminderIsAccepted()
	{
		ClientSession session;
		using (TimerForm form = Start(out session))
		{
			ScheduleListBox list = Find<ScheduleListBox>(form, "listBox");
			// A daily-text reminder given the text, then the named button pressed.
			Action<string, string> edit = (text, button) => WhenShown(f => f is ReminderDialog, d =>
			{
				Find<TaggedComboBox>(d, "kindComboBox").SelectByNumber(1, 0);
				Find<Panel>(d, "kindPanel").Controls[0].Controls.OfType<ComboBox>().First().Text = text;
				if (button == "btnCancel") Find<Button>(d, "previewButton").PerformClick();
				Find<Button>(d, button).PerformClick();
				return true;
			});
			edit("Tea", "btnCancel");
			Key(list, Keys.Control | Keys.N);
			edit("Walk", "btnOK");
			Key(list, Keys.Control | Keys.N);
			Assert.Equal(new[] { "Walk" }, session.Options.DailyDates);
			Assert.True(session.Save());
		}
		ClientSession again = new ClientSession();
		again.Load();
		Assert.Equal(new[] { "Walk" }, again.Options.DailyDates);
	}

	[Fact]
	public void FloatingDisplayResetsStartsNextLocksHidesShowsAgainAndRemembersItsBounds()
	{
		ClientSession session;
		Rectangle bounds = new Rectangle(40, 50, 220, 120);
		using (TimerForm form = Start(out session))
		{
			TrayMenuForm tray = Application.OpenForms.OfType<TrayMenuForm>().Last();
			ToolStripItemCollection bar = Find<ToolStrip>(form, "repeatWindow").Items;
			ToolStripItemCollection menu = tray.ContextMenuStrip.Items;
			Assert.True(tray.Visible);
			menu["startNextToolStripMenuItem"].PerformClick();
			Assert.True(bar["exit"].Available);
			menu["startNextToolStripMenuItem"].PerformClick();
			Assert.Equal(1, Find<ListView>(form, "listBox_Main").Items.Count);
			menu["resetToolStripMenuItem"].PerformClick();
			Assert.True(bar["start"].Available);
			tray.ContextMenuStrip.Show(tray, Point.Empty);
			menu["alwaysOnTopToolStripMenuItem"].PerformClick();
			tray.ContextMenuStrip.Close();
			Assert.True(session.Options.AllowResize);
			long since = 0;
			Pump(1200);
			session.GetLocalTimeWithOffset(ref since);
			Assert.True(since > DateTime.Now.AddSeconds(-1.5).Ticks);	// the display's ticker checks the reminders
			tray.Bounds = bounds;
			menu["hideToolStripMenuItem"].PerformClick();
			Assert.False(tray.Visible);
			form.MainMenuStrip.Items["showClockMenuItem"].PerformClick();
			Assert.True(tray.Visible);
			Assert.Equal(bounds, tray.Bounds);
			menu["hideToolStripMenuItem"].PerformClick();
			form.Close();	// the hidden clock's bounds are kept
			Assert.True(session.Save());
		}
		ClientSession again = new ClientSession();
		Assert.True(again.Load());
		Assert.True(again.Options.AllowResize);
		using (TrayMenuForm tray = new TrayMenuForm(again))
		{
			tray.ShowWindow();
			Assert.Equal(bounds, tray.Bounds);
		}
	}

	[Fact]
	public void ClockSkinShowsInItsOwnColours()
	{
		ClientSession session;
		using (TimerForm form = Start(out session, "<Shape><Fill>1</Fill><FillColor>#FFFF00</FillColor></Shape>"))
		using (Bitmap bitmap = new Bitmap(100, 80))
		{
			Application.OpenForms.OfType<TrayMenuForm>().Last().DrawToBitmap(bitmap, new Rectangle(0, 0, 100, 80));
			Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(50, 40).ToArgb());
		}
	}

	[Fact]
	public void ReminderEditorSetsWeekdaysTimeRepeatAndAction()
	{
		using (ReminderDialog dialog = new ReminderDialog())
		{
			dialog.SetSettings(new ListEntry());
			dialog.Show();
			Find<TextBox>(dialog, "messageTextBox").Text = "Call home";
			Find<TaggedComboBox>(dialog, "dateModeComboBox").SelectByNumber(2, 0);
			CheckedListBox days = Find<CheckedListBox>(dialog, "weekdayListBox");
			Assert.True(days.Visible);
			Assert.False(Find<DateTimePicker>(dialog, "datePicker").Visible);
			for (int i = 0; i < 7; i++)
			{
				days.SetItemChecked(i, i == 0 || i == 6);
			}
			Find<DateTimePicker>(dialog, "timePicker").Value = DateTime.Today.AddHours(7).AddMinutes(45);
			Find<TaggedComboBox>(dialog, "repeatComboBox").SelectByNumber(2, 0);
			Assert.True(Find<TaggedComboBox>(dialog, "intervalComboBox").Visible);
			Find<TaggedComboBox>(dialog, "intervalComboBox").SelectByNumber(600, 0);
			Find<TaggedComboBox>(dialog, "kindComboBox").SelectByNumber(4, 0);
			Assert.IsType<ColorPairEditor>(Find<Panel>(dialog, "kindPanel").Controls[0]);
			Find<Button>(dialog, "btnOK").PerformClick();
			ListEntry entry = dialog.GetSettings();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal("Call home", entry.Message);
			Assert.Equal(new[] { 2, 1 | 64, 7, 45, 2, 600 }, new[] { entry.DateMode, entry.Days, entry.Hour, entry.Minute, entry.RepeatCount, entry.RepeatInterval });
			Assert.IsType<ColorSettings>(entry.DueAction);
		}
	}
}
