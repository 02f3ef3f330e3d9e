using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[Collection("Editor")]
public class EditorTests
{
	[Fact]
	public void OpensTheFileAndSavesWhatIsTyped()
	{
		using (EditorHarness h = new EditorHarness("hello world"))
		{
			h.Start();
			Assert.Equal("hello world", h.Editor.Text);
			Assert.Equal("Simple Text Editor", h.Form.Text);
			h.Editor.Select(h.Editor.TextLength, 0);
			h.Editor.SelectedText = "!";
			Assert.Equal("Simple Text Editor (Unsaved)", h.Form.Text);
			h.Click("saveToolStripMenuItem");
			Assert.Equal("hello world!", File.ReadAllText(h.File));
			Assert.Equal("Simple Text Editor", h.Form.Text);
		}
	}

	[Fact]
	public void SaveAsWritesANewFile()
	{
		using (EditorHarness h = new EditorHarness("text"))
		{
			h.Start();
			h.Editor.SelectedText = "a ";
			string copy = Path.Combine(h.Folder, "b.txt");
			EditorHarness.Answer(copy);
			h.Click("saveAsMenu");
			Assert.Equal("a text", File.ReadAllText(copy));
			Assert.Equal("Simple Text Editor", h.Form.Text);
		}
	}

	[Fact]
	public void UndoAndRedo()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			h.Start();
			h.Editor.Select(3, 0);
			h.Editor.SelectedText = "d";
			h.Click("undoMenu");
			Assert.Equal("abc", h.Editor.Text);
			h.Click("redoMenu");
			Assert.Equal("abcd", h.Editor.Text);
		}
	}

	[Fact]
	public void CutCopyPasteAndSelectAll()
	{
		using (EditorHarness h = new EditorHarness("one two"))
		{
			h.Start();
			h.Editor.Select(0, 4);
			h.Click("cutMenu");
			Assert.Equal("two", h.Editor.Text);
			h.Editor.Select(3, 0);
			h.Click("pasteMenu");
			Assert.Equal("twoone ", h.Editor.Text);
			h.Click("selectAllMenu");
			Assert.Equal(h.Editor.TextLength, h.Editor.SelectionLength);
			h.Click("copyMenu");
			h.Editor.Select(0, 0);
			h.Click("pasteMenu");
			Assert.Equal("twoone twoone ", h.Editor.Text);
		}
	}

	[Fact]
	public void FindFindNextAndFindPreviousGoRoundTheText()
	{
		using (EditorHarness h = new EditorHarness("one two one three"))
		{
			h.Start();
			h.Editor.Select(5, 0);
			EditorHarness.Answer("ONE");
			h.Click("findMenu");
			Assert.Equal(8, h.Editor.SelectionStart);
			Assert.Equal(3, h.Editor.SelectionLength);
			h.Click("findNextMenu");
			Assert.Equal(0, h.Editor.SelectionStart);
			h.Click("findPrevMenu");
			Assert.Equal(8, h.Editor.SelectionStart);
			h.Click("findPrevMenu");
			Assert.Equal(0, h.Editor.SelectionStart);
			EditorHarness.Answer("four");
			h.Click("findMenu");
			Assert.Equal(0, h.Editor.SelectionStart);
			Assert.Equal(3, h.Editor.SelectionLength);
		}
	}

	[Fact]
	public void ReplaceChangesEveryOccurrenceAndNothingWhenNotFound()
	{
		using (EditorHarness h = new EditorHarness("one two one"))
		{
			h.Start();
			EditorHarness.Answer("one", "1");
			h.Click("replaceMenu");
			Assert.Equal("1 two 1", h.Editor.Text);
			EditorHarness.Answer("four", "4");
			h.Click("replaceMenu");
			Assert.Equal("1 two 1", h.Editor.Text);
		}
	}
}

