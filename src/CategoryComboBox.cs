using System.Windows.Forms;

/// <summary>
/// Chooses one of the desktop host's tabs ("Tab 1", "Tab 2", ...), keeping the choice when refilled.
/// </summary>
public sealed class CategoryComboBox : ComboBox
{
	public CategoryComboBox()
	{
		DropDownStyle = ComboBoxStyle.DropDownList;
	}

	public void Populate(Workspace2 host)
	{
		int selected = SelectedIndex;
		BeginUpdate();
		Items.Clear();
		for (int i = 0; i < host.Tabs.Count; i++)
		{
			Items.Add(AppSettings.BlockTag + " " + (i + 1));
		}
		SelectedIndex = selected >= 0 && selected < Items.Count ? selected : Items.Count > 0 ? 0 : -1;
		EndUpdate();
	}

	// Owner-drawn: each item is drawn as its name on the state's background.
	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		e.DrawBackground();
		if (e.Index >= 0 && e.Index < Items.Count)
		{
			TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
		e.DrawFocusRectangle();
		base.OnDrawItem(e);
	}
}
