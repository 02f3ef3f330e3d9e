// The title styles of the main window's settings (MainWindowSettings.Layout), kept as a preset section.
public class LayoutSettings3 : ButtonTheme
{
	// The title styles page's names for the style pairs: MainTitle is Primary, SubTitle is Secondary (normal ≡ ahg,
	// selected ≡ ahh).
	public TitleStyle MainTitle { get { return Titles(Primary); } }

	public TitleStyle SubTitle { get { return Titles(Secondary); } }

	private static TitleStyle Titles(StylePair pair)
	{
		TitleStyle titles = new TitleStyle();
		titles.normalStyle = pair.ahg;
		titles.selectedStyle = pair.ahh;
		return titles;
	}
}
