using System.Windows.Forms;

public class ThemedToolStrip : ToolStrip
{
	private readonly GradientToolStripRenderer renderer = new GradientToolStripRenderer();

	public ThemedToolStrip()
	{
		Renderer = renderer;
	}

	public GradientToolStripRenderer GetRenderer()
	{
		return renderer;
	}
}
