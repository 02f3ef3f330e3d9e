using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Xml;

// One element of a vector drawing (a clock skin, a window background): a shape or a text placed in a rectangle
// given relative to the drawing area (X1,Y1 and X2,Y2), with a fill and an outline, and child elements.
public sealed class ChartSeries
{
	public string Name = string.Empty;	// name
	public string Text = string.Empty;	// text (drawn when not empty)
	public bool Visible = true;			// visible
	public int Shape = 1;				// shape: 1 rectangle, 2 ellipse, 3 diamond
	public double CornerRadius;				// corner radius
	public int RadiusMode = 2;				// radius mode: 1 relative, 2 absolute, 3 percent
	public int FillMode;					// fill mode (DrawingHelpers.CreateFillBrush)
	public Color FillColor = Color.Empty;	// fill colour
	public Color FillEndColor = Color.Empty;	// second fill colour
	public int LineStyle = -1;			// line style (DrawingHelpers.CreateStrokePen)
	public double LineWidth = 1.0;		// line width
	public Color LineColor = Color.Empty;	// line colour
	public double X1;
	public double Y1;
	public double X2 = 1.0;
	public double Y2 = 1.0;
	public ElementList Elements = new ElementList();
	public string Definition = string.Empty;	// gradient "alpha|RGB(r,g,b)|Loc(x,y)|Loc(x,y)"
	public int Index;
	public string Font = "Arial";

	public ElementList Children { get { return Elements; } }
	public double StartX { get { return X1; } set { X1 = value; } }
	public double StartY { get { return Y1; } set { Y1 = value; } }
	public double EndX { get { return X2; } set { X2 = value; } }
	public double EndY { get { return Y2; } set { Y2 = value; } }

	public void Draw(Graphics g, RectangleF bounds, float scale, PaintBrushStyle style, bool withChildren)
	{
		RectangleF r = DrawingHelpers.RectangleFromCorners(bounds.X + X1 * bounds.Width, bounds.Y + Y1 * bounds.Height,
			bounds.X + X2 * bounds.Width, bounds.Y + Y2 * bounds.Height);
		GraphicsPath path = CreatePath(r);
		Brush brush = DrawingHelpers.CreateFillBrush(r, FillMode, style.Apply(FillColor), style.Apply(FillEndColor));
		Pen pen = DrawingHelpers.CreateStrokePen(LineStyle, style.Apply(LineColor), LineWidth * scale);
		if (path != null && brush != null)
		{
			g.FillPath(brush, path);
		}
		if (path != null && pen != null)
		{
			g.DrawPath(pen, path);
		}
		string[] parts = Definition.Split('|');
		if (parts.Length == 4)
		{
			float[] rgb = Arguments(parts[1]), from = Arguments(parts[2]), to = Arguments(parts[3]);
			Color color = style.Apply(Color.FromArgb((int)(255 * Arguments(parts[0])[0]), (int)rgb[0], (int)rgb[1], (int)rgb[2]));
			PointF a = new PointF(r.X + from[0] * r.Width, r.Y + from[1] * r.Height);
			PointF b = new PointF(r.X + to[0] * r.Width, r.Y + to[1] * r.Height + 0.01f);
			using (LinearGradientBrush gradient = new LinearGradientBrush(a, b, color, Color.FromArgb(0, color)))
			{
				g.FillRectangle(gradient, r);
			}
		}
		if (withChildren)
		{
			foreach (ChartSeries child in Elements)
			{
				if (child.Visible)
				{
					child.Draw(g, r, scale, style, true);
				}
			}
		}
	}

	private static float[] Arguments(string text)
	{
		int open = text.IndexOf('(');
		string[] items = text.Substring(open + 1).TrimEnd(')').Split(',');
		float[] values = new float[items.Length];
		for (int i = 0; i < items.Length; i++)
		{
			values[i] = float.Parse(items[i], CultureInfo.InvariantCulture);
		}
		return values;
	}

