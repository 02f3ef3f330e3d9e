using System.Xml;

// A settings file of FileEntryCollection: its path and the version its root element carries.
public sealed class XmlSettingsDictionary
{
    public string FileName = string.Empty;
    public string RootVersion = string.Empty;

    public bool LoadFromFile(string path)
    {
        try
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            RootVersion = XmlHelper.GetAttribute(document.DocumentElement, "version", string.Empty);
            FileName = path;
            return true;
        }
        catch
        {
        }
        return false;
    }
}
