global using ProjectLoader = ConfigXmlWriter;

public sealed class ConfigXmlWriter : XmlConfigLoader
{
	public MainWindowSettings Block = new MainWindowSettings();

	// The desktop hosts' names: bgk holds the global button theme (aeg, kept beside the Block) and the grid (aeh, the
	// Block's panel layout); ezh: files dropped from the Desktop are moved into the project; ezg: the project's files.
	public ConfigXmlWriter bgk { get { return this; } }

	public ButtonTheme aeg = new ButtonTheme();

	public ViewSettings aeh { get { return this.Block.Panels; } }

	public bool ezh = true;

	public FileCollection ezg = new FileCollection();

	protected override bool WriteSection(ConfigReader dictProperty)
	{
		this.Block.ReadFrom(dictProperty, StringTable.bdq(-300769650));
		this.aeg.ReadFrom(dictProperty, StringTable.bdq(-300769621).Trim('<', '>') + StringTable.bdq(-300769674) + "Theme" + StringTable.bdq(-300769674));
		return true;
	}

	protected override bool WriteText(System.Text.StringBuilder strSettingData)
	{
		strSettingData.AppendLine(StringTable.bdq(-300769621));
		strSettingData.AppendLine(StringTable.bdq(-300769605));
		this.Block.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.bdq(-300769585));
		strSettingData.AppendLine("<Theme>");
		this.aeg.WriteTo(strSettingData);
		strSettingData.AppendLine("</Theme>");
		strSettingData.AppendLine(StringTable.bdq(-300769582));
		return true;
	}
}
