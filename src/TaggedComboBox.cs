using System.Windows.Forms;

/// <summary>
/// A combo box whose items each carry a number.
/// </summary>
public class TaggedComboBox : ComboBox
{
	private sealed class TaggedItem
	{
		public string Text;
		public int Number;

		public override string ToString()
		{
			return Text;
		}
	}

	public void AddItem(string text, int number)
	{
		TaggedItem item = new TaggedItem();
		item.Text = text;
		item.Number = number;
		Items.Add(item);
	}

	// Selects the item with the number, else the one with the fallback number, else none.
	public void SelectByNumber(int number, int fallback)
	{
		int index = IndexOfNumber(number);
		SelectedIndex = index >= 0 ? index : IndexOfNumber(fallback);
	}

	public int GetSelectedNumber(int defaultValue)
	{
		TaggedItem item = SelectedItem as TaggedItem;
		return item == null ? defaultValue : item.Number;
	}

	private int IndexOfNumber(int number)
	{
		for (int i = 0; i < Items.Count; i++)
		{
			if (((TaggedItem)Items[i]).Number == number) return i;
		}
		return -1;
	}
}
