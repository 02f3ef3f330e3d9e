using System.Drawing;

/// <summary>
/// Offers a fixed list of sixteen named colours, each stored with its RGB value.
/// </summary>
public sealed class ColorListControl : ComboBase
{
	#region Constructors

	public ColorListControl()
	{
		// Matches the first entry added below.
		caption		=	"Black";
		modified		=	false;

		// BeginUpdate/EndUpdate keep the box from redrawing after each of the sixteen adds; Clear
		// first keeps the list to exactly these entries.
		comboBox.BeginUpdate();
		comboBox.Items.Clear();
		// Channels use 0x00, 0x80, 0xC0 or 0xFF, so Maroon is red 128, green 0, blue 0.
		comboBox.Items.Add ( new gh.ColorEntry ( "Black", Color.FromArgb ( 0x00, 0x00, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Maroon", Color.FromArgb ( 0x80, 0x00, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Green", Color.FromArgb ( 0x00, 0x80, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Olive", Color.FromArgb ( 0x80, 0x80, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Navy", Color.FromArgb ( 0x00, 0x00, 0x80 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Purple", Color.FromArgb ( 0x80, 0x00, 0x80 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Teal", Color.FromArgb ( 0x00, 0x80, 0x80 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Gray", Color.FromArgb ( 0x80, 0x80, 0x80 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Red", Color.FromArgb ( 0xFF, 0x00, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Lime", Color.FromArgb ( 0x00, 0xFF, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Blue", Color.FromArgb ( 0x00, 0x00, 0xFF ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Aqua", Color.FromArgb ( 0x00, 0xFF, 0xFF ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Fuchsia", Color.FromArgb ( 0xFF, 0x00, 0xFF ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Yellow", Color.FromArgb ( 0xFF, 0xFF, 0x00 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "Silver", Color.FromArgb ( 0xC0, 0xC0, 0xC0 ) ) );
		comboBox.Items.Add ( new gh.ColorEntry ( "White", Color.FromArgb ( 0xFF, 0xFF, 0xFF ) ) );
		comboBox.EndUpdate();

	}
	#endregion 

	#region Methods

	public override	void	ReloadColor()
	{
		// The base reload runs first, then the caption is set again.
		base.ReloadColor();
		caption		=	TranslateText ( "LinieFarbe", "Black" );
	}
	#endregion
}
