using System;

/// <summary>
/// A colour as hue (0-360), saturation and value (0-100).
/// </summary>
public struct HsvColor2
{
	public int Hue;
	public int Saturation;
	public int Value;

	public HsvColor2(int hue, int saturation, int value)
	{
		Hue = hue;
		Saturation = saturation;
		Value = value;
	}

	// To RGB.
	public RgbColor ToRgb()
	{
		double s = Saturation / 100.0;
		double v = Value / 100.0;
		double r = v, g = v, b = v;
		if (s > 0.0)
		{
			double h = (((Hue % 360) + 360) % 360) / 60.0;
			int i = (int)Math.Floor(h);
			double f = h - i;
			double p = v * (1.0 - s);
			double q = v * (1.0 - s * f);
			double t = v * (1.0 - s * (1.0 - f));
			switch (i)
			{
				case 0: r = v; g = t; b = p; break;
				case 1: r = q; g = v; b = p; break;
				case 2: r = p; g = v; b = t; break;
				case 3: r = p; g = q; b = v; break;
				case 4: r = t; g = p; b = v; break;
				default: r = v; g = p; b = q; break;
			}
		}
		return new RgbColor((int)Math.Round(r * 255.0), (int)Math.Round(g * 255.0), (int)Math.Round(b * 255.0));
	}
}
