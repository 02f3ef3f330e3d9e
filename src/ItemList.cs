using System;

public sealed class ItemList : SectionList<ListItem2>
{
    #region Constructors

    public ItemList() { }

    #endregion

    #region Methods

    /// <summary>
    /// Exact matching compares the whole caption ignoring case. Otherwise the caption need only
    /// start with name, under invariant culture. The first match wins, and -1 means none.
    /// </summary>
    public int FindIndex(string name, bool exactMatch)
    { // Find
        if (exactMatch)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (String.Compare(base[i].Caption, name, true) == 0)
                {
                    return i;
                }
            }
        }
        else
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (base[i].Caption.StartsWith(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return i;
                }
            }
        }
        return -1;
    }
    /// <summary>
    /// Replaces the content. Item 0 is always the primary section under the fixed caption, followed
    /// by one item per section in order, so the result is always true.
    /// </summary>
    public bool LoadFrom(ProfileSet profiles)
    { // Deserialize
        Clear();

        ListItem2 primary = new ListItem2();
        primary.CopyFrom((SerializableSection)profiles.primarySection.properties);
        primary.Caption = StringTable.Get(-300766038);
        Add(primary);

        for (int i = 0; i < profiles.sections.Count; i++)
        {
            ListItem2 item = new ListItem2();
            item.CopyFrom((SerializableSection)profiles.sections[i].properties);
            item.Caption = profiles.sections[i].GetName();
            Add(item);
        }

        return Count > 0;
    }
    /// <summary>
    /// Sections are rebuilt in list order, and items with an empty caption are dropped. A caption
    /// equal to the primary one, ignoring case, goes into the primary section; when several match,
    /// the last one wins.
    /// </summary>
    public bool SaveTo(ProfileSet profiles)
    { // Serialize
        profiles.sections.Clear();
        foreach (ListItem2 item in this)
        {
            String caption = item.Caption;
            if (!String.IsNullOrEmpty(caption))
            {
                if (String.Compare(caption, StringTable.Get(-300766038), true) == 0)
                {
                    profiles.primarySection.properties.CopyFrom((SerializableSection)item);
                }
                else
                {
                    ConfigEntry entry = new ConfigEntry();
                    entry.properties.CopyFrom((SerializableSection)item);
                    entry.SetName(caption);
                    profiles.sections.Add(entry);
                }
            }
        }
        return true;
    }

    #endregion
}
