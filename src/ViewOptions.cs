global using CounterState = ViewOptions;

/// <summary>
/// The desktop host's view options: opacity is the level the bubbles are drawn at (the Device host calls it volume).
/// </summary>
public sealed class ViewOptions
{
	public int opacity = 100;

	public int volume { get { return opacity; } set { opacity = value; } }
}
