using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

/// <summary>
/// One desktop tab: its tiles (Tiles), their look and grid (Display), whether it is shown (IsEnabled), whether its
/// bubble can be moved (IsMovable) and where it stands (RelativeX, RelativeY: the anchor point as a share of the screen's
/// working area; below -16000 means centred). Each tab is kept in its own file.
/// </summary>
public sealed class AppSettings : XmlConfigLoader
{
	public static string FileExtension = ".tab";
	public static string BlockTag = "Tab";

	public bool IsEnabled = true;
	public bool IsMovable { get; set; } = true;
	public double RelativeX = -16001d;
	public double RelativeY = -16001d;
	public TileItems Tiles = new TileItems();
	public DisplaySettings Display = new DisplaySettings();

	public sealed class TileItems : List<FileItem>
	{
		public int GetCount() { return Count; }
		public FileItem GetItem(int index) { return this[index]; }

		// The index of the item the key opens, -1 for none.
		public int IndexOfKey(string key)
		{
			return FindIndex(delegate (FileItem item) { return string.Compare(item.mKey, key, true) == 0; });
		}
	}

	public sealed class DisplaySettings
	{
		public ControlTheme Theme = new ControlTheme();
		public ViewSettings Layout = new ViewSettings();
		public int Anchor;

		// The tile captions' font colours, as Labels.Font.GetPrimaryColor()/GetSecondaryColor().
		public DisplaySettings Labels { get { return this; } }
		public DisplaySettings Font { get { return this; } }
		public Color GetPrimaryColor() { return Theme.HoverStyle.lineColor; }
		public Color GetSecondaryColor() { return Theme.PressedStyle.lineColor; }

		// Where a tile draws its icon and its caption, the icon size and the caption's format.
		public void GetTileLayout(ref RectangleF rcIcon, ref RectangleF rcText, ref int iconSize, ref StringFormat format)
		{
			Size cell = Layout.GetCellSize();
			int pad = Layout.tileFrame.padding;
			int side = cell.Height - 2 * pad;
			rcText = new RectangleF(pad, 0, cell.Width - 2 * pad, cell.Height);
			iconSize = 0;
			rcIcon = RectangleF.Empty;
			if (side >= 8)
			{
				iconSize = GridLayout.PickIconSize(side, side);
				rcIcon = new RectangleF(pad, pad, side, side);
				rcText = new RectangleF(2 * pad + side, 0, Math.Max(1, cell.Width - 3 * pad - side), cell.Height);
			}
			format.LineAlignment = StringAlignment.Center;
			format.Alignment = Layout.tileFrame.alignment == 0 ? StringAlignment.Near : Layout.tileFrame.alignment == 2 ? StringAlignment.Far : StringAlignment.Center;
			format.Trimming = StringTrimming.EllipsisCharacter;
			format.FormatFlags |= StringFormatFlags.NoWrap;
		}
	}

	protected override bool ReadSection(ConfigReader reader)
	{
		string separator = StringTable.Get(-300769674);
		string root = BlockTag + separator;
		IsEnabled = ValueConverter.ParseBool(reader.GetValue(root + "Enabled", null), true);
		IsMovable = ValueConverter.ParseBool(reader.GetValue(root + "Movable", null), true);
		RelativeX = ValueConverter.ParseDouble(reader.GetValue(root + "X", null), -16001d);
		RelativeY = ValueConverter.ParseDouble(reader.GetValue(root + "Y", null), -16001d);
		Display.Anchor = ValueConverter.ParseInt(reader.GetValue(root + "Anchor", null), 0);
		Display.Theme.ReadFrom(reader, root + "Theme" + separator);
		Display.Layout.ReadFrom(reader, root + "Grid" + separator);
		string itemPrefix = root + "Items" + separator + "Item" + separator;
		List<string> paths = reader.Read(itemPrefix + "Path");
		List<string> captions = reader.Read(itemPrefix + "Caption");
		List<string> bold = reader.Read(itemPrefix + "Bold");
		List<string> icons = reader.Read(itemPrefix + "Icon");
		List<string> captionColors = reader.Read(itemPrefix + "CaptionColor");
		List<string> iconColors = reader.Read(itemPrefix + "IconColor");
		List<string> keys = reader.Read(itemPrefix + "Key");
		Tiles.Clear();
		for (int i = 0; i < paths.Count; i++)
		{
			FileItem f = new FileItem();
			f.mPath = paths[i];
			f.mCaption = captions[i];
			f.mIsBold = ValueConverter.ParseBool(bold[i], false);
			f.mIcon = icons[i];
			f.mCaptionColor = ValueConverter.ParseColor(captionColors[i], Color.Empty);
			f.mIconColor = ValueConverter.ParseColor(iconColors[i], Color.Transparent);
			f.mKey = keys[i];
			Tiles.Add(f);
		}
		return true;
	}

	protected override bool WriteText(StringBuilder builder)
	{
		builder.AppendLine("<" + BlockTag + ">");
		builder.AppendLine(XmlHelper.WrapBool("Enabled", IsEnabled));
		builder.AppendLine(XmlHelper.WrapBool("Movable", IsMovable));
		builder.AppendLine(XmlHelper.WrapDouble("X", RelativeX));
		builder.AppendLine(XmlHelper.WrapDouble("Y", RelativeY));
		builder.AppendLine(XmlHelper.WrapInt("Anchor", Display.Anchor));
		builder.AppendLine("<Theme>");
		Display.Theme.WriteTo(builder);
		builder.AppendLine("</Theme>");
		builder.AppendLine("<Grid>");
		Display.Layout.WriteTo(builder);
		builder.AppendLine("</Grid>");
		builder.AppendLine("<Items>");
		foreach (FileItem f in Tiles)
		{
			builder.AppendLine("<Item>");
			builder.AppendLine(XmlHelper.WrapElement("Path", f.mPath));
			builder.AppendLine(XmlHelper.WrapElement("Caption", f.mCaption));
			builder.AppendLine(XmlHelper.WrapBool("Bold", f.mIsBold));
			builder.AppendLine(XmlHelper.WrapElement("Icon", f.mIcon));
			builder.AppendLine(XmlHelper.WrapColor("CaptionColor", f.mCaptionColor));
			builder.AppendLine(XmlHelper.WrapColor("IconColor", f.mIconColor));
			builder.AppendLine(XmlHelper.WrapElement("Key", f.mKey));
			builder.AppendLine("</Item>");
		}
		builder.AppendLine("</Items>");
		builder.AppendLine("</" + BlockTag + ">");
		return true;
	}
}
