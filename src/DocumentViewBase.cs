// A page of the timer window, working on the session's data.
public class DocumentViewBase : ContainerUserControl
{
	protected ClientSession masterForm;
	protected bool removeLoaddingEvent;

	public DocumentViewBase(ClientSession session)
	{
		masterForm = session;
	}

	protected ClientSession Session
	{
		get { return masterForm; }
	}

	protected bool Loading
	{
		get { return removeLoaddingEvent; }
		set { removeLoaddingEvent = value; }
	}

	public virtual void OnActivate()
	{
	}

	// Reloads the page from the session.
	public virtual void ReloadState()
	{
		RefreshFromData();
	}

	public virtual void RefreshFromData()
	{
	}

	public virtual void BindContext(SelectionManager selection, string resourceName)
	{
		ApplyContext(selection, resourceName);
	}

	public virtual void ApplyLocalizedText()
	{
	}
}
