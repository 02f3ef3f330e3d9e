/*
 * Holds a color as three integer channels and converts it to a Color, or to HSV with hue in
 * degrees and saturation and value in percent. The channels are not clamped, so ToColor throws for
 * any channel outside 0 to 255.
 */
using System.Drawing;

public struct RgbColor
{
    public int Red;

    public int Green;

    public int Blue;

    public RgbColor(int red, int green, int blue)
    {
        this.Red = red;
        this.Green = green;
        this.Blue = blue;
    }

    public RgbColor(Color color)
    {
        this.Red = color.R;
        this.Green = color.G;
        this.Blue = color.B;
    }

    public static RgbColor FromHsv(HsvColor2 hsv)
    {
        return hsv.ToRgb();
    }

    public Color ToColor()
    {
        return Color.FromArgb(this.Red, this.Green, this.Blue);
    }

    public HsvColor2 ToHsv()
    {
        double min;
        double max;
        double red = this.Red / 255.0;
        double green = this.Green / 255.0;
        double blue = this.Blue / 255.0;
        min = System.Math.Min(System.Math.Min(red, green), blue);
        max = System.Math.Max(System.Math.Max(red, green), blue);
        double hue;
        double saturation;
        double value = max;
        double delta = max - min;
        // Black and greys have no hue, so hue and saturation are both set to zero.
        if (max == 0.0 || delta == 0.0)
        {
            saturation = 0.0;
            hue = 0.0;
        }
        else
        {
            saturation = delta / value;
            // Hue comes from whichever channel is largest, in 60-degree sectors: pure red gives 0,
            // yellow 60, and blue 240.
            if (red == max)
            {
                hue = (green - blue) / delta;
            }
            else if (green == max)
            {
                hue = 2.0 + (blue - red) / delta;
            }
            else
            {
                hue = 4.0 + (red - green) / delta;
            }
        }
        hue *= 60.0;
        // A negative result wraps around, so magenta (255, 0, 255) gives -60, which is stored as
        // 300.
        if (hue < 0.0)
        {
            hue += 360.0;
        }
        // The modulo turns a hue that rounds up to 360 back into 0.
        return new HsvColor2((int)System.Math.Round(hue) % 360, (int)System.Math.Round(saturation * 100.0), (int)System.Math.Round(value * 100.0));
    }

    public override string ToString()
    {
        return string.Format(StringTable.Get(-300756082), this.Red, this.Green, this.Blue);
    }
}
