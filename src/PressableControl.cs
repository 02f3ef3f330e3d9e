using System.Windows.Forms;

/// <summary>
/// A self-painted control with a 3D border style that knows while the left mouse button is held on it.
/// </summary>
public class PressableControl : Control
{
	private Border3DStyle borderStyle = Border3DStyle.Sunken;

	public bool IsPressed { get; private set; }

	public PressableControl()
	{
		SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
			| ControlStyles.OptimizedDoubleBuffer, true);
	}

	public Border3DStyle GetBorderStyle()
	{
		return borderStyle;
	}

	public void SetBorderStyle(Border3DStyle style)
	{
		borderStyle = style;
		Invalidate();
	}

	protected override void OnMouseDown(MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			IsPressed = true;
		}
		base.OnMouseDown(e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		IsPressed = false;
		base.OnMouseUp(e);
	}
}
