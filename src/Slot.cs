using System.Text;
using System.Xml;

// One image of a SlotList: the position it is shown at.
public sealed class Slot
{
    public byte Value;

    public void AppendTo(StringBuilder text)
    {
        text.Append(Value);
    }

    public void LoadFromXml(XmlNode node)
    {
        Value = (byte)ValueConverter.ParseInt(node.InnerText, 0);
    }
}
