using System.Drawing;

/// <summary>
/// BufferedNotifier as the desktop host's settings pages know it: Host is the Workspace2, isBusy the suspended flag,
/// Bind/ClearState/Reload/RefreshFromModel the page's bind, clear, reload and refresh, OnProgress the tab to show,
/// and SetCurrentValuesToSystem publishes a change as a Point (kind, tab).
/// </summary>
public class DelayedComponent : BufferedNotifier
{
	public DelayedComponent(Workspace2 workspace) : base(workspace)
	{
	}

	public Workspace2 Host { get { return host as Workspace2; } }

	public bool isBusy { get { return isSuspended; } set { isSuspended = value; } }

	public override void LoadState(SelectionManager selection, string prefix) { Bind(selection, prefix); }

	public virtual void Bind(SelectionManager selection, string prefix) { ApplyContext(selection, prefix); }

	public override void ResetState() { ClearState(); }

	public virtual void ClearState() { }

	public override void OnDeactivated() { Reload(); }

	public virtual void Reload() { }

	public override void OnActivated() { RefreshFromModel(); }

	public virtual void RefreshFromModel() { }

	// Shows the settings of the tab.
	public virtual void OnProgress(int tab) { }

	protected void SetCurrentValuesToSystem(int kind, int tab) { SetCurrentValuesToSystem(new Point(kind, tab)); }

	protected void SetCurrentValuesToSystem(Point change) { Publish(this, change.X, change); }
}
