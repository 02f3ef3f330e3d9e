using System.Drawing;
using System.Windows.Forms;

public class PaintHostControl : UserControl
{
	public PaintHostControl()
		: base()
	{
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		PaintContent(e.Graphics, new RectangleF(0, 0, this.Size.Width - 1, this.Size.Height - 1));
	}

	public virtual void PaintContent(System.Drawing.Graphics graphics, RectangleF area)
	{ }
}
