using System.Drawing;

public sealed class DefaultPanel : DisplayOptions
{
	#region Constructors

	public DefaultPanel()
	{
		// A new style starts from the values a style file without entries gives.
		ReadFrom(new ConfigReader(), string.Empty);
	}
	#endregion

	// The names the theme pages use for the style: the desktop page's names.
	public double CornerRadius { get { return GetWeight(); } set { SetWeight(value); } }
	public int CornerStyle { get { return GetStyle(); } set { SetStyle(value); } }
	public Color StartColor { get { return GetBackColor(); } set { SetBackColor(value); } }
	public Color EndColor { get { return GetForeColor(); } set { SetForeColor(value); } }
	public int GradientMode { get { return GetAngle(); } set { SetAngle(value); } }
	public double BorderWidth { get { return GetOpacity(); } set { SetOpacity(value); } }
	public Color BorderColor { get { return GetHighlightColor(); } set { SetHighlightColor(value); } }
	/// <summary>
	/// Assigning null keeps the current font.
	/// </summary>
	public Font Font { get { return CreateFont(); } set { if (value != null) ApplyFont(value); } }
	/// <summary>
	/// Reads and writes lineColor directly, unlike the other properties.
	/// </summary>
	public Color ForeColor { get { return lineColor; } set { lineColor = value; } }

	/// <summary>
	/// Goes through the Font setter, so a null font is ignored here too.
	/// </summary>
	public void SetFont(Font value) { Font = value; }
}
