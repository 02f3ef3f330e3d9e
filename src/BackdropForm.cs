/*
 * Draws the form's whole look into a buffer from LayeredForm and applies it, rather than using
 * ordinary control painting. RenderOverlay is the one drawing path. While renderOnLoad is set it
 * runs on load and after each resize. It hides child controls outside the designer, locks a buffer
 * the size of the form, lets a subclass draw through DrawContent, then applies and unlocks the
 * buffer. Subclasses can stop a render through ShouldRender, and SetRenderEnabled turns rendering
 * off without changing what triggers it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class BackdropForm : LayeredForm
{
    private Bitmap bitmap = null;
    private bool renderOnLoad = true;
    /// <summary>
    /// RenderOverlay checks this flag, so false stops every render whichever trigger calls it.
    /// </summary>
    private bool renderEnabled = true;
    public BackdropForm()
    {
    }
    public bool GetRenderOnLoad()
    {
        return renderOnLoad;
    }
    public void SetRenderOnLoad(bool value)
    {
        renderOnLoad = value;
    }
    public bool GetRenderEnabled()
    {
        return renderEnabled;
    }
    public void SetRenderEnabled(bool value)
    {
        renderEnabled = value;
    }
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        if (renderOnLoad)
        {
            RenderOverlay();
        }
    }
    /// <summary>
    /// Re-renders so the buffer matches the new size, gated by the same renderOnLoad flag as
    /// OnLoad.
    /// </summary>
    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);

        if (renderOnLoad)
        {
            RenderOverlay();
        }
    }
    protected virtual bool ShouldRender()
    {
        return true;
    }
    /// <summary>
    /// Hook for subclasses: bounds starts at the origin and spans the whole form, and the base
    /// draws nothing.
    /// </summary>
    protected virtual void DrawContent(Graphics graphics, RectangleF bounds)
    {
    }
    public void ApplyBorderlessStyle()
    {
        // Layout is suspended so the eight property changes below take effect in one layout pass.
        this.SuspendLayout();

        this.WindowState = FormWindowState.Normal;
        this.FormBorderStyle = FormBorderStyle.None;
        this.ShowInTaskbar = false;
        this.ShowIcon = false;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ControlBox = false;
        this.Padding = new Padding(0);

        this.ResumeLayout();
    }
    public void RenderOverlay()
    {
        if (!ShouldRender())
        {
            return;
        }

        // A zero-sized form has no pixels to draw, so nothing is locked or applied.
        Size size = this.Size;
        if (size.IsEmpty || !renderEnabled)
        {
            return;
        }

        // Children are visible only in the designer; at run time they are hidden while the layered
        // image is drawn.
        SetChildrenVisible(this.DesignMode);

        LayeredForm.LayeredBuffer buffer = CreateBuffer(this.Size.Width, this.Size.Height);

        // Any exception while drawing is discarded, and the finally block still unlocks the
        // buffer, including after the early return when Lock fails.
        try
        {
            if (!buffer.Lock())
            {
                return;
            }

            Graphics graphics = buffer.GetGraphics();
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            graphics.DrawString(StringTable.Get(-300777300), Control.DefaultFont, Brushes.Transparent, new Point(0, 0));
            DrawContent(graphics, new RectangleF(0.0F, 0.0F, this.Size.Width, this.Size.Height));
            ApplyBuffer(buffer);
        }
        catch
        {
        }
        finally
        {
            buffer.Unlock();
        }
    }
    private void DisposeBitmap(Bitmap image)
    {
        try
        {
            if (image == null)
            {
                return;
            }

            image.Dispose();
            System.GC.SuppressFinalize(image);
            System.GC.Collect();
        }
        catch
        {
        }
    }
    private bool CreateBitmap(ref Bitmap image, Size size)
    {
        try
        {
            this.bitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            return (null != this.bitmap);
        }
        catch
        {
            this.bitmap = null;
        }
        return false;
    }
    private void SetChildrenVisible(bool visible)
    {
        foreach (Control control in this.Controls)
        {
            control.Visible = visible;
        }
    }
}