[Collection("Editor")]
public class EditorViewTests
{
	[Fact]
	public void WordWrapFontBiggerAndSmaller()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			h.Start();
			h.Click("wordWrapMenu");
			Assert.True(h.Editor.WordWrap);
			Assert.True(h.Context.Options.AdvancedSection.WordWrap);
			float size = h.Editor.Font.Size;
			h.Click("fontBiggerMenu");
			Assert.Equal(size + 1, h.Editor.Font.Size);
			h.Click("fontSmallerMenu");
			h.Click("fontSmallerMenu");
			Assert.Equal(size - 1, h.Context.Options.AdvancedSection.EditorFont.Size);
			EditorHarness.OnDialog(d =>
			{
				ListBox sizes = EditorHarness.Find<ListBox>(d, l => l.Text == (size - 1).ToString());
				sizes.SelectedIndex = sizes.FindStringExact("14");
				EditorHarness.Find<Button>(d, b => b.Text == "OK").PerformClick();
			});
			h.Click("fontMenu");
			Assert.Equal(14, h.Editor.Font.Size);
		}
	}

	[Fact]
	public void ZoomFromTheMenuTheSliderAndTheButtons()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			h.Start();
			ToolStripItem figure = h.Item("statusZoomFigure");
			h.Click("zoom200Menu");
			Assert.Equal(2f, h.Editor.ZoomFactor, 2);
			Assert.Equal("200%", figure.Text);
			((ZoomTrackHost)h.Item("statusZoomSlider")).GetTrackBar().Value = 150;
			Assert.Equal(1.5f, h.Editor.ZoomFactor, 2);
			h.Click("statusPlusButton");
			Assert.Equal("155%", figure.Text);
			h.Click("statusMinusButton");
			h.Click("statusMinusButton");
			Assert.Equal(1.45f, h.Editor.ZoomFactor, 2);
			h.Click("statusZoomFigure");
			Assert.Equal(1f, h.Editor.ZoomFactor, 2);
			Assert.Equal(1.0, h.Context.Options.AdvancedSection.Zoom);
		}
	}

	[Fact]
	public void ZoomShowsTheTextLargerAndKeepsTheFontSize()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			h.Start();
			float size = h.Editor.Font.Size;
			int right = h.Editor.GetPositionFromCharIndex(2).X;
			h.Click("zoom150Menu");
			Assert.True(h.Editor.GetPositionFromCharIndex(2).X > right);
			Assert.Equal(size, h.Context.Options.AdvancedSection.EditorFont.Size);
			h.Click("zoom100Menu");
			Assert.Equal(right, h.Editor.GetPositionFromCharIndex(2).X);
		}
	}

	[Fact]
	public void BarsToggleAndTheStatusLineFollowsTheCaret()
	{
		using (EditorHarness h = new EditorHarness("one\ntwo three"))
		{
			h.Start();
			h.Click("toggleMenubarMenu");
			Assert.True(h.Strip("tsTools").Visible);
			Assert.False(h.Strip("tsMenu").Visible);
			h.Click("tsToggleToolbarMenu");
			Assert.True(h.Strip("tsMenu").Visible);
			Assert.False(h.Strip("tsTools").Visible);
			h.Click("toggleStatusMenu");
			Assert.False(h.Strip("statusStrip").Visible);
			Assert.False(h.Context.Options.AdvancedSection.ShowStatusBar);
			h.Editor.Select(6, 0);
			Assert.Equal("Ln 2, Col 3 (0)", h.Item("statusPositionText").Text);
		}
	}
}

[Collection("Editor")]
public class EditorStartTests
{
	[Fact]
	public void AutosavesAfterAnEditWhenTheSettingIsOn()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			new ProfileSettings { AutoSave = true }.SaveToFile(Program.EditorSettingsFile());
			h.Start();
			((AutoSaveTimer)typeof(MainForm).GetField("autoSaveTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(h.Form)).SetInterval(50);
			h.Editor.SelectedText = "x";
			for (int i = 0; i < 50 && File.ReadAllText(h.File) != "xabc"; i++)
			{
				Thread.Sleep(20);
				Application.DoEvents();
			}
			Assert.Equal("xabc", File.ReadAllText(h.File));
			Assert.Equal("Simple Text Editor", h.Form.Text);
		}
	}

	[Fact]
	public void WindowBarsWrapAndZoomComeBackOnTheNextStart()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			h.Start();
			h.Form.Bounds = new System.Drawing.Rectangle(30, 40, 500, 400);
			h.Click("toggleMenubarMenu");
			h.Click("wordWrapMenu");
			h.Click("zoom150Menu");
			h.Click("toggleStatusMenu");
			h.Close();
			h.Start();
			Assert.Equal(new System.Drawing.Rectangle(30, 40, 500, 400), h.Form.Bounds);
			Assert.True(h.Strip("tsTools").Visible);
			Assert.False(h.Strip("tsMenu").Visible);
			Assert.False(h.Strip("statusStrip").Visible);
			Assert.True(h.Editor.WordWrap);
			Assert.Equal(1.5f, h.Editor.ZoomFactor, 2);
		}
	}

	[Fact]
	public void SaveModeSavesInPlaceWithNoWindowAndCloses()
	{
		using (EditorHarness h = new EditorHarness("text"))
		{
			File.SetLastWriteTimeUtc(h.File, new DateTime(2000, 1, 1));
			h.Start(1);
			Assert.True(h.Form.IsDisposed);
			Assert.Equal("text", File.ReadAllText(h.File));
			Assert.True(File.GetLastWriteTimeUtc(h.File).Year > 2000);
		}
	}

	[Fact]
	public void PrintModeShowsThePrintDialogAndCloses()
	{
		using (EditorHarness h = new EditorHarness("text"))
		{
			bool shown = false, told = false;
			EditorHarness.OnDialog(d =>
			{
				shown = d.Text == "Print";
				EditorHarness.Find<Button>(d, b => b.Text == "OK").PerformClick();
			}, d =>
			{
				// With no printer here, the failure is shown, not taken for a cancel.
				told = true;
				d.Close();
			});
			h.Start(2);
			Assert.True(shown);
			Assert.True(told);
			Assert.True(h.Form.IsDisposed);
		}
	}

	[Fact]
	public void ANewFileOpensEmptyAndIsOnlyWrittenWithText()
	{
		using (EditorHarness h = new EditorHarness(null))
		{
			h.Start();
			Assert.Equal(string.Empty, h.Editor.Text);
			h.Editor.SelectedText = " ";
			h.Editor.SelectAll();
			h.Editor.SelectedText = string.Empty;
			h.Close();
			Assert.False(File.Exists(h.File));
			h.Start();
			h.Editor.SelectedText = "new";
			h.Close();
			Assert.Equal("new", File.ReadAllText(h.File));
		}
	}
}

