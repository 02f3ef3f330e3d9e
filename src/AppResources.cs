using System.Drawing;

// Stand-in for the missing picture resources: every picture is a blank placeholder.
public static class AppResources
{
	private static Bitmap Blank() { return new Bitmap(16, 16); }

	public static Bitmap GetBitmap01() { return Blank(); }
	public static Bitmap GetBitmap02() { return Blank(); }
	public static Bitmap GetBitmap03() { return Blank(); }
	public static Bitmap GetBitmap04() { return Blank(); }
	public static Bitmap GetBitmap05() { return Blank(); }
	public static Bitmap GetBitmap07() { return Blank(); }
	public static Bitmap GetBitmap08() { return Blank(); }
	public static Bitmap GetBitmap09() { return Blank(); }
	public static Bitmap GetBitmap10() { return Blank(); }
	public static Bitmap GetBitmap11() { return Blank(); }
	public static Bitmap GetBitmap13() { return Blank(); }
	public static Bitmap GetBitmap14() { return Blank(); }
	public static Bitmap GetBitmap18() { return Blank(); }
	public static Bitmap GetBitmap20() { return Blank(); }
	public static Bitmap GetBitmap21() { return Blank(); }
	public static Bitmap GetBitmap23() { return Blank(); }
	public static Bitmap GetBitmap29() { return Blank(); }
	public static Bitmap GetBitmap30() { return Blank(); }
	public static Bitmap GetBitmap32() { return Blank(); }
	public static Bitmap GetBitmap34() { return Blank(); }
	public static Bitmap GetBitmap38() { return Blank(); }
	public static Bitmap GetBitmap39() { return Blank(); }
	public static Bitmap GetBitmap40() { return Blank(); }
	public static Bitmap GetBitmap41() { return Blank(); }
	public static Bitmap GetBitmap42() { return Blank(); }
	public static Bitmap GetBitmap44() { return Blank(); }
	public static Bitmap GetBitmap45() { return Blank(); }
	public static Bitmap GetBitmap47() { return Blank(); }
	public static Bitmap GetBitmap48() { return Blank(); }
	public static Bitmap GetBitmap49() { return Blank(); }
	public static Bitmap GetBitmap50() { return Blank(); }
	public static Bitmap GetBitmap51() { return Blank(); }
	public static Bitmap GetBitmap52() { return Blank(); }
	public static Bitmap GetBitmap53() { return Blank(); }
	public static Bitmap GetBitmap54() { return Blank(); }
	public static Bitmap GetBitmap55() { return Blank(); }
	public static Bitmap GetBitmap56() { return Blank(); }
	public static Bitmap GetBitmap57() { return Blank(); }
	public static Bitmap GetBitmap58() { return Blank(); }
	public static Bitmap GetBitmap59() { return Blank(); }
	public static Bitmap GetBitmap60() { return Blank(); }
	public static Bitmap GetBitmap61() { return Blank(); }
	public static Bitmap GetBitmap62() { return Blank(); }
	public static Bitmap GetBitmap64() { return Blank(); }
	public static Bitmap GetBitmap68() { return Blank(); }
	public static Bitmap GetBitmap69() { return Blank(); }
	public static Bitmap GetBitmap70() { return Blank(); }
	public static Bitmap GetBitmap71() { return Blank(); }
	public static Bitmap GetBitmap72() { return Blank(); }
	public static Bitmap GetBitmap73() { return Blank(); }
	public static Bitmap GetBitmap74() { return Blank(); }
	public static Icon GetIcon04() { return Icon.FromHandle(Blank().GetHicon()); }
	public static Icon GetIcon05() { return Icon.FromHandle(Blank().GetHicon()); }
	public static Icon GetIcon10() { return Icon.FromHandle(Blank().GetHicon()); }
}
