/// <summary>
/// Base for settings stored as XML. Loading flattens the document into path-keyed entries and
/// passes them to ReadSection, and saving asks WriteText for the text. Failures return false, null
/// or empty instead of throwing.
/// </summary>
public class XmlConfigLoader
{
	public virtual bool ProcessNode(System.Xml.XmlNode node)
	{
		try
		{
			ConfigReader reader = new ConfigReader();
			FlattenNode(string.Empty, node, reader);
			return this.ReadSection(reader);
		}
		catch
		{
		}
		return false;
	}

	public bool LoadFile(string path)
	{
		try
		{
			if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
			{
				return false;
			}
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			// With no resolver, external entities and DTDs referenced by the document are not
			// fetched.
			xmlDocument.XmlResolver = (System.Xml.XmlResolver)null;
			xmlDocument.Load(path);
			return this.ProcessNode(xmlDocument.DocumentElement);
		}
		catch
		{
		}
		return false;
	}

	public bool LoadXml(string xml)
	{
		try
		{
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = (System.Xml.XmlResolver)null;
			xmlDocument.LoadXml(xml);
			return this.ProcessNode(xmlDocument.DocumentElement);
		}
		catch
		{
		}
		return false;
	}

	public bool SaveToFile(string path)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		if (!this.WriteText(stringBuilder))
		{
			return false;
		}
		return XmlConfigLoader.WriteTextFile(stringBuilder, path);
	}

	public string ToXmlString()
	{
		try
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			return this.WriteText(stringBuilder) ? stringBuilder.ToString() : string.Empty;
		}
		catch
		{
		}
		return string.Empty;
	}

	public static ConfigReader ParseXml(string xml)
	{
		try
		{
			if (string.IsNullOrEmpty(xml))
			{
				return null;
			}
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = (System.Xml.XmlResolver)null;
			xmlDocument.LoadXml(xml);
			ConfigReader reader = new ConfigReader();
			XmlConfigLoader.FlattenNode(string.Empty, xmlDocument.DocumentElement, reader);
			return reader;
		}
		catch
		{
		}
		return null;
	}

	public static ConfigReader LoadXmlFile(string path)
	{
		try
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = (System.Xml.XmlResolver)null;
			xmlDocument.Load(path);
			ConfigReader reader = new ConfigReader();
			XmlConfigLoader.FlattenNode(string.Empty, xmlDocument.DocumentElement, reader);
			return reader;
		}
		catch
		{
		}
		return null;
	}

	public static bool WriteTextFile(System.Text.StringBuilder data, string path)
	{
		try
		{
			if (data == null || string.IsNullOrEmpty(path))
			{
				return false;
			}
			// A bare file name has no directory part and is refused.
			string directoryName = System.IO.Path.GetDirectoryName(path);
			if (string.IsNullOrEmpty(directoryName))
			{
				return false;
			}
			if (!FileHelper.EnsureDirectory(directoryName))
			{
				return false;
			}
			System.IO.File.WriteAllText(path, data.ToString(), System.Text.Encoding.UTF8);
			return true;
		}
		catch
		{
		}
		return false;
	}

	/// <summary>
	/// An element whose first child is not text is a branch. Its name is appended to basePath, with
	/// a separator after a non-empty path, and its children recurse. Anything else becomes one
	/// entry of path, name and inner text. So in
	/// &lt;a&gt;&lt;b&gt;&lt;c&gt;1&lt;/c&gt;&lt;/b&gt;&lt;/a&gt;, c gets path a, separator, b.
	/// Empty elements give an entry with empty text.
	/// </summary>
	protected static void FlattenNode(string basePath, System.Xml.XmlNode node, ConfigReader reader)
	{
		try
		{
			if (node.HasChildNodes && node.ChildNodes.Count > 0 && node.ChildNodes[0].NodeType != System.Xml.XmlNodeType.Text)
			{
				if (!string.IsNullOrEmpty(basePath))
				{
					basePath += StringTable.Get(-300769674);
				}
				basePath += node.Name;
				foreach (System.Xml.XmlNode child in node.ChildNodes)
				{
					XmlConfigLoader.FlattenNode(basePath, child, reader);
				}
			}
			else
			{
				string innerText = node.InnerText;
				if (innerText != null && !string.IsNullOrEmpty(node.Name))
				{
					reader.Add(new ConfigEntry2(basePath, node.Name, innerText));
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// These defaults report failure, so a subclass that overrides neither loads and saves nothing.
	/// </summary>
	protected virtual bool ReadSection(ConfigReader reader)
	{
		return false;
	}

	protected virtual bool WriteText(System.Text.StringBuilder builder)
	{
		return false;
	}
}
