/*
 * Static color arithmetic: linear interpolation of numbers and of ARGB colors, and repeated
 * halving of RGB channels toward white or toward black.
 */
using System.Drawing;

public sealed class ColorBlend2
{
    public static float Lerp(float from, float to, float amount)
    {
        float range = to - from;
        float step = range * amount;
        return from + step;
    }

    public static Color BlendColors(Color from, Color to, float amount)
    {
        float fromA = from.A;
        float fromR = from.R;
        float fromG = from.G;
        float fromB = from.B;
        float toA = to.A;
        float toR = to.R;
        float toG = to.G;
        float toB = to.B;
        // Each channel is interpolated on its own and truncated by the byte cast; an amount of 0.5
        // from 0 to 255 gives 127.5, which is stored as 127.
        byte alpha = (byte)ColorBlend2.Lerp(fromA, toA, amount);
        byte red = (byte)ColorBlend2.Lerp(fromR, toR, amount);
        byte green = (byte)ColorBlend2.Lerp(fromG, toG, amount);
        byte blue = (byte)ColorBlend2.Lerp(fromB, toB, amount);
        return Color.FromArgb(alpha, red, green, blue);
    }

    public static Color Lighten(Color color, int steps)
    {
        if (steps <= 0)
        {
            return color;
        }
        // Each step moves every RGB channel halfway to 255 and keeps alpha: 0 becomes 127, then
        // 191, then 223.
        int red = (color.R + 255) / 2;
        int green = (color.G + 255) / 2;
        int blue = (color.B + 255) / 2;
        return ColorBlend2.Lighten(Color.FromArgb(color.A, red, green, blue), steps - 1);
    }

    public static Color Darken(Color color, int steps)
    {
        if (steps <= 0)
        {
            return color;
        }
        // Each step halves every RGB channel with integer division and keeps alpha: 255 becomes
        // 127, then 63.
        int red = color.R / 2;
        int green = color.G / 2;
        int blue = color.B / 2;
        return ColorBlend2.Darken(Color.FromArgb(color.A, red, green, blue), steps - 1);
    }
}
