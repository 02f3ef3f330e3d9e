using System.Drawing;

// A clock face that draws a time in a rectangle, in a colour (or its negative).
public interface ClockPart
{
	void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, Color color, bool inverted);
}

// A loaded clock skin that draws a time with a brush style and scale.
public interface IClockDocument
{
	void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, PaintBrushStyle style, ScaleSettings scale);
}
