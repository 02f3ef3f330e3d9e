using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public class ColorSwatch3 : PressableControl
{
    private Color fillColor = Color.Black;

    public ColorSwatch3()
    {
    }

    public Color GetFillColor()
    {
        return this.fillColor;
    }

    public void SetFillColor(Color color)
    {
        this.fillColor = color;
        base.Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        this.DrawBackground(e.Graphics);
        this.DrawGradient(e.Graphics);
        this.DrawBorder(e.Graphics);
    }

    private void DrawBackground(Graphics graphics)
    {
        HatchBrush brush = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White);
        graphics.RenderingOrigin = new Point(0, 0);
        graphics.FillRectangle(brush, 0, 0, base.ClientSize.Width - 1, base.ClientSize.Height - 1);
    }

    private void DrawGradient(Graphics graphics)
    {
        LinearGradientBrush brush = new LinearGradientBrush(base.ClientRectangle, Color.FromArgb(255, this.fillColor), this.fillColor, LinearGradientMode.Vertical);
        graphics.FillRectangle(brush, 0, 0, base.ClientSize.Width - 1, base.ClientSize.Height - 1);
    }

    private void DrawBorder(Graphics graphics)
    {
        ControlPaint.DrawBorder3D(graphics, base.ClientRectangle, this.GetBorderStyle());
    }
}
