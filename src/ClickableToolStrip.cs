using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A breadcrumb bar: one button per path part; a click reports the part's index as the sender.
/// </summary>
public class ClickableToolStrip : ToolStrip
{
	private EventHandler itemClicked;

	public void AddItemClicked(EventHandler handler)
	{
		itemClicked += handler;
	}

	// Shows the parts, the icon on the last (active) one.
	public void SetItems(Icon icon, List<string> texts)
	{
		Items.Clear();
		for (int i = 0; i < texts.Count; i++)
		{
			if (i > 0) Items.Add(new ToolStripLabel(">"));
			ToolStripButton button = new ToolStripButton(texts[i]);
			button.Tag = i;
			if (i == texts.Count - 1 && icon != null) button.Image = icon.ToBitmap();
			Items.Add(button);
		}
	}

	protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
	{
		base.OnItemClicked(e);
		if (itemClicked != null && e.ClickedItem.Tag is int) itemClicked(e.ClickedItem.Tag, EventArgs.Empty);
	}
}
