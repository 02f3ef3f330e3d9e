using System.Drawing;
using System.Windows.Forms;

public sealed class DragState
{
	public bool handled;
	public Form ownerForm;
	public Control targetControl;
	public int clicks;
	public MouseButtons button;
	public Point location = Point.Empty;

	public DragState(Form ownerForm, Control targetControl, int clicks, Point location, MouseButtons button)
	{
		this.ownerForm = ownerForm;
		this.targetControl = targetControl;
		this.clicks = clicks;
		this.location = location;
		this.button = button;
	}
}
