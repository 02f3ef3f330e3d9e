/*
 * Places a count of equal-sized cells on a grid and reads and writes the grid's settings as a
 * configuration section. ColumnsFor and RowsFor turn an item count into a grid shape according to
 * Mode. GetCellRects and GetGridSize then build the cell rectangles and the overall size from that
 * shape plus the margin, gap, cell and padding sizes. Static helpers pick an icon size for a box
 * and position a rectangle or find a point by one of nine base-point codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

public class GridLayout : NamedSection
{
	/// <summary>
	/// 0 fills row by row; any other value fills column by column (see ColumnsFor and RowsFor).
	/// </summary>
	public int Mode;

	public Insets Margin = new Insets(4);

	public int Columns = 2;

	public int Rows = 2;

	public Extent Gap = new Extent(4, 4);

	public Extent Cell = new Extent(128, 18);

	public int Quality = 10;

	public double Scale = 0.14;

	public Insets Padding = new Insets(4);

	public GridLayout()
	{
		// LoadSection and SaveSection in NamedSection pass sectionName to the serializer.
		this.sectionName = StringTable.Get(-300776328);
	}

	public override string TypeKey()
	{
		return StringTable.Get(-300769010);
	}

	public override bool ReadFrom(ConfigReader dictProperty, string basePath)
	{
		// Each scalar passes its field initializer's value as the fallback for a missing key.
		this.Mode = ValueConverter.ParseInt(dictProperty.GetValue(basePath + StringTable.Get(-300768984), string.Empty), 0);
		this.Margin.ReadFrom(dictProperty, basePath + StringTable.Get(-300768973));
		this.Columns = ValueConverter.ParseInt(dictProperty.GetValue(basePath + StringTable.Get(-300768954), string.Empty), 2);
		this.Rows = ValueConverter.ParseInt(dictProperty.GetValue(basePath + StringTable.Get(-300768918), string.Empty), 2);
		this.Gap.ReadFrom(dictProperty, basePath + StringTable.Get(-300768899));
		this.Cell.ReadFrom(dictProperty, basePath + StringTable.Get(-300768892));
		this.Quality = ValueConverter.ParseInt(dictProperty.GetValue(basePath + StringTable.Get(-300768854), string.Empty), 10);
		this.Scale = ValueConverter.ParseDouble(dictProperty.GetValue(basePath + StringTable.Get(-300768836), string.Empty), 0.14);
		this.Padding.ReadFrom(dictProperty, basePath + StringTable.Get(-300768832));
		return true;
	}

	public override bool WriteTo(System.Text.StringBuilder strSettingData)
	{
		// Each nested Margin, Gap, Cell and Padding block sits between lines appended here around
		// the child's own WriteTo.
		strSettingData.AppendLine(StringTable.Get(-300769397));
		strSettingData.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300775626), this.Mode));
		strSettingData.AppendLine(StringTable.Get(-300768811));
		this.Margin.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.Get(-300768798));
		strSettingData.AppendLine(StringTable.Get(-300769760));
		strSettingData.AppendLine(StringTable.Get(-300768782));
		strSettingData.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300775651), this.Columns));
		strSettingData.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300774555), this.Rows));
		strSettingData.AppendLine(StringTable.Get(-300769280));
		this.Gap.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.Get(-300769260));
		strSettingData.AppendLine(StringTable.Get(-300769221));
		this.Cell.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.Get(-300769206));
		strSettingData.AppendLine(StringTable.Get(-300769188));
		strSettingData.AppendLine(StringTable.Get(-300769171));
		strSettingData.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300776328), this.Quality));
		strSettingData.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776379), this.Scale));
		strSettingData.AppendLine(StringTable.Get(-300768811));
		this.Padding.WriteTo(strSettingData);
		strSettingData.AppendLine(StringTable.Get(-300768798));
		strSettingData.AppendLine(StringTable.Get(-300769160));
		return true;
	}

	/// <summary>
	/// Mode 0 caps Columns by count, so 1 item gives 1 column. Otherwise count items are stacked
	/// Rows at a time, capped by Columns only when it is positive: 5 items, Rows 2 and Columns 4
	/// give ceil(2.5) = 3.
	/// </summary>
	public int ColumnsFor(int count)
	{
		if (count == 0)
		{
			return 0;
		}
		if (this.Mode == 0)
		{
			return Math.Min(count, this.Columns);
		}
		int needed = (int)Math.Ceiling((double)count / (double)this.Rows);
		if (this.Columns <= 0)
		{
			return needed;
		}
		return Math.Min(this.Columns, needed);
	}

	/// <summary>
	/// Mirrors ColumnsFor: Mode 0, Columns 2, Rows 2 and 5 items need ceil(5/2) = 3 rows, but Rows
	/// caps that at 2, so GetCellRects returns only 4 rectangles.
	/// </summary>
	public int RowsFor(int count)
	{
		if (count == 0)
		{
			return 0;
		}
		if (this.Mode == 1)
		{
			return Math.Min(count, this.Rows);
		}
		int needed = (int)Math.Ceiling((double)count / (double)this.Columns);
		if (this.Rows <= 0)
		{
			return needed;
		}
		return Math.Min(needed, this.Rows);
	}

	/// <summary>
	/// The pitch per step is Gap + Cell + Padding, while each rectangle is Cell + Padding. If
	/// Padding.Horizontal() is 8, column 1 starts at Margin.Left + 140 with the default sizes.
	/// </summary>
	public List<Rectangle> GetCellRects(int count)
	{
		int columns = this.ColumnsFor(count);
		int rows = this.RowsFor(count);
		List<Rectangle> list = new List<Rectangle>();
		int placed = 0;
		if (this.Mode == 0)
		{
			for (int row = 0; row < rows; row++)
			{
				int y = this.Margin.Top + row * (this.Gap.Height + this.Cell.Height + this.Padding.Vertical());
				for (int column = 0; column < columns; column++)
				{
					// Stops once count cells are placed, so the last row may be short.
					if (placed >= count)
					{
						return list;
					}
					int x = this.Margin.Left + column * (this.Gap.Width + this.Cell.Width + this.Padding.Horizontal());
					list.Add(new Rectangle(x, y, this.Cell.Width + this.Padding.Horizontal(), this.Cell.Height + this.Padding.Vertical()));
					placed++;
				}
			}
		}
		else
		{
			for (int column = 0; column < columns; column++)
			{
				int x = this.Margin.Left + column * (this.Gap.Width + this.Cell.Width + this.Padding.Horizontal());
				for (int row = 0; row < rows; row++)
				{
					int y = this.Margin.Top + row * (this.Gap.Height + this.Cell.Height + this.Padding.Vertical());
					if (placed >= count)
					{
						return list;
					}
					list.Add(new Rectangle(x, y, this.Cell.Width + this.Padding.Horizontal(), this.Cell.Height + this.Padding.Vertical()));
					placed++;
				}
			}
		}
		return list;
	}

	public Size GetGridSize(int count)
	{
		int columns = this.ColumnsFor(count);
		int rows = this.RowsFor(count);
		// Max(0, ...) reduces an empty grid to just the margins instead of subtracting a gap.
		int width = this.Margin.Horizontal() + Math.Max(0, columns - 1) * this.Gap.Width + Math.Max(0, columns) * (this.Cell.Width + this.Padding.Horizontal());
		int height = this.Margin.Vertical() + Math.Max(0, rows - 1) * this.Gap.Height + Math.Max(0, rows) * (this.Cell.Height + this.Padding.Vertical());
		return new Size(width, height);
	}

	public Size GetCellSize()
	{
		return new Size(this.Cell.Width + this.Padding.Horizontal(), this.Cell.Height + this.Padding.Vertical());
	}

	/// <summary>
	/// A 50 by 30 box has a smaller side of 30, which is under 40, so 32 is returned.
	/// </summary>
	public static int PickIconSize(double w, double h)
	{
		double side = Math.Min(w, h);
		if (side < 24.0)
		{
			return 16;
		}
		if (side < 40.0)
		{
			return 32;
		}
		if (side < 56.0)
		{
			return 48;
		}
		if (side < 80.0)
		{
			return 64;
		}
		return 96;
	}

	/// <summary>
	/// Shifts the rectangle so (x, y) becomes its base point: 0 is the centre, 1 top-left, 2
	/// top-centre, then clockwise to 8 left-middle; other codes keep top-left. All values are
	/// truncated to int first, so an 11 by 5 rectangle centred at (10, 10) starts at (5, 8).
	/// </summary>
	public static Rectangle AlignRect(double x, double y, double w, double h, int basePoint)
	{
		Rectangle result = new Rectangle((int)x, (int)y, (int)w, (int)h);
		if (basePoint == 0)
		{
			result.Offset(-result.Width / 2, -result.Height / 2);
		}
		else if (basePoint != 1)
		{
			if (basePoint == 2)
			{
				result.Offset(-result.Width / 2, 0);
			}
			else if (basePoint == 3)
			{
				result.Offset(-result.Width, 0);
			}
			else if (basePoint == 4)
			{
				result.Offset(-result.Width, -result.Height / 2);
			}
			else if (basePoint == 5)
			{
				result.Offset(-result.Width, -result.Height);
			}
			else if (basePoint == 6)
			{
				result.Offset(-result.Width / 2, -result.Height);
			}
			else if (basePoint == 7)
			{
				result.Offset(0, -result.Height);
			}
			else if (basePoint == 8)
			{
				result.Offset(0, -result.Height / 2);
			}
		}
		return result;
	}

	/// <summary>
	/// Inverse of AlignRect for the same codes, halving with integer division and returning
	/// top-left for any other code.
	/// </summary>
	public static Point GetAnchorPoint(Rectangle rc, int basePoint)
	{
		if (basePoint == 0)
		{
			return new Point((rc.Left + rc.Right) / 2, (rc.Top + rc.Bottom) / 2);
		}
		if (basePoint == 1)
		{
			return new Point(rc.Left, rc.Top);
		}
		if (basePoint == 2)
		{
			return new Point((rc.Left + rc.Right) / 2, rc.Top);
		}
		if (basePoint == 3)
		{
			return new Point(rc.Right, rc.Top);
		}
		if (basePoint == 4)
		{
			return new Point(rc.Right, (rc.Top + rc.Bottom) / 2);
		}
		if (basePoint == 5)
		{
			return new Point(rc.Right, rc.Bottom);
		}
		if (basePoint == 6)
		{
			return new Point((rc.Left + rc.Right) / 2, rc.Bottom);
		}
		if (basePoint == 7)
		{
			return new Point(rc.Left, rc.Bottom);
		}
		if (basePoint == 8)
		{
			return new Point(rc.Left, (rc.Top + rc.Bottom) / 2);
		}
		return new Point(rc.Left, rc.Top);
	}
}
