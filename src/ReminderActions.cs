using System.Drawing;
using System.Text;
using System.Xml;

// The reminder actions besides TextSection (2): a text picked from the session's daily list (1), a text picked
// from its item list (3), and a colour pair (4). They keep their value; running them only checks the entry.
public class DailyRule : Section
{
	public string Value = string.Empty;

	public DailyRule()
	{
		kind = 1;
	}

	public override void WriteTo(StringBuilder builder)
	{
		base.WriteTo(builder);
		builder.AppendLine(XmlHelper.WrapElement("Value", Value));
	}

	public override bool ReadFrom(XmlNode node)
	{
		base.ReadFrom(node);
		Value = XmlHelper.GetNodeText(node, "Value", string.Empty);
		return true;
	}
}

public sealed class ListRule : DailyRule
{
	public ListRule()
	{
		kind = 3;
	}
}

public sealed class ColorSettings : Section
{
	public Color BackgroundColor = Color.Black;
	public Color ForegroundColor = Color.White;

	public ColorSettings()
	{
		kind = 4;
	}

	public override void WriteTo(StringBuilder builder)
	{
		base.WriteTo(builder);
		builder.AppendLine(XmlHelper.WrapColor("BackgroundColor", BackgroundColor));
		builder.AppendLine(XmlHelper.WrapColor("ForegroundColor", ForegroundColor));
	}

	public override bool ReadFrom(XmlNode node)
	{
		base.ReadFrom(node);
		BackgroundColor = XmlHelper.GetColor(node, "BackgroundColor", Color.Black);
		ForegroundColor = XmlHelper.GetColor(node, "ForegroundColor", Color.White);
		return true;
	}
}
