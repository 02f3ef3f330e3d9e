using System.Text;

// The title styles of the main window's settings (MainWindowSettings.Layout), kept as a preset section: the button theme
// the desktop pages edit, and the editor's main title and sub-title in its normal and selected states.
public class LayoutSettings3 : ButtonTheme
{
	public TitleStyle MainTitle = new TitleStyle();

	public TitleStyle SubTitle = new TitleStyle();

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		base.ReadFrom(reader, prefix);
		MainTitle.ReadFrom(reader, prefix + "MainTitle" + StringTable.Get(-300769674));
		SubTitle.ReadFrom(reader, prefix + "SubTitle" + StringTable.Get(-300769674));
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		base.WriteTo(builder);
		builder.AppendLine("<MainTitle>");
		MainTitle.WriteTo(builder);
		builder.AppendLine("</MainTitle>");
		builder.AppendLine("<SubTitle>");
		SubTitle.WriteTo(builder);
		builder.AppendLine("</SubTitle>");
		return true;
	}
}
