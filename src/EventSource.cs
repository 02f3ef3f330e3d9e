using System;

/// <summary>
/// The change event of the desktop settings pages, handed to the tab bubbles: the sender is a Point whose Y is the tab
/// that changed (-1 for all).
/// </summary>
public sealed class EventSource
{
	private EventHandler handlers;

	public void Subscribe(EventHandler handler)
	{
		handlers += handler;
	}

	public void Raise(object sender)
	{
		if (handlers != null)
		{
			handlers(sender, EventArgs.Empty);
		}
	}
}
