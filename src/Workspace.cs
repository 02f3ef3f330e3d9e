using System.Drawing;
using System.IO;
using System.Text;

/// <summary>
/// The options host: its title, its icon and the options the settings pages edit,
/// kept in the data folder.
/// </summary>
public sealed class Workspace
{
	public WorkspaceOptions Options = new WorkspaceOptions();

	public string GetTitle()
	{
		return "Workspace";
	}

	public Icon GetIcon()
	{
		return AppResources.GetIcon04();
	}

	public string GetSettingsPath()
	{
		return Path.Combine(Program.DataFolder ?? string.Empty, "Workspace.xml");
	}

	// The record the About page shows: the host's title, author and source; its description is the home page
	// the about text names, which the page's link opens.
	public ConfigRecord GetAboutRecord()
	{
		ConfigRecord record = new ConfigRecord();
		record.title = GetTitle();
		record.author = StringTable.Get(-300755350);
		record.source = GetSettingsPath();
		record.description = StringTable.Get(-300754623);
		return record;
	}

	public bool Load()
	{
		return Options.LoadFile(GetSettingsPath());
	}

	public bool Save()
	{
		return Options.SaveToFile(GetSettingsPath());
	}
}

/// <summary>
/// The options of a Workspace, read from and written to one settings file.
/// </summary>
public sealed class WorkspaceOptions : XmlConfigLoader
{
	public bool Enabled = true;
	public int Mode = 1;
	public Color PrimaryColor = Color.White;
	public Color SecondaryColor = Color.LightGray;

	protected override bool ReadSection(ConfigReader reader)
	{
		string root = StringTable.Get(-300769621).Trim('<', '>') + StringTable.Get(-300769674);
		Enabled = ValueConverter.ParseBool(reader.GetValue(root + "Enabled", null), Enabled);
		Mode = ValueConverter.ParseInt(reader.GetValue(root + "Mode", null), Mode);
		PrimaryColor = ValueConverter.ParseColor(reader.GetValue(root + "PrimaryColor", null), PrimaryColor);
		SecondaryColor = ValueConverter.ParseColor(reader.GetValue(root + "SecondaryColor", null), SecondaryColor);
		return true;
	}

	protected override bool WriteText(StringBuilder builder)
	{
		builder.AppendLine(StringTable.Get(-300769621));
		builder.AppendLine(XmlHelper.WrapBool("Enabled", Enabled));
		builder.AppendLine(XmlHelper.WrapInt("Mode", Mode));
		builder.AppendLine(XmlHelper.WrapColor("PrimaryColor", PrimaryColor));
		builder.AppendLine(XmlHelper.WrapColor("SecondaryColor", SecondaryColor));
		builder.AppendLine(StringTable.Get(-300769582));
		return true;
	}
}
