using System.Text;

// A part of a settings file: it reads its values from the flattened keys under a prefix and writes its XML lines.
public class SerializableSection
{
	public virtual bool ReadFrom(ConfigReader reader, string prefix)
	{
		return true;
	}

	public virtual bool WriteTo(StringBuilder builder)
	{
		return true;
	}

	// Saves the section alone, wrapped in a root element of the given name.
	public bool WriteToFile(string path, string root)
	{
		StringBuilder builder = new StringBuilder();
		builder.AppendLine("<" + root + ">");
		if (!WriteTo(builder))
		{
			return false;
		}
		builder.AppendLine("</" + root + ">");
		return XmlConfigLoader.WriteTextFile(builder, path);
	}

	public bool ReadFromFile(string path, string prefix)
	{
		ConfigReader reader = XmlConfigLoader.LoadXmlFile(path);
		return reader != null && ReadFrom(reader, prefix);
	}
}
