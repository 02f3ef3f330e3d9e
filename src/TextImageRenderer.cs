/*
 * Draws text in a given color by first rendering it in black or white onto an offscreen ARGB
 * bitmap, then rewriting every pixel to the target color with an alpha taken from that pixel's
 * brightness, and drawing the bitmap onto the target Graphics. The background is picked from the
 * color's average: light colors render white text on black, dark colors black text on white with
 * the brightness inverted, so in both cases the glyph strokes end up opaque.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

public sealed class TextImageRenderer {
	public static void DrawContrastText(Graphics _graphics, string _string, Font _font, Color _color,
								  RectangleF _rectangle, StringFormat _stringFormat) {
		// The bitmap size truncates the rectangle to whole pixels, and the result is drawn at the
		// truncated X and Y.
		Bitmap srcBmp = new Bitmap( (int)_rectangle.Width, (int)_rectangle.Height, PixelFormat.Format32bppArgb);
		Graphics srcClr = Graphics.FromImage(srcBmp);
		srcClr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

		// E.g. (200 + 200 + 200) / 3 = 200 is above 128, so the black-background path is taken.
		int average = (_color.R + _color.G + _color.B) / 3;
		if(average > 128) {
			{
				srcClr.Clear(Color.Black);

				srcClr.DrawString(_string, _font, Brushes.White,
								   new RectangleF(0, 0, _rectangle.Width, _rectangle.Height), _stringFormat);

				DrawString_To_Alpha_Save(srcBmp, _color, false);
			}
		}
		else {
			{
				srcClr.Clear(Color.White);

				srcClr.DrawString(_string, _font, Brushes.Black,
								   new RectangleF(0, 0, _rectangle.Width, _rectangle.Height), _stringFormat);

				DrawString_To_Alpha_Save(srcBmp, _color, true);
			}
		}
		srcClr.Dispose();

		_graphics.DrawImage(srcBmp, (int)_rectangle.X, (int)_rectangle.Y);
		srcBmp.Dispose();
	}

	private unsafe static void DrawString_To_Alpha(Bitmap _source, Color color) {
		// Packs the color into the low 24 bits in the B, G, R byte order of 32bppArgb memory;
		// alpha is added per pixel.
		uint RGB = ((uint)color.B | ((uint)color.G<<8) | ((uint)color.R<<16));
		BitmapData srcData = _source.LockBits( new Rectangle(0, 0,
							   								 _source.Width, _source.Height),
				 					           ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb );

		uint *srcPtr = ( uint* )( void* )srcData.Scan0;
		uint *srcEnd = srcPtr + (_source.Width*_source.Height);
		for(; srcPtr<srcEnd; srcPtr+=1) {
			unchecked {
				uint pixel = *srcPtr;
				uint r = (pixel & 0xff);
				uint g = ((pixel>>8) & 0xff);
				uint b = ((pixel>>16) & 0xff);
				uint lum = ((r + g + b) / 3);
				// Alpha is the inverted brightness scaled by the color's alpha; e.g. a black pixel
				// with A 255 becomes fully opaque.
				uint alpha = ((((255 - lum) * color.A) / 255) & 0xff);

				*srcPtr = (RGB | (alpha<<24));	// bgra + TextColor
			}
		}

		_source.UnlockBits(srcData);
	}

	private unsafe static void DrawString_To_Alpha_Save(Bitmap _source, Color _color, bool inv) {
		uint RGB = ((uint)_color.B | ((uint)_color.G<<8) | ((uint)_color.R<<16));
		BitmapData srcData = _source.LockBits( new Rectangle(0, 0,
		   													 _source.Width, _source.Height ),
													 ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb );

		uint *srcPtr = ( uint* )( void* )srcData.Scan0;
		// The end pointer treats the buffer as Width*Height adjacent pixels, which matches 32bpp
		// rows whose stride is Width*4.
		uint *srcEnd = srcPtr + (_source.Width*_source.Height);
		for(; srcPtr<srcEnd; srcPtr+=1) {
			unchecked {
				uint pixel = *srcPtr;
				uint b = (pixel & 0xff);
				uint g = ((pixel>>8) & 0xff);
				uint r = ((pixel>>16) & 0xff);

				uint lum = ((b + g + r) / 3);
				if(inv)
					lum = (255 - lum);
				// E.g. a fully bright stroke pixel (lum 255) with _color.A 128 gives alpha 128.
				uint alpha = (((lum * _color.A) / 255) & 0xff);

				*srcPtr = (RGB | (alpha<<24));	// bgra + TextColor
			}
		}

		_source.UnlockBits(srcData);
	}
}
