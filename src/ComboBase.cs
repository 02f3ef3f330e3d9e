using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A colour picker page that offers its colours in a list; picking one changes the colour.
/// </summary>
public class ComboBase : ColoredLabelBase
{
	protected ComboBox comboBox = new ComboBox();
	private bool isUpdating;

	public ComboBase()
	{
		comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		comboBox.Dock = DockStyle.Top;
		Controls.Add(comboBox);
		comboBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
	}

	protected string caption { get { return labelText; } set { labelText = value; } }
	protected bool modified { get { return isActive; } set { isActive = value; } }

	public virtual void RefreshCaption()
	{
	}

	public virtual void ReloadColor()
	{
	}

	public override void ApplyLocalization()
	{
		base.ApplyLocalization();
		RefreshCaption();
		ReloadColor();
	}

	protected override void ApplyTextColor(Color color)
	{
		base.ApplyTextColor(color);
		isUpdating = true;
		comboBox.SelectedIndex = -1;
		for (int i = 0; i < comboBox.Items.Count; i++)
		{
			if (((ColorEntry)comboBox.Items[i]).Color.ToArgb() == color.ToArgb())
			{
				comboBox.SelectedIndex = i;
				break;
			}
		}
		isUpdating = false;
	}

	private void OnSelectedIndexChanged(object sender, EventArgs e)
	{
		ColorEntry entry = comboBox.SelectedItem as ColorEntry;
		if (isUpdating || entry == null) return;
		textColor = entry.Color;
		OnChanged();
	}
}
