using System.Windows.Forms;
using System.Drawing.Imaging;

/// <summary>
/// Specifies the colors used to paint all user interface elements.
/// </summary>
public sealed class SystemColorTable : ProfessionalColorTable
{
	public SystemColorTable()
	{
		UseSystemColors = true;
	}
}
