using System.Collections.Generic;

public sealed class ProfileSettings : XmlConfigLoader
{
	public bool FirstFlag = false;
	public bool AutoSave = false;
	public bool ThirdFlag = false;
	public bool FourthFlag = false;
	public MainWindowSettings WindowSection = new MainWindowSettings();
	public WindowBoundsSettings DisplaySection = new WindowBoundsSettings();
	public AppearanceSettings AdvancedSection = new AppearanceSettings();
	public List<string> RecentItems = new List<string>();
	public List<string> FavoriteItems = new List<string>();

	public ProfileSettings()
		: base()
	{
	}

	protected override bool ReadSection(ConfigReader e)
	{
		WindowSection.ReadFrom(e, StringTable.Get(-300769650));
		DisplaySection.ReadFrom(e, StringTable.Get(-300789090));
		AdvancedSection.ReadFrom(e, StringTable.Get(-300789061));

		FirstFlag = ValueConverter.ParseBool(e.GetValue(StringTable.Get(-300789051), string.Empty), false);
		AutoSave = ValueConverter.ParseBool(e.GetValue(StringTable.Get(-300788995), string.Empty), false);
		ThirdFlag = ValueConverter.ParseBool(e.GetValue(StringTable.Get(-300788459), string.Empty), false);
		FourthFlag = ValueConverter.ParseBool(e.GetValue(StringTable.Get(-300788430), string.Empty), false);

		RecentItems = e.Read(StringTable.Get(-300788397));
		FavoriteItems = e.Read(StringTable.Get(-300788363));

		return true;
	}

	protected override bool WriteText(System.Text.StringBuilder e)
	{
		int max = 50;
		if (RecentItems.Count > max)
		{
			RecentItems.RemoveRange(max, RecentItems.Count - max);
		}

		if (FavoriteItems.Count > max)
		{
			FavoriteItems.RemoveRange(max, FavoriteItems.Count - max);
		}


		e.AppendLine(StringTable.Get(-300769621));
		e.AppendLine(StringTable.Get(-300769605));
		WindowSection.WriteTo(e);

		e.AppendLine(StringTable.Get(-300769585));
		e.AppendLine(StringTable.Get(-300788330));
		DisplaySection.WriteTo(e);

		e.AppendLine(StringTable.Get(-300788294));
		e.AppendLine(StringTable.Get(-300788287));
		AdvancedSection.WriteTo(e);

		e.AppendLine(StringTable.Get(-300788270));
		e.AppendLine(StringTable.Get(-300766979));
		e.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300788250), FirstFlag));
		e.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300788736), AutoSave));

		e.AppendLine(StringTable.Get(-300766453));
		e.AppendLine(StringTable.Get(-300788694));
		e.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300788677), ThirdFlag));
		e.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300788661), FourthFlag));

		e.AppendLine(StringTable.Get(-300788645));
		e.AppendLine(StringTable.Get(-300791461));
		e.AppendLine(StringTable.Get(-300788694));
		foreach (string p in RecentItems)
		{
			e.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300750404), p));
		}

		e.AppendLine(StringTable.Get(-300788645));

		e.AppendLine(StringTable.Get(-300788629));
		foreach (string p in FavoriteItems)
		{
			e.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300750404), p));
		}
		e.AppendLine(StringTable.Get(-300788613));
		e.AppendLine(StringTable.Get(-300791435));
		e.AppendLine(StringTable.Get(-300769582));

		return true;
	}
}
