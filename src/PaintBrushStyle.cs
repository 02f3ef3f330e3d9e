using System.Drawing;

// The colour a vector drawing is painted with: every colour of the drawing is tinted by it (inverted: the negative).
public sealed class PaintBrushStyle
{
	public Color Color = Color.White;
	public bool Inverted;

	public void xg(Color color, bool inverted)
	{
		this.Color = color;
		this.Inverted = inverted;
	}

	public Color Apply(Color c)
	{
		int r = c.R * Color.R / 255;
		int g = c.G * Color.G / 255;
		int b = c.B * Color.B / 255;
		if (Inverted)
		{
			r = 255 - r;
			g = 255 - g;
			b = 255 - b;
		}
		return Color.FromArgb(c.A * Color.A / 255, r, g, b);
	}
}
