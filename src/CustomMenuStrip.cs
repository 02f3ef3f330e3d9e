/// <summary>
/// Menu strip that installs a GradientToolStripRenderer at construction and returns that same
/// instance from GetRenderer.
/// </summary>
public sealed class CustomMenuStrip : System.Windows.Forms.MenuStrip
{
    GradientToolStripRenderer renderer = new GradientToolStripRenderer();

    public CustomMenuStrip()
    {
        this.Renderer = renderer;
    }

    public GradientToolStripRenderer GetRenderer()
    {
        return renderer;
    }

}
