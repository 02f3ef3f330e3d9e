using System.Collections.Generic;
using System.Drawing;
using System.Text;

/// <summary>
/// The grid the tiles of a bubble are laid out in (the grid layout of LayoutSettings), with the tile frame settings:
/// fill order (fillOrder), text alignment (alignment), frame (frameKind), frame width (frameWidth) and padding (padding).
/// </summary>
public class ViewSettings : GridLayout
{
	public sealed class TileFrame
	{
		public int fillOrder;
		public int alignment = 1;
		public int frameKind = 2;
		public int frameWidth = 1;
		public int padding = 4;
	}

	public TileFrame tileFrame = new TileFrame();

	public ViewSettings()
	{
		Mode = 0;
		Columns = 1;
		Rows = -1;
		Cell = new Extent(200, 35);
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		base.ReadFrom(reader, prefix);
		string frame = prefix + "Frame" + StringTable.Get(-300769674);
		tileFrame.fillOrder = ValueConverter.ParseInt(reader.GetValue(frame + "FillOrder", null), 0);
		tileFrame.alignment = ValueConverter.ParseInt(reader.GetValue(frame + "Alignment", null), 1);
		tileFrame.frameKind = ValueConverter.ParseInt(reader.GetValue(frame + "Kind", null), 2);
		tileFrame.frameWidth = ValueConverter.ParseInt(reader.GetValue(frame + "Width", null), 1);
		tileFrame.padding = ValueConverter.ParseInt(reader.GetValue(frame + "Padding", null), 4);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		base.WriteTo(builder);
		builder.AppendLine("<Frame>");
		builder.AppendLine(XmlHelper.WrapInt("FillOrder", tileFrame.fillOrder));
		builder.AppendLine(XmlHelper.WrapInt("Alignment", tileFrame.alignment));
		builder.AppendLine(XmlHelper.WrapInt("Kind", tileFrame.frameKind));
		builder.AppendLine(XmlHelper.WrapInt("Width", tileFrame.frameWidth));
		builder.AppendLine(XmlHelper.WrapInt("Padding", tileFrame.padding));
		builder.AppendLine("</Frame>");
		return true;
	}
}
