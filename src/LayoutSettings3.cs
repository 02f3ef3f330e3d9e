using System.Text;

// The title styles of the main window's settings (MainWindowSettings.Layout), kept as a preset section: the main title,
// and the sub-title in its normal and selected states.
public class LayoutSettings3 : NamedSection
{
	public TitleStyle MainTitle = new TitleStyle();

	public TitleStyle SubTitle = new TitleStyle();

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		MainTitle.ReadFrom(reader, prefix + "MainTitle" + StringTable.Get(-300769674));
		SubTitle.ReadFrom(reader, prefix + "SubTitle" + StringTable.Get(-300769674));
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine("<MainTitle>");
		MainTitle.WriteTo(builder);
		builder.AppendLine("</MainTitle>");
		builder.AppendLine("<SubTitle>");
		SubTitle.WriteTo(builder);
		builder.AppendLine("</SubTitle>");
		return true;
	}
}
