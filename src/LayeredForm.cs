using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// A borderless window showing a 32-bit ARGB picture. On Windows it is a layered window (per-pixel alpha through
// UpdateLayeredWindow); elsewhere (Mono) the picture is painted onto a plain form.
public class LayeredForm : Form
{
	private Bitmap picture;
	private bool overlayVisible = true;

	public sealed class LayeredBuffer
	{
		private readonly Bitmap bitmap;
		private Graphics graphics;

		public LayeredBuffer(int width, int height)
		{
			bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppArgb);
		}

		public bool Lock()
		{
			graphics = Graphics.FromImage(bitmap);
			graphics.Clear(Color.Transparent);
			return true;
		}

		public Graphics GetGraphics() { return graphics; }

		public void Unlock()
		{
			if (graphics != null)
			{
				graphics.Dispose();
				graphics = null;
			}
		}

		public Bitmap GetBitmap() { return bitmap; }
	}

	private static bool IsWindows
	{
		get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
	}

	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams cp = base.CreateParams;
			if (IsWindows)
			{
				cp.ExStyle |= 0x80000; // WS_EX_LAYERED
			}
			return cp;
		}
	}

	protected LayeredBuffer CreateBuffer(int width, int height)
	{
		return new LayeredBuffer(width, height);
	}

	protected void ApplyBuffer(LayeredBuffer buffer)
	{
		SetBitmap(buffer.GetBitmap());
	}

	public void SetBitmap(Bitmap bitmap)
	{
		picture = bitmap;
		try
		{
			if (IsWindows && overlayVisible && IsHandleCreated)
			{
				UpdateLayered(bitmap);
				return;
			}
		}
		catch
		{
		}
		Invalidate();
	}

	public void SetOverlayVisible(bool visible)
	{
		overlayVisible = visible;
		SetBitmap(picture);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (overlayVisible && picture != null)
		{
			e.Graphics.DrawImage(picture, 0, 0, picture.Width, picture.Height);
		}
	}

	private void UpdateLayered(Bitmap bitmap)
	{
		IntPtr screen = GetDC(IntPtr.Zero);
		IntPtr memory = CreateCompatibleDC(screen);
		IntPtr handle = bitmap.GetHbitmap(Color.FromArgb(0));
		IntPtr old = SelectObject(memory, handle);
		try
		{
			Size size = bitmap.Size;
			Point source = Point.Empty;
			Point target = Location;
			BlendFunction blend = new BlendFunction { op = 0, flags = 0, alpha = 255, format = 1 };
			UpdateLayeredWindow(Handle, screen, ref target, ref size, memory, ref source, 0, ref blend, 2);
		}
		finally
		{
			SelectObject(memory, old);
			DeleteObject(handle);
			DeleteDC(memory);
			ReleaseDC(IntPtr.Zero, screen);
		}
	}

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	private struct BlendFunction
	{
		public byte op;
		public byte flags;
		public byte alpha;
		public byte format;
	}

	[DllImport("user32.dll")]
	private static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BlendFunction pblend, int dwFlags);

	[DllImport("user32.dll")]
	private static extern IntPtr GetDC(IntPtr hWnd);

	[DllImport("user32.dll")]
	private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

	[DllImport("gdi32.dll")]
	private static extern IntPtr CreateCompatibleDC(IntPtr hDC);

	[DllImport("gdi32.dll")]
	private static extern bool DeleteDC(IntPtr hdc);

	[DllImport("gdi32.dll")]
	private static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

	[DllImport("gdi32.dll")]
	private static extern bool DeleteObject(IntPtr hObject);
}
