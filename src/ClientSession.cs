using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

// The timer app's session: its options, reminder list (Cache), running state, floating-display look, and the
// window that hosts its pages (View).
public sealed class ClientSession
{
	public readonly SessionOptions Options = new SessionOptions();
	public readonly EntryCollection2 Cache = new EntryCollection2();
	public readonly SessionProgress Progress = new SessionProgress();
	public readonly DisplayInfo Info = new DisplayInfo();
	public readonly ImageAssets Assets = new ImageAssets();
	public readonly TimeFormats Identity = new TimeFormats();
	public TimerForm View;
	private EventHandler stateChanged;
	private long lastCheck = DateTime.Now.Ticks;

	public sealed class SessionOptions : SettingsSource
	{
		public readonly GeneralSettings Settings = new GeneralSettings();
		public bool AllowMove;

		// The floating display's lock ("always on top") and bounds are those of the settings' BoundsProfile.
		public bool AllowResize
		{
			get { return !Settings.section.alwaysOnTop; }
			set { Settings.section.alwaysOnTop = !value; }
		}

		public double WindowLeft
		{
			get { return Settings.section.relativeLeft; }
			set { Settings.section.relativeLeft = value; }
		}

		public double WindowTop
		{
			get { return Settings.section.relativeTop; }
			set { Settings.section.relativeTop = value; }
		}

		public double WindowWidth
		{
			get { return Settings.section.relativeWidth; }
			set { Settings.section.relativeWidth = value; }
		}

		public double WindowHeight
		{
			get { return Settings.section.relativeHeight; }
			set { Settings.section.relativeHeight = value; }
		}
		// The texts offered to daily-text (DailyDates) and list-item (ListItems) reminders, as the reminder editor hands them back; kept in
		// the settings.
		public List<string> DailyDates { get { return Settings.dailyDates; } set { Settings.dailyDates = value; } }
		public List<string> ListItems { get { return Settings.listItems; } set { Settings.listItems = value; } }
	}

	public sealed class SessionProgress
	{
		public int State;	// 4 = running
	}

	// What the floating display draws: a background and a clock face.
	public sealed class DisplayInfo
	{
		public ChartSeries Background = new ChartSeries();
		public ClockPart Face = new AnalogFace();

		public void SetBackground(ClientSession session, ChartSeries brush)
		{
			Background = brush;
		}
	}

	public sealed class ImageAssets
	{
		// The desktop hosts' name for LoadImage.

		// Loads a picture, shrunk to fit maxSize (or scaled to it when stretch is set).
		public Image LoadImage(string path, int maxSize, bool stretch)
		{
			using (Image image = Image.FromFile(path))
			{
				double scale = Math.Min((double)maxSize / image.Width, (double)maxSize / image.Height);
				if (!stretch)
				{
					scale = Math.Min(1.0, scale);
				}
				return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
			}
		}
	}

	public sealed class TimeFormats
	{
		public string GetTimeFormat() { return StorageKeys.TimeFormat; }

		public string GetDateFormat() { return StorageKeys.DateFormat; }
	}

	// Loads the options (Timer.xml) and the clock skin (Clock.xml, if any) from the data folder.
	public bool Load()
	{
		SkinLoader skin = new SkinLoader();
		if (skin.Load(Path.Combine(Program.DataFolder, "Clock.xml")))
		{
			Info.Face = skin;
		}
		bool loaded = Options.Settings.LoadFile(Path.Combine(Program.DataFolder, "Timer.xml"));
		Options.RaiseChanged();
		return loaded;
	}

	public bool Save()
	{
		return Options.Settings.SaveToFile(Path.Combine(Program.DataFolder, "Timer.xml"));
	}

	public Icon GetIcon()
	{
		return AppResources.GetIcon05();
	}

	public void AddStateChangedHandler(EventHandler handler)
	{
		stateChanged += handler;
	}

	// Announces a state change by name (the name is the sender).
	public void RaiseStateChanged(string name, object value)
	{
		if (stateChanged != null)
		{
			stateChanged(name, EventArgs.Empty);
		}
	}

	// The local time now; 'since' receives the time of the previous call (ticks).
	public DateTime GetLocalTimeWithOffset(ref long since)
	{
		DateTime now = DateTime.Now;
		since = lastCheck;
		lastCheck = now.Ticks;
		return now;
	}
}
