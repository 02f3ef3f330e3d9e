using System;

public partial class BufferedUserControl
{
	private object pendingChange;

	// Restarts the 50 ms wait; when it ends the change handlers get the latest change code as sender.
	protected void BufferChange(object change)
	{
		pendingChange = change;
		notifier.Restart();
	}

	protected void AddBufferedChangeHandler(EventHandler handler)
	{
		changed += handler;
	}

	private void OnNotifierElapsed(object sender, EventArgs e)
	{
		if (changed != null)
		{
			changed(pendingChange, null);
		}
	}

	// Called when the page is shown.
	public virtual void RefreshView()
	{
	}

	// Called when the dialog holding the page is confirmed: a page that keeps edits back applies them here.
	public virtual void CommitChanges()
	{
	}
}
