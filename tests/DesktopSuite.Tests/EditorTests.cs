using System;
using System.IO;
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
			string copy = Path.Combine(h.Folder, "b.txt");
			EditorHarness.Answer(copy);
			h.Click("saveAsMenu");
			Assert.Equal("text", File.ReadAllText(copy));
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
