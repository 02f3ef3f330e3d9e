using System.Runtime.InteropServices;
using System.Windows.Forms;

public sealed class TopMostHelper
{
	private const uint SWP_NOSIZE     = 0x0001;
	private const uint SWP_NOMOVE     = 0x0002;
	private const uint SWP_NOZORDER   = 0x0004;
	private const uint SWP_NOACTIVATE = 0x0010;

	//----------------------------------------------------------------------------

	public TopMostHelper()
	{
	}

	//--------------------------------------------------------------------
	// 0 - NoTop, 1 - Onlytop, 2 - Always
	//--------------------------------------------------------------------

	public static void SetTopMostMode(System.Windows.Forms.Form form, int topType)
	{
		if (0 == topType)
		{
			NativeMethods.SetWindowPos(form.Handle, NativeMethods.HWND_NOTOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
		}
		else if (1 == topType)
		{
			if (false == form.TopMost)
				form.TopMost = true;

			if (false == form.TopLevel)
				form.TopLevel = true;

			NativeMethods.SetWindowPos(form.Handle, NativeMethods.HWND_TOP, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
		}
		else if (2 == topType)
		{
			NativeMethods.SetWindowPos(form.Handle, NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
		}
	}

	//--------------------------------------------------------------------

	public static bool PreventZOrderChange(ref System.Windows.Forms.Message m)
	{
		try
		{
			if (m.Msg == 0x46)
			{
				NativeMethods.WindowPos wp = (NativeMethods.WindowPos) Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.WindowPos));
				wp.flags = wp.flags | SWP_NOZORDER;
				Marshal.StructureToPtr(wp, m.LParam, true);

				return true;
			}
		}
		catch
		{}

		return false;
	}
}
