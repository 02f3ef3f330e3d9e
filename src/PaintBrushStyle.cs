using System.Drawing;

// How a vector drawing is painted: in its own colours (inverted: their negative); Color is the colour of what has none
// of its own (a dial's hands).
public sealed class PaintBrushStyle
{
	public Color Color = Color.White;
	public bool Inverted;

	public void Set(Color color, bool inverted)
	{
		this.Color = color;
		this.Inverted = inverted;
	}

	public Color Apply(Color c)
	{
		int r = c.R;
		int g = c.G;
		int b = c.B;
		if (Inverted)
		{
			r = 255 - r;
			g = 255 - g;
			b = 255 - b;
		}
		return Color.FromArgb(c.A, r, g, b);
	}
}