	// The outline of the element in the given rectangle.
	public GraphicsPath CreatePath(RectangleF r)
	{
		if (!string.IsNullOrEmpty(Text))
		{
			return DrawingHelpers.CreateTextPath(r, Text, Font, 0, (int)ContentAlignment.MiddleCenter, 0.8);
		}
		if (Shape == 2)
		{
			return DrawingHelpers.CreateEllipsePath(r);
		}
		if (Shape == 3)
		{
			return DrawingHelpers.CreateDiamondPath(r, CornerRadius, RadiusMode);
		}
		return DrawingHelpers.CreateRoundedPath(r, CornerRadius, RadiusMode);
	}

	public bool LoadFromXml(XmlNode node)
	{
		if (node == null || string.Compare(node.Name, StringTable.Get(-300756076), true) != 0)
		{
			return false;
		}
		Name = XmlHelper.GetNodeText(node, StringTable.Get(-300784875), string.Empty);
		Text = XmlHelper.GetNodeText(node, StringTable.Get(-300784859), string.Empty);
		Visible = XmlHelper.GetBool(node, StringTable.Get(-300784663), true);
		Shape = XmlHelper.GetInt(node, StringTable.Get(-300784647), 1);
		CornerRadius = XmlHelper.GetDouble(node, StringTable.Get(-300785143), 0.0);
		RadiusMode = XmlHelper.GetInt(node, StringTable.Get(-300784844), 2);
		FillMode = XmlHelper.GetInt(node, StringTable.Get(-300784827), 0);
		FillColor = XmlHelper.GetColor(node, StringTable.Get(-300784812), Color.Empty);
		FillEndColor = XmlHelper.GetColor(node, StringTable.Get(-300784793), Color.Empty);
		LineStyle = XmlHelper.GetInt(node, StringTable.Get(-300784778), -1);
		LineWidth = XmlHelper.GetDouble(node, StringTable.Get(-300784743), 1.0);
		LineColor = XmlHelper.GetColor(node, StringTable.Get(-300784725), Color.Empty);
		Definition = XmlHelper.GetNodeText(node, StringTable.Get(-300784712), string.Empty);
		Index = XmlHelper.GetInt(node, StringTable.Get(-300784695), 0);
		Font = XmlHelper.GetNodeText(node, StringTable.Get(-300784679), "Arial");
		X1 = XmlHelper.GetDouble(node, StringTable.Get(-300785126), 0.0);
		Y1 = XmlHelper.GetDouble(node, StringTable.Get(-300785131), 0.0);
		X2 = XmlHelper.GetDouble(node, StringTable.Get(-300793268), 1.0);
		Y2 = XmlHelper.GetDouble(node, StringTable.Get(-300785108), 1.0);
		Elements.Clear();
		foreach (XmlNode childNode in XmlHelper.SelectNodes(node, StringTable.Get(-300756076)))
		{
			ChartSeries child = new ChartSeries();
			if (child.LoadFromXml(childNode))
			{
				Elements.Add(child);
			}
		}
		return true;
	}

	public void WriteTo(StringBuilder builder)
	{
		builder.AppendLine("<" + StringTable.Get(-300756076) + ">");
		builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300784875), Name));
		builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300784859), Text));
		builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300784663), Visible));
		builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300784647), Shape));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300785143), CornerRadius));
		builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300784844), RadiusMode));
		builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300784827), FillMode));
		builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300784812), FillColor));
		builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300784793), FillEndColor));
		builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300784778), LineStyle));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300784743), LineWidth));
		builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300784725), LineColor));
		builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300784712), Definition));
		builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300784695), Index));
		builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300784679), Font));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300785126), X1));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300785131), Y1));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300793268), X2));
		builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300785108), Y2));
		foreach (ChartSeries child in Elements)
		{
			child.WriteTo(builder);
		}
		builder.AppendLine("</" + StringTable.Get(-300756076) + ">");
	}
}
