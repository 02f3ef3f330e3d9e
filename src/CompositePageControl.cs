using System.Drawing;
using System.Drawing.Drawing2D;

public class CompositePageControl : BackdropForm
{
	public CompositePageControl() : base()
	{
	}

	protected override void DrawContent(Graphics graphics, RectangleF area)
	{
		base.DrawContent(graphics, area);
		PaintBackground(graphics, area);
		PaintChildren(graphics, area);
		PaintOverlay(graphics, area);
	}

	protected virtual void PaintChildren(Graphics graphics, RectangleF area)
	{
		Rectangle client = new Rectangle(0, 0, Size.Width, Size.Height);
		for (int index = Controls.Count - 1; index >= 0; index--)
		{
			if (Controls[index] is PaintHostControl)
			{
				PaintHostControl child = (PaintHostControl)Controls[index];
				RectangleF target = default(RectangleF);
				target.X = area.X + area.Width * (child.Bounds.X - client.X) / client.Width;
				target.Y = area.Y + area.Height * (child.Bounds.Y - client.Y) / client.Height;
				target.Width = area.Width * child.Bounds.Width / client.Width;
				target.Height = area.Height * child.Bounds.Height / client.Height;
				child.PaintContent(graphics, target);
			}
		}
	}

	protected virtual void PaintBackground(Graphics graphics, RectangleF area)
	{
	}

	protected virtual void PaintOverlay(Graphics graphics, RectangleF area)
	{
	}
}
