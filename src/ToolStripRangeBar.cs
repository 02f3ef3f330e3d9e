using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// This class represents a ToolStripItem which behaves like a slider. It can be clicked
/// with the mouse and the slider will be set to the new value.
/// </summary>
public class ToolStripRangeBar : ToolStripItem
{
   private EventHandler valueChanged;
   private double minimum;
   private double current;
   private double maximum = 100;
   private StringFormat format = new StringFormat();

   public
   ToolStripRangeBar()
   {
      format.Alignment = StringAlignment.Far;
      format.LineAlignment = StringAlignment.Center;
      format.Trimming = StringTrimming.None;
      format.FormatFlags |= StringFormatFlags.NoWrap;
   }

   public void
   AddValueChanged(EventHandler handler)
   {
      valueChanged += handler;
   }

   public void
   RemoveValueChanged(EventHandler handler)
   {
      valueChanged -= handler;
   }

   public double
   GetMinimum()
   {
      return minimum;
   }

   public void
   SetMinimum(double value)
   {
      if(value == minimum) {
         return;
      }
      minimum = value;
      if(minimum > maximum) {
         minimum = maximum;
      }
      if(current < minimum) {
         current = minimum;
      }
      Redraw();
   }

   public double
   GetMaximum()
   {
      return maximum;
   }

   public void
   SetMaximum(double value)
   {
      if(value == maximum) {
         return;
      }
      maximum = value;
      if(maximum < minimum) {
         maximum = minimum;
      }
      if(current > maximum) {
         current = maximum;
      }
      Redraw();
   }

   public double
   GetValue()
   {
      return current;
   }

   public void
   SetValue(double value)
   {
      if(value == current) {
         return;
      }
      current = value;
      if(current < minimum) {
         current = minimum;
      }
      if(current > maximum) {
         current = maximum;
      }
      Redraw();
   }

   protected override void
   OnPaint(PaintEventArgs e)
   {
      Rectangle rc = new Rectangle(0, 0, Width, Height);
      try {
         Color borderColor = ProfessionalColors.ButtonSelectedHighlightBorder;
         Color fillColor = ProfessionalColors.ButtonSelectedHighlight;
         ToolStripProfessionalRenderer renderer;
         if(Owner != null && Owner.Renderer != null && Owner.Renderer is ToolStripProfessionalRenderer) {
            renderer = (ToolStripProfessionalRenderer)Owner.Renderer;
            borderColor = renderer.ColorTable.ButtonSelectedHighlightBorder;
            fillColor = renderer.ColorTable.ButtonSelectedHighlight;
         }
         Pen pen = new Pen(borderColor);
         SolidBrush brush = new SolidBrush(fillColor);
         rc.Inflate(-2, -3);
         e.Graphics.DrawRectangle(pen, rc.Left, rc.Top, rc.Width - 1, rc.Height - 1);
         int pos = (int)((rc.Width - 2) * (GetValue() - GetMinimum()) / Math.Max(1, GetMaximum() - GetMinimum()));
         if(pos > 0 && rc.Height - 2 > 0) {
            e.Graphics.FillRectangle(brush, new Rectangle(rc.Left + 1, rc.Top + 1, pos, rc.Height - 2));
         }
         e.Graphics.DrawLine(pen, rc.Left + 1 + pos, rc.Top + 1, rc.Left + 1 + pos, rc.Top + rc.Height - 1);
         rc.Width -= 2;
         e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, rc, format);
      }
      catch {
      }
   }

   protected override void
   OnMouseDown(MouseEventArgs e)
   {
      base.OnMouseDown(e);
      if(e.Button == MouseButtons.Left) {
         UpdateFromMouse(ItemX(e), false);
      }
   }

   protected override void
   OnMouseUp(MouseEventArgs e)
   {
      base.OnMouseUp(e);
      if(e.Button == MouseButtons.Left) {
         UpdateFromMouse(ItemX(e), true);
      }
   }

   protected override void
   OnMouseMove(MouseEventArgs e)
   {
      base.OnMouseMove(e);
      if(e.Button == MouseButtons.Left) {
         UpdateFromMouse(ItemX(e), false);
      }
   }

   protected override void
   OnMouseLeave(EventArgs e)
   {
      base.OnMouseLeave(e);
      if((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left) {
         Point pt = Parent.PointToClient(Cursor.Position);
         UpdateFromMouse(pt.X - Bounds.Left, true);
      }
   }

   // The point on the slider: Mono's ToolStrip hands its items the strip's coordinates.
   private int
   ItemX(MouseEventArgs e)
   {
      return Type.GetType("Mono.Runtime") != null ? e.X - Bounds.Left : e.X;
   }

   private void
   Redraw()
   {
      Invalidate();
   }

   private void
   UpdateFromMouse(int x, bool committed)
   {
      Rectangle rc = new Rectangle(0, 0, Width, Height);
      rc.Inflate(-2, -3);
      double val = GetMinimum() + ((GetMaximum() - GetMinimum()) * (x - rc.Left) / Math.Max(1, rc.Width));
      val = Math.Min(Math.Max(GetMinimum(), val), GetMaximum());
      if(val == current && !committed) {
         return;
      }
      SetValue(val);
      OnValueCommitted(committed);
      if(valueChanged != null) {
         valueChanged(this, new EventArgs());
      }
   }

   protected virtual void
   OnValueCommitted(bool committed)
   {
   }
}
