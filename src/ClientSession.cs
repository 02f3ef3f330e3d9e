using System;
using System.Collections.Generic;
using System.Drawing;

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
		public bool AllowResize;
		public bool AllowMove;
		public double WindowLeft = double.MinValue;
		public double WindowTop = double.MinValue;
		public double WindowWidth = double.MinValue;
		public double WindowHeight = double.MinValue;
		public List<string> fsc = new List<string>();	// texts offered to daily-text reminders
		public List<string> fsd = new List<string>();	// texts offered to list-item reminders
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
		public string azi() { return StorageKeys.PrimaryKey; }

		public string azj() { return StorageKeys.SecondaryKey; }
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
