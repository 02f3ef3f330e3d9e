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
}
