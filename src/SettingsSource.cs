using System;

// Settings whose change is announced to the windows that show them.
public class SettingsSource
{
	private EventHandler changed;

	public void AddChangedHandler(EventHandler handler)
	{
		changed += handler;
	}

	public void RaiseChanged()
	{
		if (changed != null)
		{
			changed(this, EventArgs.Empty);
		}
	}
}
