/*
 * Base of the sections persisted as XML. It stores a kind number, which FromXml uses to choose the
 * subclass, plus the entry and timestamps given to Initialize. Subclasses extend WriteTo and
 * ReadFrom and call the base, so the kind element is written first and read back. SerializeInto
 * copies one section's state into another by writing XML text and parsing it into the target.
 */
using System;
using System.Xml;
using System.Text;
using System.Windows.Forms;

public class Section
{
    /// <summary>
    /// Kind number written to XML: 1 to 4 select the subclasses in FromXml, and the base leaves it
    /// 0.
    /// </summary>
    protected int kind = 0;
    protected ListEntry source = null;
    protected TimestampList times = new TimestampList(0L);
    public Section()
    {
    }
    public int GetKind()
    {
        return kind;
    }
    public ListEntry GetSource()
    {
        return source;
    }
    public TimestampList GetTimes()
    {
        return times;
    }
    public virtual bool IsDue(DateTime now, long ticks)
    {
        return false;
    }
    /// <summary>
    /// Both fields are stored before the check, so they hold the arguments even when this returns
    /// false. Success needs an entry and at least one timestamp.
    /// </summary>
    public virtual bool Initialize(ListEntry entry, TimestampList timestamps, bool modal)
    {
        this.times = timestamps;
        this.source = entry;
        if (this.source == null || this.times == null || this.times.Count < 1)
        {
            return false;
        }
        return true;
    }
    public virtual void WriteTo(StringBuilder builder)
    {
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), kind));
    }
    public virtual bool ReadFrom(XmlNode node)
    {
        kind = XmlHelper.GetInt(node, StringTable.Get(-300751844), 0);
        return true;
    }
    public void SerializeInto(Section target)
    {
        StringBuilder builder = new StringBuilder();
        // Wraps WriteTo's lines between two table strings into one document, whose first child the
        // target reads.
        builder.AppendLine(StringTable.Get(-300751831));
        this.WriteTo(builder);
        builder.AppendLine(StringTable.Get(-300751813));
        target.TryLoadXml(builder.ToString());
    }
    public bool TryLoadXml(string xml)
    {
        try
        {
            XmlDocument document = new XmlDocument();
            // A null resolver keeps the parser from resolving external resources named in the
            // text.
            document.XmlResolver = null;
            document.LoadXml(xml);
            // Parse errors and exceptions from ReadFrom both give false.
            return this.ReadFrom(document.FirstChild);
        }
        catch
        {
        }
        return false;
    }
    public static Section FromXml(XmlNode node)
    {
        Section section = null;
        int sectionKind = XmlHelper.GetInt(node, StringTable.Get(-300751844), 0);
        if (sectionKind == 2)
        {
            section = new TextSection();
        }
        else if (sectionKind == 1)
        {
            section = new DailyRule();
        }
        else if (sectionKind == 3)
        {
            section = new ListRule();
        }
        else if (sectionKind == 4)
        {
            section = new ColorSettings();
        }
        // Unknown kinds and sections whose ReadFrom fails both give null.
        if (section != null && section.ReadFrom(node))
        {
            return section;
        }
        return null;
    }
}
