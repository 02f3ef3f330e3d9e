using System.Collections.Generic;

// One value of a flattened settings file: its key is the path of the tags, joined by StringTable's separator.
public class ConfigEntry2
{
	public string Key;
	public string Value;

	public ConfigEntry2(string basePath, string name, string value)
	{
		Key = string.IsNullOrEmpty(basePath) ? name : basePath + StringTable.Get(-300769674) + name;
		Value = value;
	}
}

// The key/value store XmlConfigLoader.FlattenNode fills and the settings classes read back.
public class ConfigReader
{
	private readonly List<ConfigEntry2> entries = new List<ConfigEntry2>();

	public void Add(ConfigEntry2 entry)
	{
		entries.Add(entry);
	}

	public string GetValue(string key, string defaultValue)
	{
		foreach (ConfigEntry2 entry in entries)
		{
			if (entry.Key == key)
			{
				return entry.Value;
			}
		}
		return defaultValue;
	}

	// Every value stored under the key, in file order (a list written as repeated elements).
	public List<string> Read(string key)
	{
		List<string> values = new List<string>();
		foreach (ConfigEntry2 entry in entries)
		{
			if (entry.Key == key)
			{
				values.Add(entry.Value);
			}
		}
		return values;
	}
}
