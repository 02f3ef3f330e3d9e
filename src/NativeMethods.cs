using System;
using System.Runtime.InteropServices;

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
}
