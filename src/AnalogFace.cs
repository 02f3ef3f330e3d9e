/*
 * Draws a vector analog clock in a rectangle: sixty dots on the largest circle that fits the
 * bounds, then an optional second hand, the minute hand and the hour hand, in that order, so each
 * later hand paints over the earlier ones. Every mark uses one brush, whose color is the given
 * color or, when inverted, its RGB complement. The only state kept between calls is whether the
 * second hand is shown.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

public sealed class AnalogFace : ClockPart
{
    public bool ShowSecondHand;

    public void SetShowSecondHand(bool show)
    {
        this.ShowSecondHand = show;
    }

    public void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, Color color, bool inverted)
    {
        // Inversion flips each RGB channel and keeps alpha, so (255, 200, 0) becomes (0, 55, 255).
        Color drawColor = inverted ? Color.FromArgb(color.A, 255 - color.R, 255 - color.G, 255 - color.B) : color;
        Brush brush = new SolidBrush(drawColor);
        float centerX = 0.5f * (bounds.Left + bounds.Right);
        float centerY = 0.5f * (bounds.Top + bounds.Bottom);
        float radiusX = 0.5f * (bounds.Right - bounds.Left);
        float radiusY = 0.5f * (bounds.Bottom - bounds.Top);
        // Taking the smaller half-extent keeps the face circular in a non-square rectangle; bounds
        // of 200 by 100 give a radius of 50.
        float radius = System.Math.Min(radiusX, radiusY);
        float bigDot = 0.02f * radius;
        // Big dots scale with the face, but minute dots never shrink below one pixel: radius 200
        // gives sizes 4 and 1, and radius 50 gives 1 and 1.
        float smallDot = System.Math.Max(1f, 0.25f * bigDot);
        // Subtracting a quarter turn puts angle zero at 12 o'clock; because screen y grows
        // downward, increasing angles run clockwise.
        float startAngle = -1.57079637f;
        // Pulling the ring in by the big dot radius keeps even the largest dots inside the bounds.
        radius -= bigDot;
        float dotSize = 1f;
        for (int i = 0; i < 60; i++)
        {
            // Every fifth dot marks an hour position and is drawn large.
            if (i % 5 == 0)
            {
                dotSize = bigDot;
            }
            else
            {
                dotSize = smallDot;
            }
            float angle = (float)(6.2831853071795862 * i / 60.0);
            float dotX = centerX + radius * (float)System.Math.Cos(startAngle + angle);
            float dotY = centerY + radius * (float)System.Math.Sin(startAngle + angle);
            graphics.FillEllipse(brush, dotX - dotSize, dotY - dotSize, 2f * dotSize, 2f * dotSize);
        }
        if (this.ShowSecondHand)
        {
            float secondLength = radius;
            float secondAngle = (float)(6.2831853071795862 * time.Second / 60.0);
            // The tail reaches a fifth of the hand length past the center, on the opposite side.
            float secondTailX = centerX - 0.2f * secondLength * (float)System.Math.Cos(startAngle + secondAngle);
            float secondTailY = centerY - 0.2f * secondLength * (float)System.Math.Sin(startAngle + secondAngle);
            float secondTipX = centerX + secondLength * (float)System.Math.Cos(startAngle + secondAngle);
            float secondTipY = centerY + secondLength * (float)System.Math.Sin(startAngle + secondAngle);
            Pen secondPen = new Pen(brush, 1f);
            graphics.DrawLine(secondPen, secondTailX, secondTailY, secondTipX, secondTipY);
            secondPen.Dispose();
        }
        float minuteLength = 0.75f * radius;
        // Seconds are folded in so the minute hand moves smoothly: 30:00 gives half a turn, and
        // 30:30 a little more.
        float minuteAngle = (float)(6.2831853071795862 * (time.Minute * 60 + time.Second) / 3600.0);
        float minuteTailX = centerX - 0.05f * minuteLength * (float)System.Math.Cos(startAngle + minuteAngle);
        float minuteTailY = centerY - 0.05f * minuteLength * (float)System.Math.Sin(startAngle + minuteAngle);
        float minuteTipX = centerX + minuteLength * (float)System.Math.Cos(startAngle + minuteAngle);
        float minuteTipY = centerY + minuteLength * (float)System.Math.Sin(startAngle + minuteAngle);
        Pen minutePen = new Pen(brush, 3f);
        minutePen.StartCap = LineCap.Round;
        minutePen.EndCap = LineCap.Round;
        graphics.DrawLine(minutePen, minuteTailX, minuteTailY, minuteTipX, minuteTipY);
        minutePen.Dispose();
        float hourLength = 0.6f * radius;
        // Dividing by 720 minutes makes one turn every twelve hours; 15:00 gives 1.25 turns, which
        // lands on the same point as 3:00.
        float hourAngle = (float)(6.2831853071795862 * (time.Hour * 60 + time.Minute) / 720.0);
        float hourTailX = centerX - 0.05f * hourLength * (float)System.Math.Cos(startAngle + hourAngle);
        float hourTailY = centerY - 0.05f * hourLength * (float)System.Math.Sin(startAngle + hourAngle);
        float hourTipX = centerX + hourLength * (float)System.Math.Cos(startAngle + hourAngle);
        float hourTipY = centerY + hourLength * (float)System.Math.Sin(startAngle + hourAngle);
        // Hand widths grow from 1 for seconds to 3 for minutes to 5 for hours, and only the two
        // thick hands get round caps.
        Pen hourPen = new Pen(brush, 5f);
        hourPen.StartCap = LineCap.Round;
        hourPen.EndCap = LineCap.Round;
        graphics.DrawLine(hourPen, hourTailX, hourTailY, hourTipX, hourTipY);
        hourPen.Dispose();
        // The dots and every pen share this brush, so it is disposed only after the last hand is
        // drawn.
        brush.Dispose();
    }
}
