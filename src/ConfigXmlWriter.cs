global using ProjectLoader = ConfigXmlWriter;

/// <summary>
/// Block is the only field this class reads and writes.
/// </summary>
public sealed class ConfigXmlWriter : XmlConfigLoader
{
	public MainWindowSettings Block = new MainWindowSettings();

	// Block: the window block (its Layout theme, its Panels grid); MoveDroppedFiles: files dropped from the Desktop
	// are moved into the project; Files: the project's files.

	public bool MoveDroppedFiles = true;

	public FileCollection Files = new FileCollection();

	/// <summary>
	/// Only Block is filled from the reader. MoveDroppedFiles and Files keep whatever values they
	/// already had.
	/// </summary>
	protected override bool ReadSection(ConfigReader dictProperty)
	{
		this.Block.ReadFrom(dictProperty, StringTable.Get(-300769650));
		return true;
	}

	/// <summary>
	/// Block's text goes between two fixed lines before it and two after it. Their order sets the
	/// nesting of the saved file.
	/// </summary>
	protected override bool WriteText(System.Text.StringBuilder strSettingData)
	{
		strSettingData.AppendLine(StringTable.Get(-300769621));
		strSettingData.AppendLine(StringTable.Get(-300769605));
		this.Block.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.Get(-300769585));
		strSettingData.AppendLine(StringTable.Get(-300769582));
		return true;
	}
}
