using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// The editors of the reminder actions in ReminderDialog, on ColorPairEditor's pattern: load, align the value
// column (SetValueOffset), and apply.
public class DailyRulePanel : UserControl
{
	private readonly Label label = new Label();
	private readonly ComboBox valueBox = new ComboBox();
	private int valueOffset = 83;
	// The rule of the reminder being edited: OK applies the panel to it, Preview to a copy.
	private DailyRule editedRule;

	public DailyRulePanel() : this("Text:")
	{
	}

	protected DailyRulePanel(string caption)
	{
		label.AutoSize = true;
		label.Location = new Point(0, 3);
		label.Text = caption;
		valueBox.Location = new Point(valueOffset, 0);
		valueBox.Width = 240;
		valueBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		Controls.Add(valueBox);
		Controls.Add(label);
	}

	protected override void OnLayout(LayoutEventArgs e)
	{
		base.OnLayout(e);
		valueBox.SetBounds(valueOffset, 0, ClientSize.Width - valueOffset, valueBox.Height);
	}

	public void LoadRule(DailyRule rule)
	{
		editedRule = rule;
		valueBox.Text = rule.Value;
	}

	public void SetValueOffset(int labelWidth, bool resizeNow)
	{
		valueOffset = labelWidth;
		if (resizeNow)
		{
			PerformLayout();
		}
	}

	public void ApplyRule(DailyRule rule)
	{
		rule.Value = valueBox.Text;
		if (rule == editedRule && valueBox.Text.Length > 0 && !valueBox.Items.Contains(valueBox.Text))
		{
			valueBox.Items.Add(valueBox.Text);	// offered again, and handed back by GetItems()
		}
	}

	public List<string> GetItems()
	{
		List<string> items = new List<string>();
		foreach (object item in valueBox.Items)
		{
			items.Add(item.ToString());
		}
		return items;
	}

	public void SetItems(List<string> items)
	{
		valueBox.Items.Clear();
		valueBox.Items.AddRange(items.ToArray());
	}
}

public sealed class ListRulePanel : DailyRulePanel
{
	public ListRulePanel() : base("Item:")
	{
	}
}

// Edits the texts of the message popup (TextSection): title, text and window caption.
public sealed class WeeklyRulePanel : UserControl
{
	private readonly TextBox[] boxes = new TextBox[3];
	private int valueOffset = 83;

	public WeeklyRulePanel()
	{
		SuspendLayout();
		string[] captions = { "Title:", "Text:", "Caption:" };
		for (int i = 0; i < boxes.Length; i++)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Location = new Point(0, 3 + 27 * i);
			label.Text = captions[i];
			boxes[i] = new TextBox();
			boxes[i].Top = 27 * i;
			Controls.Add(boxes[i]);
			Controls.Add(label);
		}
		ResumeLayout();
	}

	protected override void OnLayout(LayoutEventArgs e)
	{
		base.OnLayout(e);
		foreach (TextBox box in boxes)
		{
			box.SetBounds(valueOffset, box.Top, ClientSize.Width - valueOffset, box.Height);
		}
	}

	public void LoadTexts(TextSection section)
	{
		boxes[0].Text = section.Title;
		boxes[1].Text = section.Description;
		boxes[2].Text = section.Footer;
	}

	public void SetValueOffset(int labelWidth, bool resizeNow)
	{
		valueOffset = labelWidth;
		if (resizeNow)
		{
			PerformLayout();
		}
	}

	public void ApplyTexts(TextSection section)
	{
		section.Title = boxes[0].Text;
		section.Description = boxes[1].Text;
		section.Footer = boxes[2].Text;
	}
}
