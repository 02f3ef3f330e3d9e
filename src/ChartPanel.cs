using System;
using System.Drawing;

// The picture of the floating display: the session's background with its clock face showing the time.
public sealed class ChartPanel : PaintHostControl
{
	private ClientSession session;
	private readonly PaintBrushStyle style = new PaintBrushStyle();

	public void Attach(ClientSession session)
	{
		this.session = session;
		Invalidate();
	}

	public override void PaintContent(Graphics graphics, RectangleF area)
	{
		if (session == null)
		{
			return;
		}
		session.Info.Background.Draw(graphics, area, 1f, style, true);
		session.Info.Face.Draw(graphics, area, DateTime.Now, ForeColor, false);
	}
}
