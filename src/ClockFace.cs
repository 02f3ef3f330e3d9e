using System.Drawing;
using System.Xml;

// An analogue clock skin: the skin's shapes form the dial, and hands are drawn over it, scaled by ScaleX/ScaleY.
public sealed class ClockFace : IClockDocument
{
	private ChartSeries dial = new ChartSeries();
	private AnalogFace hands = new AnalogFace();

	public void Load(XmlNode node)
	{
		dial = new ChartSeries();
		foreach (XmlNode child in XmlHelper.SelectNodes(node, StringTable.Get(-300756076)))
		{
			ChartSeries shape = new ChartSeries();
			if (shape.LoadFromXml(child))
			{
				dial.Elements.Add(shape);
			}
		}
	}

	public AnalogFace GetHands()
	{
		return hands;
	}

	public void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, PaintBrushStyle style, ScaleSettings scale)
	{
		dial.Draw(graphics, bounds, 1f, style, true);
		float width = bounds.Width * scale.ScaleX();
		float height = bounds.Height * scale.ScaleY();
		RectangleF area = new RectangleF(bounds.X + 0.5f * (bounds.Width - width), bounds.Y + 0.5f * (bounds.Height - height), width, height);
		hands.Draw(graphics, area, time, style.Color, style.Inverted);
	}
}
