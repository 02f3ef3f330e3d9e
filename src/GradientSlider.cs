/*
 * A vertical colour bar control. It paints a checkerboard, the gradient from a GradientStops
 * collection, a 3D border and a triangular marker, and the user drags the marker to pick a value.
 * OnPaint computes the bar rectangle and the marker pixel, and the mouse handlers read both back,
 * so pixels map to values only after a paint. The value is in the same units as the stop positions
 * and is mapped through the range that GetRange reports. Mouse changes raise the value-changed
 * event; SetValue only repaints.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

public sealed class GradientSlider : PressableControl
{
    /// <summary>
    /// Delegate list behind AddValueChanged and RemoveValueChanged, which lock the instance while
    /// changing it.
    /// </summary>
    private EventHandler valueChanged = null;
    private bool enabled = true;
    private GradientStops gradient = new GradientStops();
    private double value = 0.0;
    private bool inset = false;
    private Rectangle barRect = new Rectangle();
    private int barWidth = 0;
    /// <summary>
    /// Marker's y pixel from the last paint, where int.MinValue means none has been drawn.
    /// UpdateFromMouse compares against it to skip moves that leave the marker where it is.
    /// </summary>
    private int markerPosition = int.MinValue;
    public GradientSlider()
    {
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddValueChanged(EventHandler handler)
    {
        valueChanged += handler;
    }
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveValueChanged(EventHandler handler)
    {
        valueChanged -= handler;
    }
    protected void RaiseValueChanged()
    {
        // Handlers receive null EventArgs, so they must not read from the second argument.
        if (valueChanged != null)
        {
            valueChanged(this, null);
        }
    }
    public bool GetEnabled()
    {
        return enabled;
    }
    public void SetEnabled(bool newEnabled)
    {
        enabled = newEnabled;
        Invalidate();
    }
    public GradientStops GetGradient()
    {
        return gradient;
    }
    public void SetGradient(GradientStops newGradient)
    {
        gradient = newGradient;
        Invalidate();
    }
    public double GetValue()
    {
        return value;
    }
    /// <summary>
    /// Stores the value as given, with no clamping to the gradient range and no value-changed
    /// event.
    /// </summary>
    public void SetValue(double newValue)
    {
        value = newValue;
        Invalidate();
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        if (enabled)
        {
            // The bar takes the left three quarters of the width and the marker uses the rest; for
            // example, a width of 20 gives a 15-pixel bar.
            barWidth = this.ClientSize.Width * 3 / 4;

            barRect.X = this.ClientRectangle.X;
            barRect.Y = this.ClientRectangle.Y;
            barRect.Width = barWidth;
            barRect.Height = this.ClientRectangle.Height;
            if (inset)
            {
                barRect.Y += barWidth / 2;
                barRect.Height -= barWidth;
            }
        }

        // Order matters: the gradient covers the checkerboard, and the border and marker go on
        // top, so the checkerboard shows only through transparent stop colours.
        DrawBackground(e.Graphics);
        DrawGradient(e.Graphics);
        DrawBorder(e.Graphics);
        DrawMarker(e.Graphics);
    }
    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);

        // Only presses the base class tracks move the marker, so updates continue while the button
        // stays down.
        if (!IsPressed)
        {
            return;
        }

        UpdateFromMouse(e);
    }
    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);

        if (!IsPressed)
        {
            return;
        }

        UpdateFromMouse(e);
    }
    private void DrawBackground(Graphics graphics)
    {
        HatchBrush brush = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White);
        // Anchors the hatch pattern to the bar's corner so the checkerboard does not shift with
        // the bar's position.
        graphics.RenderingOrigin = barRect.Location;
        graphics.FillRectangle(brush, barRect);
        brush.Dispose();
    }
    private void DrawGradient(Graphics graphics)
    {
        if (gradient.Count < 1)
        {
            return;
        }

        Brush brush = null;
        // A single stop has no second colour to blend toward, so it paints solid.
        if (gradient.Count < 2)
        {
            brush = new SolidBrush(gradient[0].Color);
        }
        else
        {
            // The end colours seed the brush; when GetRange succeeds, a blend across every stop
            // replaces them.
            LinearGradientBrush gradientBrush = new LinearGradientBrush(barRect, gradient[0].Color, gradient[gradient.Count - 1].Color, enabled ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal);
            double minimum = 0.0;
            double maximum = 1.0;
            if (gradient.GetRange(ref minimum, ref maximum))
            {
                // Stop positions are scaled to 0..1 across the range, so with range 10..20 a stop
                // at 15 lands at 0.5. The 0.0001 floor avoids dividing by zero when all stops
                // share one position.
                double range = Math.Max(0.0001, maximum - minimum);
                ColorBlend blend = new ColorBlend(gradient.Count);
                for (int index = 0; index < gradient.Count; index++)
                {
                    blend.Positions[index] = (float)((gradient[index].Position - minimum) / range);
                    blend.Colors[index] = gradient[index].Color;
                }
                gradientBrush.InterpolationColors = blend;
            }
            brush = gradientBrush;
        }

        graphics.FillRectangle(brush, barRect);
        brush.Dispose();
    }
    private void DrawBorder(Graphics graphics)
    {
        ControlPaint.DrawBorder3D(graphics, this.barRect, this.GetBorderStyle());
    }
    private void DrawMarker(Graphics graphics)
    {
        Point[] points = new Point[3];
        double minimum = 0.0;
        double maximum = 1.0;
        if (!gradient.GetRange(ref minimum, ref maximum))
        {
            return;
        }
        if (enabled)
        {
            // Inverse of UpdateFromMouse: the value's share of the range is scaled onto the bar,
            // less a one-pixel margin at each end. For example, top 0, height 102, range 0..1 and
            // value 0.5 give 1 + 100 × 0.5 = 51.
            markerPosition = (int)(barRect.Top + 1 + (barRect.Height - 2) * (value - minimum) / Math.Max(0.0001, maximum - minimum));
            // The triangle's flat side lies on the right edge and is barWidth tall; its tip points
            // left, barWidth in from the edge, at the marker's height.
            points[0] = new Point(this.ClientRectangle.Right, markerPosition - barWidth / 2);
            points[1] = new Point(this.ClientRectangle.Right - barWidth, markerPosition);
            points[2] = new Point(this.ClientRectangle.Right, markerPosition + barWidth / 2);
        }

        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        using (SolidBrush brush = new SolidBrush(this.ForeColor))
        {
            graphics.FillPolygon(brush, points);
        }
        graphics.DrawPolygon(SystemPens.ButtonHighlight, points);
    }
    private void UpdateFromMouse(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.None)
        {
            return;
        }
        int position = int.MinValue;
        if (enabled)
        {
            // Clamps the pointer to the bar's inner span, so dragging past either end pins the
            // value to that end of the range.
            position = Math.Min(barRect.Bottom - 1, Math.Max(barRect.Top + 1, e.Y));
        }
        // A pointer on the same pixel row as the drawn marker changes nothing, so no event fires.
        if (position == markerPosition)
        {
            return;
        }
        double fraction = 0.0;
        if (enabled)
        {
            // Converts pixel to fraction: top 0, height 102 and y 51 give 50 / 100 = 0.5. The
            // Max(1, …) guards bars two pixels tall or less.
            fraction = (double)(position - barRect.Top - 1) / Math.Max(1, barRect.Height - 2);
        }
        double minimum = 0.0;
        double maximum = 1.0;
        if (!gradient.GetRange(ref minimum, ref maximum))
        {
            return;
        }
        // Scales the fraction onto the range, so 0.5 over 10..20 gives 15, then notifies listeners
        // and repaints so the marker follows.
        value = minimum + fraction * (maximum - minimum);
        RaiseValueChanged();
        Invalidate();
    }
}
