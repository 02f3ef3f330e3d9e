using System;
using System.Runtime.InteropServices;

// The base of the off-screen bitmaps.
public class ImageBase
{
}

// gdi32 and msimg32 calls for drawing a bitmap with its alpha onto a device context.
public static class NativeGdi
{
	[StructLayout(LayoutKind.Sequential)]
	public struct NativeBlendFunction
	{
		public byte BlendOp;
		public byte BlendFlags;
		public byte SourceConstantAlpha;
		public byte AlphaFormat;

		public NativeBlendFunction(byte op, byte flags, byte alpha, byte format)
		{
			BlendOp = op;
			BlendFlags = flags;
			SourceConstantAlpha = alpha;
			AlphaFormat = format;
		}
	}

	[DllImport("gdi32.dll")]
	public static extern IntPtr SelectObject(IntPtr hdc, IntPtr obj);

	[DllImport("gdi32.dll")]
	public static extern bool DeleteObject(IntPtr obj);

	[DllImport("gdi32.dll")]
	public static extern bool DeleteDC(IntPtr hdc);

	[DllImport("gdi32.dll")]
	public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

	[DllImport("msimg32.dll")]
	public static extern bool AlphaBlend(IntPtr dest, int x, int y, int width, int height, IntPtr source, int sx, int sy, int swidth, int sheight, NativeBlendFunction blend);
}

// winmm mixer calls for the speaker volume.
public static class MciInterop
{
	public const int MMSYSERR_NOERROR = 0;
	public const int MIXER_GETLINEINFOF_COMPONENTTYPE = 3;
	public const int MIXER_GETLINECONTROLSF_ONEBYTYPE = 2;
	public const int MIXER_GETCONTROLDETAILSF_VALUE = 0;
	public const int MIXERLINE_COMPONENTTYPE_DST_SPEAKERS = 4;
	public const int MIXERCONTROL_CONTROLTYPE_VOLUME = 0x50030001;

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 152)]
	public struct MIXERCONTROL
	{
		public int cbStruct;
		public int dwControlID;
		public int dwControlType;
		public int fdwControl;
		public int cMultipleItems;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string szShortName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szName;
		public int lMinimum;
		public int lMaximum;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct MIXERLINECONTROLS
	{
		public int cbStruct;
		public int dwLineID;
		public int dwControlType;
		public int cControls;
		public int cbmxctrl;
		public IntPtr pamxctrl;
	}

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	public struct MIXERLINE
	{
		public int cbStruct;
		public int dwDestination;
		public int dwSource;
		public int dwLineID;
		public int fdwLine;
		public int dwUser;
		public int dwComponentType;
		public int cChannels;
		public int cConnections;
		public int cControls;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
		public string szShortName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
		public string szName;
		public int dwType;
		public int dwDeviceID;
		public short wMid;
		public short wPid;
		public int vDriverVersion;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string szPname;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct MIXERCONTROLDETAILS
	{
		public int cbStruct;
		public int dwControlID;
		public int cChannels;
		public int item;
		public int cbDetails;
		public IntPtr paDetails;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct MIXERCONTROLDETAILS_UNSIGNED
	{
		public int dwValue;
	}

	[DllImport("winmm.dll")]
	public static extern int mixerOpen(out int handle, int id, int callback, int instance, int flags);

	[DllImport("winmm.dll")]
	public static extern int mixerClose(int handle);

	[DllImport("winmm.dll")]
	public static extern int mixerGetLineInfo(int handle, ref MIXERLINE line, int flags);

	[DllImport("winmm.dll")]
	public static extern int mixerGetLineControls(int handle, ref MIXERLINECONTROLS controls, int flags);

	[DllImport("winmm.dll")]
	public static extern int mixerGetControlDetails(int handle, ref MIXERCONTROLDETAILS details, int flags);

	[DllImport("winmm.dll")]
	public static extern int mixerSetControlDetails(int handle, ref MIXERCONTROLDETAILS details, int flags);
}
