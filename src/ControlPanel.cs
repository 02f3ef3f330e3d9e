using System.Drawing;

/// <summary>
/// One node of the settings tree a SettingsHostForm shows: a panel with a title, an icon and child panels.
/// </summary>
public class ControlPanel : ContainerUserControl
{
	protected SettingsHostForm sampleWindow;

	public virtual string GetTitle()
	{
		return Name;
	}

	public virtual Icon GetIcon()
	{
		return null;
	}

	public virtual int GetPageCount()
	{
		return 0;
	}

	public virtual ControlPanel GetPage(int index)
	{
		return null;
	}

	// Loads the settings into the panel's controls.
	public virtual void LoadSettings()
	{
	}

	// Binds the panel to the language section prefix.
	public virtual void SaveTo(SelectionManager manager, string prefix)
	{
		ApplyContext(manager, prefix);
	}

	// Applies the texts of the current language again.
	public virtual void RefreshPages()
	{
	}

	// Called by the settings window before it shows the panel.
	public virtual void OnInitFromUI()
	{
		LoadSettings();
	}

	public void AddSampleWindow(SettingsHostForm window)
	{
		sampleWindow = window;
	}
}
