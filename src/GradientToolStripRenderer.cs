using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// The renderer of the suite's menu, tool and status strips.
public class GradientToolStripRenderer : ToolStripProfessionalRenderer
{
	// Corner radius of the strip's frame.
	public int cornerRadius;
	// Draw a frame around the strip.
	public bool drawBorder;
	// Fill the strip with a top-to-bottom gradient.
	public bool drawBackground;

	public int CornerRadius { get { return cornerRadius; } set { cornerRadius = value; } }
	public bool DrawBackground { get { return drawBackground; } set { drawBackground = value; } }
	public bool DrawBorder { get { return drawBorder; } set { drawBorder = value; } }

	protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
	{
		if (!drawBackground || e.ToolStrip is ToolStripDropDown)
		{
			base.OnRenderToolStripBackground(e);
			return;
		}
		Rectangle bounds = new Rectangle(Point.Empty, e.ToolStrip.Size);
		using (LinearGradientBrush brush = new LinearGradientBrush(bounds, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.Vertical))
		{
			e.Graphics.FillRectangle(brush, bounds);
		}
	}

	protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
	{
		if (!drawBorder || e.ToolStrip is ToolStripDropDown)
		{
			base.OnRenderToolStripBorder(e);
			return;
		}
		Rectangle r = new Rectangle(0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
		int d = 2 * cornerRadius;
		using (GraphicsPath path = new GraphicsPath())
		using (Pen pen = new Pen(SystemColors.ControlDark))
		{
			if (d > 0 && d < r.Width && d < r.Height)
			{
				path.AddArc(r.X, r.Y, d, d, 180, 90);
				path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
				path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
				path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
				path.CloseFigure();
			}
			else
			{
				path.AddRectangle(r);
			}
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.DrawPath(pen, path);
		}
	}
}
