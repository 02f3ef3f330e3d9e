using System.Drawing;
using System.Drawing.Drawing2D;

public static class ImageTools
{
	// Draws the image into a new width x height picture on the background colour. Mode 2 keeps the aspect ratio
	// and centres it; other modes stretch it.
	public static Image Resize(Image image, int width, int height, int mode, Color background)
	{
		Bitmap result = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		using (Graphics g = Graphics.FromImage(result))
		{
			g.Clear(background);
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			RectangleF r = new RectangleF(0, 0, width, height);
			if (mode == 2 && image.Width > 0 && image.Height > 0)
			{
				float scale = System.Math.Min((float)width / image.Width, (float)height / image.Height);
				r = new RectangleF((width - image.Width * scale) / 2, (height - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
			}
			g.DrawImage(image, r);
		}
		return result;
	}
}
