/// <summary>
/// The "Slideshow" settings page. It has no settings of its own: it is an empty page with the members
/// OptionsPanel calls.
/// </summary>
public sealed class SlideshowSettingsPanel : SettingsPage2
{
	public SlideshowSettingsPanel(Workspace man) : base(man)
	{
	}

	public void SaveTo(SelectionManager manager, string prefix)
	{
		ApplyDisplayContext(manager, prefix);
	}

	public void UpdateTexts()
	{
	}
}
