using System.Windows.Forms;

// A TrackBar on a tool or status strip.
public class ZoomTrackHost : ToolStripControlHost
{
	public ZoomTrackHost()
		: base(new TrackBar())
	{
	}

	public TrackBar GetTrackBar()
	{
		return (TrackBar)Control;
	}
}
