using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

public sealed class ThumbnailGridSettings : NamedSection
{
	public int flowMode = 0;
	public Insets margin = new Insets(4);
	public int itemsPerLine = 2;
	public Extent spacing = new Extent(4, 4);
	public Extent cellSize = new Extent(128, 18);
	public int zoom = 10;
	public double scale = 0.14;
	public Insets padding = new Insets(4);

	public ThumbnailGridSettings()
	{
		sectionName = "WindowGridHysteresis";
	}

	[System.Runtime.CompilerServices.SpecialName]
	public override String TypeKey()
	{
		return "WindowGrid";
	}

	public override Boolean ReadFrom(ConfigReader reader, String prefix)
	{
		flowMode = ValueConverter.ParseInt(reader.GetValue(prefix + "Dimension", string.Empty), 0);
		margin.ReadFrom(reader, prefix + "GridOnFrame");
		itemsPerLine = ValueConverter.ParseInt(reader.GetValue(prefix + "LayoutGap", string.Empty), 2);
		spacing.ReadFrom(reader, prefix + "GridOffFrame");
		cellSize.ReadFrom(reader, prefix + "GridResolution");
		zoom = ValueConverter.ParseInt(reader.GetValue(prefix + "GridHysteresis", string.Empty), 10);
		scale = ValueConverter.ParseDouble(reader.GetValue(prefix + "GridMinDensity", string.Empty), 0.14);
		padding.ReadFrom(reader, prefix + "GridOffset");
		return true;
	}

	public override Boolean WriteTo(StringBuilder sb)
	{
		sb.AppendLine("# WindowGrid info, Dim is the column limit, gap is the padding between windows, and min density is minimum percent of layout used before grid complains");
		sb.AppendLine(XmlHelper.WrapInt("WindowGridDimension", flowMode));
		sb.AppendLine("");
		margin.WriteTo(sb);
		sb.AppendLine("");
		sb.AppendLine("");
		sb.AppendLine("");
		sb.AppendLine(XmlHelper.WrapInt("WindowGridLayoutGap", itemsPerLine));
		sb.AppendLine("");
		spacing.WriteTo(sb);
		sb.AppendLine("");
		sb.AppendLine("");
		cellSize.WriteTo(sb);
		sb.AppendLine("");
		sb.AppendLine("");
		sb.AppendLine("");
		sb.AppendLine(XmlHelper.WrapInt("WindowGridHysteresis", zoom));
		sb.AppendLine(XmlHelper.WrapDouble("WindowGridMinDensity", scale));
		sb.AppendLine("");
		padding.WriteTo(sb);
		sb.AppendLine("");
		sb.AppendLine("");
		return true;
	}

	public int ColumnsFor(int n)
	{
		if (flowMode == 0) {
			return Math.Min(n, itemsPerLine); // vertical cols
		} else {
			return (int)Math.Ceiling((double)n / itemsPerLine); // horizontal rows
		}
	}

	public int RowsFor(int n)
	{
		if (n == 0) {
			return 0;
		}
		if (flowMode == 0) {
			return (int)Math.Ceiling((double)n / itemsPerLine); // vertical cols
		} else {
			return Math.Min(n, itemsPerLine); // horizontal rows
		}
	}

	public List<Rectangle> GetCellBounds(int n)
	{
		int numX = ColumnsFor(n);
		int numY = RowsFor(n);
		List<Rectangle> list = new List<Rectangle>();
		int count = 0;

		if (flowMode == 0) {
			for (Int32 y = 0; y < numY; ++y) {
				Int32 vert = (margin.y + y * (spacing.Height + cellSize.Height + padding.Vertical()));
				for (Int32 x = 0; x < numX; ++x) {
					if (count >= n) {
						return list;
					}
					Int32 horiz = (margin.x + x * (spacing.Width + cellSize.Width + padding.Horizontal()));
					list.Add(new Rectangle(horiz, vert, cellSize.Width + padding.Horizontal(), cellSize.Height + padding.Vertical()));
					++count;
				}
			}
		} else {
			for (Int32 x = 0; x < numX; ++x) {
				Int32 horiz = (margin.x + x * (spacing.Width + cellSize.Width + padding.Horizontal()));
				for (Int32 y = 0; y < numY; ++y) {
					Int32 vert = (margin.y + y * (spacing.Height + cellSize.Height + padding.Vertical()));
					if (count >= n) {
						return list;
					}
					list.Add(new Rectangle(horiz, vert, cellSize.Width + padding.Horizontal(), cellSize.Height + padding.Vertical()));
					++count;
				}
			}
		}

		return list;
	}

	public Size GetGridSize(Int32 count)
	{
		Int32 numX = ColumnsFor(count);
		Int32 numY = RowsFor(count);
		Int32 w = (margin.Horizontal()) + Math.Max(0, numX - 1) * spacing.Width + Math.Max(0, numX) * (cellSize.Width + padding.Horizontal());
		Int32 h = (margin.Vertical()) + Math.Max(0, numY - 1) * spacing.Height + Math.Max(0, numY) * (cellSize.Height + padding.Vertical());
		return new Size(w, h);
	}

	public Size GetCellSize()
	{
		return new Size(cellSize.Width + padding.Horizontal(), cellSize.Height + padding.Vertical());
	}

	public static int ChooseIconSize(double scrW, double scrH)
	{
		double minDim = Math.Min(scrW, scrH);
		if (minDim < 24) {
			return 16;
		} else if (minDim < 40) {
			return 32;
		} else if (minDim < 56) {
			return 48;
		} else if (minDim < 80) {
			return 64;
		} else {
			return 96;
		}
	}
}
