// The stopwatch's formats and separators.
public static class Resources
{
	public static string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
	public static string PlusSign = "+";
	public static string TwoDigits = "00";
	public static string OneDigit = "0";
	public static string ThreeDigits = "000";
	public static string Colon = ":";
	public static string Period = ".";
	public static string MillisecondsSeparator = "";
}
