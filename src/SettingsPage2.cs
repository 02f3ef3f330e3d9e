using System;

/// <summary>
/// Base of the Workspace settings pages: the host, a loading flag and a buffered change event
/// whose sender is the change code.
/// </summary>
public class SettingsPage2 : BufferedUserControl
{
	protected Workspace m_man;
	protected bool m_bUpdating;

	public SettingsPage2(Workspace man)
	{
		m_man = man;
	}

	public void AddChangedHandler(EventHandler handler)
	{
		AddBufferedChangeHandler(handler);
	}

	protected void SetModified(int change)
	{
		BufferChange(change);
	}

	protected string GetText(string key, string defaultValue)
	{
		return TranslateText(key, defaultValue);
	}

	public virtual void LoadSettings()
	{
	}

	public virtual void ApplyDisplayContext(SelectionManager manager, string prefix)
	{
		ApplyContext(manager, prefix);
	}

	public virtual void ApplyLocalizedText()
	{
	}

	public override void RefreshView()
	{
		LoadSettings();
	}
}
