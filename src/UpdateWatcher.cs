using System;
using System.Windows.Forms;

// Calls its handlers (with the time boxed as sender) each time one of the watched times after the first is reached.
public sealed class UpdateWatcher
{
	private readonly Timer timer = new Timer();
	private EventHandler updated;
	private TimestampList times = new TimestampList(0L);
	private DateTime last;

	public UpdateWatcher()
	{
		timer.Interval = 500;
		timer.Tick += OnTick;
	}

	public void AddUpdateHandler(EventHandler handler)
	{
		updated += handler;
	}

	public void Start(TimestampList list)
	{
		times = list;
		last = list.Count > 0 ? list[0] : DateTime.Now;
		timer.Start();
	}

	public void Stop()
	{
		timer.Stop();
	}

	private void OnTick(object sender, EventArgs e)
	{
		DateTime now = DateTime.Now;
		foreach (DateTime time in times)
		{
			if (time > last && time <= now && updated != null)
			{
				updated(time, EventArgs.Empty);
			}
		}
		last = now;
		if (times.Count == 0 || times[times.Count - 1] <= now)
		{
			timer.Stop();
		}
	}
}
