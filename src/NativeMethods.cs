using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// user32 window-position calls (Windows only; under Mono they throw and the caller's fallback applies).
public static class NativeMethods
{
	public static readonly IntPtr HWND_TOP = new IntPtr(0);
	public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
	public static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

	[StructLayout(LayoutKind.Sequential)]
	public struct WindowPos
	{
		public IntPtr hwnd;
		public IntPtr hwndInsertAfter;
		public int x;
		public int y;
		public int cx;
		public int cy;
		public uint flags;
	}

	[DllImport("user32.dll", SetLastError = true)]
	public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

	[DllImport("user32.dll", EntryPoint = "WindowFromPoint")]
	private static extern IntPtr WindowFromPointNative(Point point);

	// The window under a screen point. Where user32 is missing (Mono) it is the deepest visible control there
	// of the program's forms, the latest opened first.
	public static IntPtr WindowFromPoint(Point point)
	{
		try
		{
			return WindowFromPointNative(point);
		}
		catch (Exception)
		{
		}
		for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
		{
			Form form = Application.OpenForms[i];
			if (form.Visible && form.Bounds.Contains(point))
			{
				Control control = form;
				for (Control child = form; child != null; child = control.GetChildAtPoint(control.PointToClient(point), GetChildAtPointSkip.Invisible))
				{
					control = child;
				}
				return control.Handle;
			}
		}
		return IntPtr.Zero;
	}
}
