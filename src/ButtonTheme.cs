global using ControlTheme = ButtonTheme;

using System.Text;

/// <summary>
/// The look of a tile bubble, kept as a preset file: a pair of primary styles, a pair of secondary styles and a
/// highlight style. The desktop tabs know it as ControlTheme: NormalStyle is the bubble's background,
/// HoverStyle a tile and PressedStyle the tile under the mouse.
/// </summary>
public class ButtonTheme : NamedSection
{
	public sealed class StylePair
	{
		public DefaultPanel First = new DefaultPanel();
		public DefaultPanel Second = new DefaultPanel();
	}

	public StylePair Primary = new StylePair();
	public StylePair Secondary = new StylePair();
	public DefaultPanel Highlight = new DefaultPanel();
	public string Caption = string.Empty;

	public ButtonTheme()
	{
		sectionName = "Theme";
	}

	public DefaultPanel NormalStyle { get { return Primary.First; } }
	public DefaultPanel HoverStyle { get { return Secondary.First; } }
	public DefaultPanel PressedStyle { get { return Secondary.Second; } }

	public override string TypeKey()
	{
		return ".theme";
	}

	private DefaultPanel[] Styles()
	{
		return new DefaultPanel[] { Primary.First, Primary.Second, Secondary.First, Secondary.Second, Highlight };
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		Caption = reader.GetValue(prefix + "Caption", string.Empty);
		DefaultPanel[] styles = Styles();
		for (int i = 0; i < styles.Length; i++)
		{
			styles[i].ReadFrom(reader, prefix + "Style" + i + StringTable.Get(-300769674));
		}
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapElement("Caption", Caption));
		DefaultPanel[] styles = Styles();
		for (int i = 0; i < styles.Length; i++)
		{
			builder.AppendLine("<Style" + i + ">");
			styles[i].WriteTo(builder);
			builder.AppendLine("</Style" + i + ">");
		}
		return true;
	}
}
