/*
 * Base for labelled configuration sections: SaveSection and LoadSection hand the file path and
 * sectionName to SerializableSection, with LoadSection adding a fixed suffix to the name, and
 * TypeKeys wraps the overridable TypeKey in a one-item list.
 */
using System.Collections.Generic;

public class NamedSection : SerializableSection
{
    public string Label = string.Empty;

    public string Description = string.Empty;

    protected string sectionName = StringTable.Get(-300769549);

    public virtual string TypeKey()
    {
        return StringTable.Get(-300769563);
    }

    public virtual List<string> TypeKeys()
    {
        List<string> list = new List<string>();
        list.Add(this.TypeKey());
        return list;
    }

    public override string ToString()
    {
        return this.Label;
    }

    public bool SaveSection(string path)
    {
        return base.WriteToFile(path, this.sectionName);
    }

    public bool LoadSection(string path)
    {
        return base.ReadFromFile(path, this.sectionName + StringTable.Get(-300769674));
    }
}
