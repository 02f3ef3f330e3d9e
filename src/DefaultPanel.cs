public sealed class DefaultPanel : DisplayOptions
{
	#region Constructors

	public DefaultPanel()
	{
	}
	#endregion
}
