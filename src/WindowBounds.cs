/*
 * Computes window rectangles that stay usable on screen. One path limits size and position to a
 * monitor's working area; the other snaps edges that come within a margin of a screen's or a
 * control's edges. The margin set through SetMargin is the snap distance in pixels, 8 by default.
 */
using System.Drawing;
using System.Windows.Forms;

public sealed class WindowBounds
{
    private bool enabled = true;

    private int margin = 8;

    public bool IsEnabled()
    {
        return this.enabled;
    }

    public void SetEnabled(bool value)
    {
        this.enabled = value;
    }

    public int GetMargin()
    {
        return this.margin;
    }

    public void SetMargin(int value)
    {
        this.margin = value;
    }

    /// <summary>
    /// Applies the default limits: no minimum size, and at most three quarters of the working area.
    /// </summary>
    public Rectangle FitToScreen(Rectangle bounds)
    {
        return this.ClampToWorkArea(bounds, 0, 0, 0, 0);
    }

    /// <summary>
    /// Size is limited first and then position, against the working area of the screen that holds
    /// most of bounds, or against an 800 by 600 area if the screen query throws. A zero or negative
    /// maximum means three quarters of the working area, and a positive one is capped at that.
    /// Minimums are applied after maximums, so a minimum larger than the cap wins.
    /// </summary>
    public Rectangle ClampToWorkArea(Rectangle bounds, int minWidth, int minHeight, int maxWidth, int maxHeight)
    {
        Rectangle workArea = Rectangle.Empty;
        try
        {
            Screen screen = Screen.FromRectangle(bounds);
            if (screen == null)
            {
                screen = Screen.PrimaryScreen;
            }
            workArea = screen.WorkingArea;
        }
        catch
        {
            workArea = new Rectangle(0, 0, 800, 600);
        }
        if (maxWidth <= 0)
        {
            maxWidth = workArea.Width * 3 / 4;
        }
        else
        {
            maxWidth = System.Math.Min(maxWidth, workArea.Width * 3 / 4);
        }
        if (maxHeight <= 0)
        {
            maxHeight = workArea.Height * 3 / 4;
        }
        else
        {
            maxHeight = System.Math.Min(maxHeight, workArea.Height * 3 / 4);
        }
        int width = bounds.Width;
        int height = bounds.Height;
        int left = bounds.X;
        int top = bounds.Y;
        width = System.Math.Max(minWidth, System.Math.Min(maxWidth, width));
        height = System.Math.Max(minHeight, System.Math.Min(maxHeight, height));
        // A window lying entirely off one side is brought back flush with that edge; otherwise it
        // may hang past either side by at most half its width. With a working area from 0 to 1920
        // and a width of 400, left stays between -200 and 1720.
        if (left <= workArea.Left - width)
        {
            left = workArea.Left;
        }
        else
        {
            if (left >= workArea.Right)
            {
                left = workArea.Right - width;
            }
            else
            {
                int halfWidth = width / 2;
                left = System.Math.Max(workArea.Left - halfWidth, System.Math.Min(workArea.Right - width + halfWidth, left));
            }
        }
        // The same rule applies vertically, using half the height.
        if (top <= workArea.Top - height)
        {
            top = workArea.Top;
        }
        else
        {
            if (top >= workArea.Bottom)
            {
                top = workArea.Bottom - height;
            }
            else
            {
                int halfHeight = height / 2;
                top = System.Math.Max(workArea.Top - halfHeight, System.Math.Min(workArea.Bottom - height + halfHeight, top));
            }
        }
        return new Rectangle(left, top, width, height);
    }

    public Rectangle FitToNearestScreen(Rectangle bounds)
    {
        try
        {
            Screen screen = Screen.FromRectangle(bounds);
            if (screen == null)
            {
                screen = Screen.PrimaryScreen;
            }
            // Any failure returns bounds unchanged.
            return this.SnapToEdges(screen.WorkingArea, bounds);
        }
        catch
        {
        }
        return bounds;
    }

    public Rectangle AlignToControl(Control control, Rectangle bounds)
    {
        if (control == null)
        {
            return this.FitToNearestScreen(bounds);
        }
        // The control's area starts at (0, 0), so bounds must be given in the control's own
        // coordinates; a null control snaps to the screen instead.
        return this.SnapToEdges(new Rectangle(0, 0, control.Width, control.Height), bounds);
    }

    /// <summary>
    /// Each axis is handled on its own. An edge within the margin of the matching area edge moves
    /// the rectangle flush with that edge and keeps its size; if both edges on an axis are close,
    /// the rectangle is stretched to fill the area. With an area from 0 to 1000 and a margin of 8,
    /// left 5 with width 300 becomes 0 to 300, and left 3 with width 992 becomes 0 to 1000. A
    /// margin of zero or less turns snapping off.
    /// </summary>
    public Rectangle SnapToEdges(Rectangle area, Rectangle bounds)
    {
        int left = bounds.Left;
        int top = bounds.Top;
        int right = bounds.Right;
        int bottom = bounds.Bottom;
        bool snapLeft = System.Math.Abs(left - area.Left) < this.margin;
        bool snapRight = System.Math.Abs(right - area.Right) < this.margin;
        bool snapTop = System.Math.Abs(top - area.Top) < this.margin;
        bool snapBottom = System.Math.Abs(bottom - area.Bottom) < this.margin;
        if (snapLeft && !snapRight)
        {
            left = area.Left;
            right = left + bounds.Width;
        }
        else
        {
            if (snapRight && !snapLeft)
            {
                right = area.Right;
                left = right - bounds.Width;
            }
            else
            {
                if (snapLeft)
                {
                    if (snapRight)
                    {
                        left = area.Left;
                        right = area.Right;
                    }
                }
            }
        }
        if (snapTop && !snapBottom)
        {
            top = area.Top;
            bottom = top + bounds.Height;
        }
        else
        {
            if (snapBottom && !snapTop)
            {
                bottom = area.Bottom;
                top = bottom - bounds.Height;
            }
            else
            {
                if (snapTop)
                {
                    if (snapBottom)
                    {
                        top = area.Top;
                        bottom = area.Bottom;
                    }
                }
            }
        }
        return new Rectangle(left, top, right - left, bottom - top);
    }
}
