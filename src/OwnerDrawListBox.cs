using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

/// <summary>
/// A list of entries with an icon and an indent level, drawn by itself.
/// </summary>
public class OwnerDrawListBox : ListBox
{
	private int indent = 16;
	private bool showConnectors;
	private bool useGradient;

	public sealed class ListEntry
	{
		public object Value;
		public string DisplayText;
		public string SearchText;
		public string RawText;
		public Image Image;
		public bool Enabled;
		public int Level;

		public ListEntry(string text, Image image, object value, bool enabled, int level)
		{
			DisplayText = SearchText = RawText = text;
			Image = image;
			Value = value;
			Enabled = enabled;
			Level = level;
		}

		public override string ToString()
		{
			return DisplayText;
		}
	}

	public OwnerDrawListBox()
	{
		DrawMode = DrawMode.OwnerDrawFixed;
	}

	public void SetIndent(int value) { indent = value; Invalidate(); }

	public void SetShowConnectors(bool value) { showConnectors = value; Invalidate(); }

	public void SetUseGradient(bool value) { useGradient = value; Invalidate(); }

	public ListEntry GetSelectedEntry()
	{
		return SelectedItem as ListEntry;
	}

	public void SetSelectedEntry(ListEntry entry)
	{
		if (entry == null) SelectedIndex = -1;
		else SelectedItem = entry;
	}

	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		if (e.Index < 0 || e.Index >= Items.Count) return;
		ListEntry entry = Items[e.Index] as ListEntry;
		Rectangle bounds = e.Bounds;
		bool selected = (e.State & DrawItemState.Selected) != 0;
		using (Brush back = selected && useGradient
			? (Brush)new LinearGradientBrush(bounds, SystemColors.Highlight, BackColor, LinearGradientMode.Horizontal)
			: new SolidBrush(selected ? SystemColors.Highlight : BackColor))
		{
			e.Graphics.FillRectangle(back, bounds);
		}
		if (entry == null) return;
		int x = bounds.Left + 2 + entry.Level * indent;
		if (showConnectors && entry.Level > 0)
		{
			using (Pen pen = new Pen(SystemColors.GrayText) { DashStyle = DashStyle.Dot })
			{
				int mid = bounds.Top + bounds.Height / 2;
				e.Graphics.DrawLine(pen, x - indent / 2, bounds.Top, x - indent / 2, mid);
				e.Graphics.DrawLine(pen, x - indent / 2, mid, x, mid);
			}
		}
		if (entry.Image != null)
		{
			int size = bounds.Height - 4;
			e.Graphics.DrawImage(entry.Image, x, bounds.Top + 2, size, size);
			x += size + 4;
		}
		Color fore = !entry.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : ForeColor;
		TextRenderer.DrawText(e.Graphics, entry.DisplayText, Font, new Rectangle(x, bounds.Top, bounds.Right - x, bounds.Height),
			fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
	}
}
