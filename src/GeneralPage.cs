/// <summary>
/// The "General" settings page. It has no settings of its own: it is an empty page with the members
/// OptionsPanel calls.
/// </summary>
public sealed class GeneralPage : SettingsPage2
{
	public GeneralPage(Workspace man) : base(man)
	{
	}

	public void ApplyChanges()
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
