using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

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
		Context.fna.SaveToFile(Program.EditorSettingsFile());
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
			Find<Button>(d, b => b.Text == "&Save" || b.Text == "Save").PerformClick();
		})));
	}

	public void Dispose()
	{
		if (!Form.IsDisposed)
		{
			Form.Dispose();
		}
		Directory.Delete(Folder, true);
	}
}
