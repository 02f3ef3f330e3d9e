using System;
using System.Drawing;
using System.Windows.Forms;

// The timer app's window: the session's pages (stopwatch, reminders) on tabs, with the floating display beside it.
public sealed class TimerForm : Form
{
	public readonly HotKeyList HotKeys = new HotKeyList();
	private readonly ClientSession session;
	private readonly StopwatchView stopwatch;
	private readonly EntryListPanel reminders;
	private readonly TrayMenuForm tray;

	// Hotkeys of the floating display (sender: the key; 0 hide, 3 reset, 4 start next).
	public sealed class HotKeyList
	{
		private EventHandler raised;

		public void AddHandler(EventHandler handler) { raised += handler; }

		public void Raise(int key)
		{
			if (raised != null)
			{
				raised(key, EventArgs.Empty);
			}
		}
	}

	public TimerForm(ClientSession session)
	{
		this.session = session;
		session.View = this;
		session.Progress.State = 4;
		Text = "Timer";
		Icon = session.GetIcon();
		ClientSize = new Size(400, 430);
		stopwatch = new StopwatchView(session);
		reminders = new EntryListPanel(session);
		TabControl tabs = new TabControl();
		tabs.Dock = DockStyle.Fill;
		SelectionManager language = new SelectionManager();
		string[] titles = { "Stopwatch", "Reminders" };
		DocumentViewBase[] pages = { stopwatch, reminders };
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i].BindContext(language, pages[i].Name + ".");
			pages[i].ApplyLocalizedText();
			pages[i].ReloadState();
			pages[i].OnActivate();
			pages[i].Dock = DockStyle.Fill;
			tabs.TabPages.Add(titles[i], titles[i]);
			tabs.TabPages[i].Controls.Add(pages[i]);
		}
		Controls.Add(tabs);
		// The floating clock's way back after Hide.
		MainMenuStrip = new MenuStrip();
		MainMenuStrip.Items.Add(StringTable.Get(-300700805), null, delegate { tray.ShowWindow(); }).Name = "showClockMenuItem";
		Controls.Add(MainMenuStrip);
		tray = new TrayMenuForm(session);
		tray.AttachStateHandler(session.Options);
		HotKeys.AddHandler(OnHotKey);
		session.AddStateChangedHandler(OnStateChanged);
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		tray.ShowWindow();
	}

	protected override void OnFormClosed(FormClosedEventArgs e)
	{
		tray.RefreshBounds();
		session.Progress.State = 0;
		base.OnFormClosed(e);
	}

	private void OnHotKey(object key, EventArgs e)
	{
		if ((int)key == 0)
		{
			tray.HideWindow();
		}
		else
		{
			stopwatch.OnHotKey((int)key);
		}
	}

	private void OnStateChanged(object name, EventArgs e)
	{
		if ((string)name == "HotKey.BringLayoutToFront")
		{
			Show();
			WindowState = FormWindowState.Normal;
			Activate();
		}
	}
}
