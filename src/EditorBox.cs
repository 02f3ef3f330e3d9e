using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

// The text box of the editor window: it loads and saves its Document and carries the edit, search, font and print commands.
public class EditorBox : PrintableRichTextBox
{
	private ProfileSettings settings;
	private Document document;
	private string findText = string.Empty;
	private string replaceText = string.Empty;

	// Loads the document's text and applies the editor settings.
	public void LoadDocument(ProfileSettings settings, Document document)
	{
		this.settings = settings;
		this.document = document;
		float zoom = ZoomFactor;
		WordWrap = settings.AdvancedSection.WordWrap;
		Font = settings.AdvancedSection.EditorFont;
		ForeColor = settings.AdvancedSection.ForegroundColor;
		BackColor = settings.AdvancedSection.BackgroundColor;
		string path = document.GetPath();
		Text = File.Exists(path) ? File.ReadAllText(path) : string.Empty;
		ClearUndo();
		ZoomFactor = zoom;
	}

	// Saves the text to the document's file, asking nothing.
	public bool SaveDocument()
	{
		try
		{
			File.WriteAllText(document.GetPath(), Text.Replace("\n", Environment.NewLine));
			return true;
		}
		catch
		{
			return false;
		}
	}

	// Save As: asks for a file name, saves the text there and goes on with that file.
	// With no window shown (start mode 1) there is no one to ask: it saves in place.
	public void OnSaveAsClick(object sender, EventArgs e)
	{
		if (!Visible)
		{
			SaveDocument();
			return;
		}
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.FileName = Path.GetFileName(document.GetPath());
			dialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(document.GetPath()));
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			Document previous = document;
			document = new Document(dialog.FileName);
			if (!SaveDocument())
			{
				document = previous;
				MessageBox.Show("The file could not be saved.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				((MainForm)FindForm()).SetIsModified(false);
			}
		}
	}

	public void OnPrintClick(object sender, EventArgs e)
	{
		PrintWithDialog(false);
	}

	public void OnUndoClick(object sender, EventArgs e)
	{
		Undo();
	}

	public void OnRedoClick(object sender, EventArgs e)
	{
		Redo();
	}

	public void OnCutClick(object sender, EventArgs e)
	{
		Cut();
	}

	public void OnCopyClick(object sender, EventArgs e)
	{
		Copy();
	}

	public void OnPasteClick(object sender, EventArgs e)
	{
		Paste(DataFormats.GetFormat(DataFormats.Text));
	}

	public void OnSelectAllClick(object sender, EventArgs e)
	{
		SelectAll();
	}

	// Find...: asks for the text, then finds it after the caret.
	public void OnFindClick(object sender, EventArgs e)
	{
		if (AskText("Find", ref findText))
		{
			FindText(true);
		}
	}

	public void OnFindNextClick(object sender, EventArgs e)
	{
		if (findText.Length < 1)
		{
			OnFindClick(sender, e);
			return;
		}
		FindText(true);
	}

	public void OnFindPreviousClick(object sender, EventArgs e)
	{
		if (findText.Length < 1)
		{
			OnFindClick(sender, e);
			return;
		}
		FindText(false);
	}

	// Replace...: asks for the text and its replacement, then replaces every occurrence.
	public void OnReplaceClick(object sender, EventArgs e)
	{
		if (!AskText("Replace", ref findText) || !AskText("Replace with", ref replaceText))
		{
			return;
		}
		int count = 0;
		int at = Text.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase);
		while (at >= 0)
		{
			Select(at, findText.Length);
			SelectedText = replaceText;
			count++;
			at = Text.IndexOf(findText, at + replaceText.Length, StringComparison.CurrentCultureIgnoreCase);
		}
		if (count == 0)
		{
			SystemSounds.Beep.Play();
		}
	}

	public void OnFontClick(object sender, EventArgs e)
	{
		using (FontDialog dialog = new FontDialog())
		{
			dialog.Font = settings.AdvancedSection.EditorFont;
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				SetFont(dialog.Font.Size, dialog.Font);
			}
		}
	}

	public void OnFontBiggerClick(object sender, EventArgs e)
	{
		SetFont(settings.AdvancedSection.EditorFont.Size + 1f, settings.AdvancedSection.EditorFont);
	}

	public void OnFontSmallerClick(object sender, EventArgs e)
	{
		SetFont(Math.Max(2f, settings.AdvancedSection.EditorFont.Size - 1f), settings.AdvancedSection.EditorFont);
	}

	private void SetFont(float size, Font font)
	{
		float zoom = ZoomFactor;
		Font = settings.AdvancedSection.EditorFont = new Font(font.FontFamily, size, font.Style);
		ZoomFactor = zoom;
	}

	// Mono's RichTextBox only keeps ZoomFactor: there the text is shown at the font size times the zoom (the font kept stays unscaled).
	public new float ZoomFactor
	{
		get { return base.ZoomFactor; }
		set
		{
			base.ZoomFactor = value;
			if (Type.GetType("Mono.Runtime") != null && settings != null)
			{
				Font font = settings.AdvancedSection.EditorFont;
				Font = new Font(font.FontFamily, font.Size * value, font.Style);
			}
		}
	}

	private bool AskText(string title, ref string text)
	{
		using (TextInputDialog dialog = new TextInputDialog())
		{
			dialog.Text = title;
			dialog.SetEnteredText(text);
			if (dialog.ShowDialog(FindForm()) != DialogResult.OK || dialog.GetEnteredText().Length < 1)
			{
				return false;
			}
			text = dialog.GetEnteredText();
			return true;
		}
	}

	// Selects the next (or previous) occurrence of the text sought, going round the end of the text; beeps when there is none.
	private bool FindText(bool forward)
	{
		string text = Text;
		int at;
		if (forward)
		{
			at = text.IndexOf(findText, Math.Min(text.Length, SelectionStart + SelectionLength), StringComparison.CurrentCultureIgnoreCase);
			if (at < 0)
			{
				at = text.IndexOf(findText, StringComparison.CurrentCultureIgnoreCase);
			}
		}
		else
		{
			at = SelectionStart > 0 ? text.LastIndexOf(findText, SelectionStart - 1, StringComparison.CurrentCultureIgnoreCase) : -1;
			if (at < 0)
			{
				at = text.LastIndexOf(findText, StringComparison.CurrentCultureIgnoreCase);
			}
		}
		if (at < 0)
		{
			SystemSounds.Beep.Play();
			return false;
		}
		Select(at, findText.Length);
		ScrollToCaret();
		return true;
	}
}
