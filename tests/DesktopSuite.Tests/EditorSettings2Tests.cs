using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[Collection("Editor")]
public class EditorSettings2Tests
{
	static void Pump(int ms = 150)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
	}

	static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	// Opens the editor's settings window as 'editor --settings' does and shows one of its pages.
	static BufferedNotifier ShowPage(SettingsHostForm form, int index)
	{
		form.Show();
		Pump();
		((ListBox)form.Controls.Find("PageList", true)[0]).SelectedIndex = index;
		Pump(20);
		return (BufferedNotifier)form.Controls.Find("ContentPanel", true)[0].Controls[0];
	}

	// Saves the page's settings as a preset through its Save button and the file dialog.
	static void SavePreset(BufferedNotifier page, string toolStrip, string name)
	{
		EditorHarness.OnDialog(d =>
		{
			EditorHarness.Find<ComboBox>(d, c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = name;
			EditorHarness.Find<Button>(d, b => b.Text == "Save").PerformClick();
		});
		Field<ToolStrip>(page, toolStrip).Items[0].PerformClick();
	}

	[Fact]
	public void TitleStylesAreEditedAndSavedAsAPresetThatLoadsBack()
	{
		using (EditorHarness h = new EditorHarness(""))
		{
			AppContext3 context = new AppContext3();
			using (SettingsHostForm form = Program.OpenEditorSettings(context))
			{
				BufferedNotifier page = ShowPage(form, 0);
				NumericUpDown width = Field<NumericUpDown>(page, "widgetNumberMainWidth");
				width.Value = 7;
				Assert.Equal(7, context.Options.WindowSection.Layout.MainTitle.normalStyle.GetWeight());
				SavePreset(page, "widgetToolBar", "mine");
				Assert.True(File.Exists(Path.Combine(context.GetPresetFolder(), "mine" + new LayoutSettings3().TypeKey())));
				ComboBox presets = Field<ComboBox>(page, "widgetComboEditorType");
				Assert.Equal("mine", presets.Text);
				width.Value = 3;
				presets.SelectedIndex = 0;
				presets.SelectedIndex = 1;
				Pump();
				Assert.Equal(7, width.Value);
				ProfileSettings saved = new ProfileSettings();
				saved.LoadFile(Program.EditorSettingsFile());
				Assert.Equal(7, saved.WindowSection.Layout.MainTitle.normalStyle.GetWeight());
			}
		}
	}
	[Fact]
	public void TheGridLayoutIsEditedAndSavedAsAProfileThatLoadsBack()
	{
		using (EditorHarness h = new EditorHarness(""))
		{
			AppContext3 context = new AppContext3();
			using (SettingsHostForm form = Program.OpenEditorSettings(context))
			{
				BufferedNotifier page = ShowPage(form, 1);
				Field<TaggedComboBox>(page, "modeComboBox").SelectByNumber(1, 0);
				Field<NumericUpDown>(page, "countUpDown").Value = 3;
				Field<NumericUpDown>(page, "paddingUpDown").Value = 9;
				Field<NumericUpDown>(page, "cellWidthUpDown").Value = 50;
				LayoutSettings layout = context.Options.WindowSection.Panels;
				Assert.Equal(new[] { 1, -1, 3, 9, 50 }, new[] { layout.Mode, layout.Columns, layout.Rows, layout.Padding.Bottom, layout.Cell.Width });
				Assert.Equal("Rows", Field<Label>(page, "countLabel").Text);
				SavePreset(page, "profileToolStrip", "wide");
				ComboBox profiles = Field<ComboBox>(page, "profileComboBox");
				Assert.Equal("wide", profiles.Text);
				Field<TaggedComboBox>(page, "modeComboBox").SelectByNumber(0, 0);
				Field<NumericUpDown>(page, "paddingUpDown").Value = 1;
				profiles.SelectedIndex = 0;
				profiles.SelectedIndex = 1;
				Pump();
				Assert.Equal(new[] { 1, 3, 9 }, new[] { layout.Mode, layout.Rows, layout.Padding.Bottom });
				Assert.Equal(3, Field<NumericUpDown>(page, "countUpDown").Value);
				ProfileSettings saved = new ProfileSettings();
				saved.LoadFile(Program.EditorSettingsFile());
				Assert.Equal(9, saved.WindowSection.Panels.Padding.Bottom);
			}
		}
	}

	[Fact]
	public void FindTextInDocumentsKeepsTheDocumentsThatHoldIt()
	{
		using (EditorHarness h = new EditorHarness("alpha\nBeta gamma"))
		{
			string other = Path.Combine(h.Folder, "b.txt");
			File.WriteAllText(other, "betamax");
			EntryCollection documents = new EntryCollection(null, false);
			foreach (string file in new[] { h.File, other, Path.Combine(h.Folder, "none.txt") })
			{
				documents.AddDocument(new Document(file));
			}
			PageSelectDialog dialog = new PageSelectDialog();
			dialog.LoadSources(documents, new List<string> { "delta", "beta" }, false, true);
			dialog.Show();
			Button run = EditorHarness.Find<Button>(dialog, b => b.Name == "btnCancel");
			run.PerformClick();
			Assert.Equal("0 installations found", EditorHarness.Find<Label>(dialog, l => l.Name == "lblProgress").Text);
			Assert.True(dialog.Visible);
			dialog.Controls[0].Controls["comboInstallLocation"].Text = "beta";
			run.PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal(1, dialog.GetResults().GetDocumentCount());
			Assert.Equal(h.File, dialog.GetResults().GetDocument(0).GetPath());
		}
	}
}
