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

	// Takes the values of another section of the same kind.
	public void CopyFrom(SerializableSection other)
	{
		StringBuilder builder = new StringBuilder();
		builder.AppendLine("<Copy>");
		other.WriteTo(builder);
		builder.AppendLine("</Copy>");
		ConfigReader reader = XmlConfigLoader.ParseXml(builder.ToString());
		if (reader != null)
		{
			ReadFrom(reader, "Copy" + StringTable.Get(-300769674));
		}
	}

	public bool ReadFromFile(string path, string prefix)
	{
		ConfigReader reader = XmlConfigLoader.LoadXmlFile(path);
		return reader != null && ReadFrom(reader, prefix);
	}
}
