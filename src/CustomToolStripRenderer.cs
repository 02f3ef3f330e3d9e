using System.Windows.Forms;

/// <summary>
/// Paints a tool strip flat in the system colours.
/// </summary>
public class CustomToolStripRenderer : ToolStripProfessionalRenderer
{
	public CustomToolStripRenderer() : base(new SystemColorTable())
	{
		RoundedEdges = false;
	}
}
