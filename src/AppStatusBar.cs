using System.Windows.Forms;

public class AppStatusBar : StatusStrip
{
	private readonly GradientToolStripRenderer renderer = new GradientToolStripRenderer();

	public AppStatusBar()
	{
		Renderer = renderer;
	}

	public GradientToolStripRenderer GetRenderer()
	{
		return renderer;
	}
}
