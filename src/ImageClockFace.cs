/*
 * Draws a clock from bitmap layers taken from the pages of one multi-page image: a face, hour,
 * minute and second hands, and an overlay. LoadFrames copies pages into separate bitmaps in that
 * fixed order, skipping layers that are not requested. Draw paints each present layer over the
 * same rounded rectangle and rotates the hands about its center. Every layer is tinted through a
 * color matrix, so one artwork can be shown in any color or inverted. The five image fields belong
 * to this object and are freed by ReleaseImages, which LoadFrames calls before it reads new pages.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

public sealed class ImageClockFace : ClockPart
{
    private Image face;

    private Image hourHand;

    private Image minuteHand;

    private Image secondHand;

    private Image overlay;

    public ImageClockFace(Image image, bool hasFace, bool hasHourHand, bool hasMinuteHand, bool hasSecondHand, bool hasOverlay)
    {
        this.LoadFrames(image, hasFace, hasHourHand, hasMinuteHand, hasSecondHand, hasOverlay);
    }

    public void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, Color color, bool inverted)
    {
        RectangleF rect = default(RectangleF);
        rect.X = (float)System.Math.Round(bounds.X);
        rect.Y = (float)System.Math.Round(bounds.Y);
        rect.Width = (float)System.Math.Round(bounds.Width);
        rect.Height = (float)System.Math.Round(bounds.Height);
        // Making width and height even puts the center, which is the rotation pivot, on a whole
        // pixel; a width of 101.4 rounds to 101 and then becomes 100.
        rect.Width -= (int)rect.Width % 2;
        rect.Height -= (int)rect.Height % 2;
        this.DrawFrame(graphics, this.face, rect, 0f, color, inverted);
        // The hour angle counts minutes on a twelve-hour dial: at 15:30, (60 × 3 + 30) / 720 × 360
        // gives 105 degrees.
        this.DrawFrame(graphics, this.hourHand, rect, 360f * (60 * (time.Hour % 12) + time.Minute) / 720f, color, inverted);
        // The minute hand uses whole minutes only, so it jumps once a minute.
        this.DrawFrame(graphics, this.minuteHand, rect, 360f * (time.Minute / 60f), color, inverted);
        this.DrawFrame(graphics, this.secondHand, rect, 360f * (time.Second / 60f), color, inverted);
        this.DrawFrame(graphics, this.overlay, rect, 0f, color, inverted);
    }

    /// <summary>
    /// Pages go to the requested layers in order, so with no face requested, page 0 becomes the
    /// hour hand. Layers whose page index passes the frame count stay null and are not drawn, yet
    /// the method still returns true; it returns false only for a null image or when reading a page
    /// throws.
    /// </summary>
    public bool LoadFrames(Image image, bool hasFace, bool hasHourHand, bool hasMinuteHand, bool hasSecondHand, bool hasOverlay)
    {
        if (image == null)
        {
            return false;
        }
        // Old layers are freed first, so a load that throws keeps only the layers read before the
        // failure, never the previous set.
        this.ReleaseImages();
        try
        {
            int frameCount = image.GetFrameCount(FrameDimension.Page);
            int index = 0;
            if (hasFace && index < frameCount)
            {
                this.face = this.ExtractFrame(image, index);
                index++;
            }
            if (hasHourHand && index < frameCount)
            {
                this.hourHand = this.ExtractFrame(image, index);
                index++;
            }
            if (hasMinuteHand && index < frameCount)
            {
                this.minuteHand = this.ExtractFrame(image, index);
                index++;
            }
            if (hasSecondHand && index < frameCount)
            {
                this.secondHand = this.ExtractFrame(image, index);
                index++;
            }
            if (hasOverlay && index < frameCount)
            {
                this.overlay = this.ExtractFrame(image, index);
                index++;
            }
            return true;
        }
        catch
        {
        }
        return false;
    }

    public void ReleaseImages()
    {
        try
        {
            if (this.face != null)
            {
                // Each layer is disposed and its field nulled so DrawFrame skips it; an exception
                // stops the remaining releases without being reported.
                System.GC.SuppressFinalize(this.face);
                this.face.Dispose();
                this.face = null;
            }
            if (this.hourHand != null)
            {
                System.GC.SuppressFinalize(this.hourHand);
                this.hourHand.Dispose();
                this.hourHand = null;
            }
            if (this.minuteHand != null)
            {
                System.GC.SuppressFinalize(this.minuteHand);
                this.minuteHand.Dispose();
                this.minuteHand = null;
            }
            if (this.secondHand != null)
            {
                System.GC.SuppressFinalize(this.secondHand);
                this.secondHand.Dispose();
                this.secondHand = null;
            }
            if (this.overlay != null)
            {
                System.GC.SuppressFinalize(this.overlay);
                this.overlay.Dispose();
                this.overlay = null;
            }
            System.GC.Collect();
        }
        catch
        {
        }
    }

    private void DrawFrame(Graphics graphics, Image image, RectangleF bounds, float angle, Color color, bool inverted)
    {
        if (image == null)
        {
            return;
        }
        // The matrix multiplies each RGB channel by the tint channel scaled to 0.99 and adds 0.01;
        // when inverted, the scale is negated and 0.99 is added instead. A white pixel tinted pure
        // red gives red 1.0 and green 0.01 normally, and red 0 and green 0.99 inverted. Alpha is
        // multiplied by the tint's alpha.
        float scale = (inverted ? -0.99f : 0.99f) / 255f;
        float offset = inverted ? 0.99f : 0.01f;
        float[][] matrix = new float[][]
        {
            new float[]
            {
                scale * color.R,
                0f,
                0f,
                0f,
                0f
            },
            new float[]
            {
                0f,
                scale * color.G,
                0f,
                0f,
                0f
            },
            new float[]
            {
                0f,
                0f,
                scale * color.B,
                0f,
                0f
            },
            new float[]
            {
                0f,
                0f,
                0f,
                color.A / 255f,
                0f
            },
            new float[]
            {
                offset,
                offset,
                offset,
                0f,
                1f
            }
        };
        ColorMatrix newColorMatrix = new ColorMatrix(matrix);
        ImageAttributes imageAttributes = new ImageAttributes();
        imageAttributes.SetColorMatrix(newColorMatrix);
        Rectangle destRect = new Rectangle((int)bounds.Left, (int)bounds.Top, (int)bounds.Width, (int)bounds.Height);
        // A layer with no rotation is stretched straight into the rectangle and leaves the
        // transform alone.
        if (System.Math.Abs(angle) < 0.0001)
        {
            graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
            imageAttributes.Dispose();
            return;
        }
        // Transforms are applied in the order translate, scale, rotate, so the image is rotated
        // about its own center in source pixels, then scaled to fit the rectangle, then moved to
        // its center. Restoring the saved state leaves the caller's transform and pixel offset
        // mode unchanged.
        GraphicsState gstate = graphics.Save();
        float scaleX = bounds.Width / image.Width;
        float scaleY = bounds.Height / image.Height;
        graphics.TranslateTransform(bounds.X + 0.5f * bounds.Width, bounds.Y + 0.5f * bounds.Height);
        graphics.ScaleTransform(scaleX, scaleY);
        graphics.RotateTransform(angle);
        graphics.PixelOffsetMode = PixelOffsetMode.Half;
        // The image is centered on the origin, with the one-pixel shift measured in source pixels.
        destRect = new Rectangle((int)(-0.5f * image.Width - 1f), (int)(-0.5f * image.Height - 1f), image.Width, image.Height);
        graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, imageAttributes);
        imageAttributes.Dispose();
        graphics.Restore(gstate);
    }

    /// <summary>
    /// Copies the selected page into a new bitmap of the same size, so the layer no longer depends
    /// on which frame of the source image is active.
    /// </summary>
    private Image ExtractFrame(Image image, int index)
    {
        image.SelectActiveFrame(FrameDimension.Page, index);
        Bitmap bitmap = new Bitmap(image.Width, image.Height);
        Graphics graphics = Graphics.FromImage(bitmap);
        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        graphics.DrawImage(image, 0, 0, bitmap.Width, bitmap.Height);
        graphics.Dispose();
        return bitmap;
    }
}