// Starts the editor as Program does (settings from the data folder, the window for a file) and drives it like a user.
public sealed class EditorHarness : IDisposable
{
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "editor-" + Guid.NewGuid().ToString("N"));
	public readonly string File;
	public AppContext3 Context;
	public MainForm Form;

	public EditorHarness(string text)
	{
		Directory.CreateDirectory(Folder);
		File = Path.Combine(Folder, "a.txt");
		if (text != null)
		{
			System.IO.File.WriteAllText(File, text);
		}
		Program.DataFolder = Folder;
	}

	public MainForm Start(int mode = 0)
	{
		Context = new AppContext3();
		Form = Program.OpenEditor(Context, File, mode);
		Form.Show();
		Application.DoEvents();
		return Form;
	}

	// Closes the window and saves the settings, as Program does after Application.Run.
	public void Close()
	{
		Form.Close();
		Application.DoEvents();
		Context.Options.SaveToFile(Program.EditorSettingsFile());
	}

	public EditorBox Editor { get { return (EditorBox)Form.Controls["editbox"]; } }

	public ToolStrip Strip(string name) { return (ToolStrip)Form.Controls[name]; }

	public ToolStripItem Item(string name)
	{
		return new[] { "tsMenu", "tsTools", "statusStrip" }.SelectMany(s => All(Strip(s).Items)).First(i => i.Name == name);
	}

	static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
	{
		foreach (ToolStripItem item in items)
		{
			yield return item;
			if (item is ToolStripDropDownItem)
			{
				foreach (ToolStripItem child in All(((ToolStripDropDownItem)item).DropDownItems))
				{
					yield return child;
				}
			}
		}
	}

	// Opens the menus down to the item, as a user does, and clicks it.
	public void Click(string name)
	{
		ToolStripItem item = Item(name);
		List<ToolStripDropDownItem> menus = new List<ToolStripDropDownItem>();
		for (ToolStripDropDownItem owner = item.OwnerItem as ToolStripDropDownItem; owner != null; owner = owner.OwnerItem as ToolStripDropDownItem)
		{
			menus.Insert(0, owner);
		}
		menus.ForEach(m => m.ShowDropDown());
		item.PerformClick();
		if (menus.Count > 0)
		{
			menus[0].HideDropDown();
		}
		Application.DoEvents();
	}

	// Acts on the next modal dialogs, one action each, as they show (the test goes on inside the dialog's own loop).
	public static void OnDialog(params Action<Form>[] acts)
	{
		int next = 0;
		Form last = null;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f != last);
			if (dialog != null)
			{
				last = dialog;
				if (++next == acts.Length)
				{
					timer.Stop();
				}
				acts[next - 1](dialog);
			}
		};
		timer.Start();
	}

	public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
	{
		foreach (Control child in parent.Controls)
		{
			if (child is T && match((T)child))
			{
				return (T)child;
			}
			T found = Find(child, match);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	// Types into the next prompts (the text-input dialog, or a file dialog's file name) and accepts them.
	public static void Answer(params string[] texts)
	{
		OnDialog(Array.ConvertAll(texts, text => (Action<Form>)(d =>
		{
			Control box = (Control)Find<TextBox>(d, t => t.Name == "txtString") ?? Find<ComboBox>(d, c => c.Text.EndsWith(".txt"));
			box.Text = text;
			Find<Button>(d, b => b.Text == "OK" || b.Text == "Save").PerformClick();
		})));
	}

	public void Dispose()
	{
		if (Form != null && !Form.IsDisposed)
		{
			Form.Dispose();
		}
		Directory.Delete(Folder, true);
	}
}
