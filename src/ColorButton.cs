using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A colour box; a click picks its colour in the ColorPickerDialog.
/// The click event comes before the dialog opens, the change event after a colour was picked.
/// </summary>
public class ColorButton : PressableControl
{
	private Color color = Color.Black;
	private EventHandler changed;
	private EventHandler clicked;
	private ToolTip toolTip = new ToolTip();

	public Color GetColor()
	{
		return color;
	}

	public void SetColor(Color value)
	{
		color = value;
		Invalidate();
	}

	public void AddClickHandler(EventHandler handler) { clicked += handler; }

	public void AddChangedHandler(EventHandler handler) { changed += handler; }

	// The property and event names the desktop theme pages use.
	public Color ColorA { get { return GetColor(); } set { SetColor(value); } }

	public event EventHandler ColorAChanged { add { changed += value; } remove { changed -= value; } }

	public event EventHandler Clicked { add { clicked += value; } remove { clicked -= value; } }

	public Border3DStyle BorderStyle3D { get { return GetBorderStyle(); } set { SetBorderStyle(value); } }

	// Shows the tooltip text found under the key in the language.
	public void ApplyDisplayContext(SelectionManager manager, string key)
	{
		ResourceLookup lookup = new ResourceLookup();
		lookup.SetLanguage(manager, string.Empty);
		toolTip.SetToolTip(this, lookup.GetItemString(key, "Click to choose a color"));
	}

	protected override void OnClick(EventArgs e)
	{
		base.OnClick(e);
		if (clicked != null) clicked(this, e);
		using (ColorPickerDialog dialog = new ColorPickerDialog())
		{
			dialog.SetSelectedColor(color);
			if (dialog.ShowDialog(FindForm()) != DialogResult.OK) return;
			SetColor(dialog.GetSelectedColor());
		}
		if (changed != null) changed(this, EventArgs.Empty);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		using (SolidBrush brush = new SolidBrush(Enabled ? color : SystemColors.Control))
		{
			e.Graphics.FillRectangle(brush, ClientRectangle);
		}
		ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, GetBorderStyle());
	}
}
