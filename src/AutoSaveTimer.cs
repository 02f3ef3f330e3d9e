using System;
using System.Windows.Forms;

// A one-shot delay: each (re)start begins the wait again, and when it runs out the handlers are called once.
// It can carry one payload for them (the latest one set).
public class AutoSaveTimer
{
	private readonly Timer timer = new Timer();
	private int interval;
	private EventHandler elapsed;
	private object payload;

	public event EventHandler Elapsed
	{
		add { elapsed += value; }
		remove { elapsed -= value; }
	}

	public AutoSaveTimer() : this(100)
	{
	}

	public AutoSaveTimer(int ms)
	{
		interval = ms;
		timer.Tick += OnTick;
	}

	private void OnTick(object sender, EventArgs e)
	{
		timer.Stop();
		if (elapsed != null)
		{
			elapsed(this, EventArgs.Empty);
		}
	}

	public void AddElapsedHandler(EventHandler handler) { elapsed += handler; }

	public void SetPayload(object data) { payload = data; }

	public object GetPayload() { return payload; }

	public void SetInterval(int ms) { interval = ms; }

	public void Start()
	{
		Restart(interval);
	}

	public void Stop() { timer.Stop(); }

	public void Restart() { Restart(interval); }

	public void Restart(int ms)
	{
		timer.Stop();
		timer.Interval = Math.Max(1, ms);
		timer.Start();
	}
}
