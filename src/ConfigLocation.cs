/// <summary>
/// Holds one shared path: the first GetInstance call creates the instance and seeds its location
/// from a string table entry, and later calls return that same object, whose location SetLocation
/// may replace.
/// </summary>
public sealed class ConfigLocation
{
	private static ConfigLocation instance;

	private string location = string.Empty;

	private string backupLocation = string.Empty;

	public static ConfigLocation GetInstance()
	{
		if (ConfigLocation.instance == null)
		{
			ConfigLocation.instance = new ConfigLocation();
			ConfigLocation.instance.SetLocation(StringTable.Get(-300774709));
		}
		return ConfigLocation.instance;
	}

	public string GetLocation()
	{
		return this.location;
	}

	public void SetLocation(string path)
	{
		this.location = path;
	}

	public string GetBackupLocation()
	{
		return this.backupLocation;
	}

	public override string ToString()
	{
		return this.location;
	}
}
