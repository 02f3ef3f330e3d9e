/// <summary>
/// List of layout settings.
/// </summary>
public sealed class LayoutSettingsProvider : ListBase<LayoutSettings>
{
	/// <summary>
	/// All list behavior comes from ListBase&lt;LayoutSettings&gt;.
	/// </summary>
	public LayoutSettingsProvider() {}
}
