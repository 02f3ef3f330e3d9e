using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TimerJobTests
{
	static T Find<T>(Control root, string name) where T : Control
	{
		return (T)root.Controls.Find(name, true)[0];
	}

	[Fact]
	public void ReminderEditorSetsWeekdaysTimeRepeatAndAction()
	{
		using (ReminderDialog dialog = new ReminderDialog())
		{
			dialog.SetSettings(new ListEntry());
			dialog.Show();
			Find<TextBox>(dialog, "messageTextBox").Text = "Call home";
			Find<TaggedComboBox>(dialog, "dateModeComboBox").SelectByNumber(2, 0);
			CheckedListBox days = Find<CheckedListBox>(dialog, "weekdayListBox");
			Assert.True(days.Visible);
			Assert.False(Find<DateTimePicker>(dialog, "datePicker").Visible);
			for (int i = 0; i < 7; i++)
			{
				days.SetItemChecked(i, i == 0 || i == 6);
			}
			Find<DateTimePicker>(dialog, "timePicker").Value = DateTime.Today.AddHours(7).AddMinutes(45);
			Find<TaggedComboBox>(dialog, "repeatComboBox").SelectByNumber(2, 0);
			Assert.True(Find<TaggedComboBox>(dialog, "intervalComboBox").Visible);
			Find<TaggedComboBox>(dialog, "intervalComboBox").SelectByNumber(600, 0);
			Find<TaggedComboBox>(dialog, "kindComboBox").SelectByNumber(4, 0);
			Assert.IsType<ColorPairEditor>(Find<Panel>(dialog, "kindPanel").Controls[0]);
			Find<Button>(dialog, "btnOK").PerformClick();
			ListEntry entry = dialog.GetSettings();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal("Call home", entry.Text);
			Assert.Equal(new[] { 2, 1 | 64, 7, 45, 2, 600 }, new[] { entry.Kind, entry.Weekdays, entry.bxk, entry.bxl, entry.bxm, entry.bxn });
			Assert.IsType<ColorSettings>(entry.bxh);
		}
	}
}
