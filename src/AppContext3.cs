using System.Drawing;
using System.IO;

// The text editor's host: its settings and its icon.
public class AppContext3 : AppContext2
{
	public ProfileSettings Options = new ProfileSettings();

	// The settings pages' names for the same things: Workspace.Layout.Titles (the title styles) and Settings.View.Layout
	// (the grid layout) are the two layouts of Options.WindowSection; Folders and Paths give the preset folder.
	public AppContext3 Workspace { get { return this; } }

	public AppContext3 Settings { get { return this; } }

	public AppContext3 Folders { get { return this; } }

	public AppContext3 Paths { get { return this; } }

	public WindowLayouts Layout { get { return new WindowLayouts(Options.WindowSection); } }

	public WindowLayouts View { get { return Layout; } }

	public override Icon GetIcon()
	{
		return AppResources.GetIcon05();
	}

	// The folder the title style presets and the grid layout profiles are saved in.
	public string GetPresetFolder()
	{
		return Path.Combine(Program.DataFolder, "Presets");
	}

	public string GetProfileDirectory()
	{
		return GetPresetFolder();
	}

	public sealed class WindowLayouts
	{
		private readonly MainWindowSettings window;

		public WindowLayouts(MainWindowSettings window)
		{
			this.window = window;
		}

		public LayoutSettings3 Titles { get { return window.Layout; } }

		public LayoutSettings Layout { get { return window.Panels; } }
	}
}
