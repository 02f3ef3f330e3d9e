using System.Windows.Forms;

public class ThemedContextMenu : ContextMenuStrip
{
	public ThemedContextMenu()
	{
		Renderer = new GradientToolStripRenderer();
	}
}
