using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class PlayerTests
{
	static void Pump(int ms = 150)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
	}

	static string TempFolder()
	{
		string folder = Path.Combine(Path.GetTempPath(), "suite-player-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	// A folder with small pictures of the given names.
	static string Pictures(params string[] names)
	{
		string folder = TempFolder();
		foreach (string name in names)
		{
			using (Bitmap bitmap = new Bitmap(8, 6))
			{
				bitmap.Save(Path.Combine(folder, name), ImageFormat.Png);
			}
		}
		return folder;
	}

	// The start as Program.Main joins it, in a fresh data folder.
	static AppContext Start(params string[] files)
	{
		Program.DataFolder = TempFolder();
		AppContext context = new AppContext();
		context.LoadSettings();
		context.Start(new List<string>(files));
		Pump();
		return context;
	}

	static void Close(AppContext context)
	{
		if (context.Output.GetViewer() != null)
		{
			context.Output.GetViewer().Dispose();
		}
		context.OptionsWindow.Dispose();
		context.MainWindow.Dispose();
	}

	static ToolStripItem Item(Control root, string name)
	{
		foreach (Control control in root.Controls)
		{
			ToolStripItem found = control is ToolStrip ? Item(((ToolStrip)control).Items, name) : Item(control, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	static ToolStripItem Item(ToolStripItemCollection items, string name)
	{
		foreach (ToolStripItem item in items)
		{
			ToolStripItem found = item.Name == name ? item : item is ToolStripDropDownItem ? Item(((ToolStripDropDownItem)item).DropDownItems, name) : null;
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	static T Find<T>(Control root, string name) where T : Control
	{
		return (T)root.Controls.Find(name, true)[0];
	}

	static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
	}

	static string Shown(AppContext context)
	{
		return Path.GetFileName((string)context.Playback.View.GetPage());
	}

	[Fact]
	public void StartShowsTheWindowPlaysTheFilesAndSavesTheSettings()
	{
		AppContext context = Start(Pictures("a.png", "b.png"));
		Assert.True(context.MainWindow.Visible);
		Assert.Equal(2, context.Playlist.Count);
		Assert.Equal(PlaybackState.Playing, context.Playback.State);
		Assert.True(context.Output.GetViewer().Visible);
		Assert.Equal(context.GetTitle() + " - a.png (1/2)", context.Output.GetViewer().Text);
		Assert.Equal("a.png", Shown(context));
		context.MainWindow.Close();
		Assert.False(context.MainWindow.Visible);
		Assert.False(context.MainWindow.IsDisposed);
		((ToolStripButton)Item(context.MainWindow, "repeatButton")).PerformClick();
		context.SaveSettings();
		Close(context);
		AppContext again = new AppContext();
		again.LoadSettings();
		Assert.True(again.Options.Repeat);
		Assert.Equal(1, again.Options.profiles.sections.Count);
	}

	[Fact]
	public void TrayMenuShowsThePlayerOpensTheOptionsAndExits()
	{
		AppContext context = Start(Pictures("a.png"));
		ToolStripItemCollection menu = context.OptionsWindow.GetHost().GetTrayMenu().Items;
		context.MainWindow.Close();
		menu[0].PerformClick();
		Assert.True(context.MainWindow.Visible);
		menu[1].PerformClick();
		Pump();
		Assert.True(context.OptionsWindow.Visible);
		// Exit ends the run: Application.Run returns on the session's ThreadExit. The test waits for that event, as
		// Mono posts the quit message to the thread that made its first window, which may be another test's thread.
		bool ended = false;
		context.Session.ThreadExit += delegate { ended = true; };
		menu[2].PerformClick();
		Assert.True(ended);
		context.SaveSettings();
		Assert.True(File.Exists(context.Folders.GetOptionsFile()) && context.MainWindow.IsDisposed);
	}

	[Fact]
	public void TransportButtonsPlayPauseStopAndStep()
	{
		AppContext context = Start(Pictures("a.png", "b.png", "c.png"));
		Item(context.MainWindow, "pauseButton").PerformClick();
		Assert.Equal(PlaybackState.Paused, context.Playback.State);
		Item(context.MainWindow, "playButton").PerformClick();
		Assert.Equal(PlaybackState.Playing, context.Playback.State);
		Item(context.MainWindow, "nextButton").PerformClick();
		Item(context.MainWindow, "nextButton").PerformClick();
		Assert.Equal("c.png", Shown(context));
		Item(context.MainWindow, "previousButton").PerformClick();
		Assert.Equal("b.png", Shown(context));
		Item(context.MainWindow, "stopButton").PerformClick();
		Assert.Equal(PlaybackState.Stopped, context.Playback.State);
		Assert.Null(context.Playback.View.GetPage());
		Item(context.MainWindow, "playMenuItem").PerformClick();
		Assert.Equal("b.png", Shown(context));
		context.Playback.View.Seek(1d);
		context.Playback.OnTick(null, null);
		Assert.Equal("c.png", Shown(context));
		Close(context);
	}

	[Fact]
	public void NextAndPreviousFollowRepeatAndSkipMissingFiles()
	{
		string folder = Pictures("a.png", "c.png");
		string list = Path.Combine(folder, "list.m3u");
		File.WriteAllLines(list, new string[] { "# play-list", "a.png", "b.png", "c.png" });
		AppContext context = Start(list);
		Assert.Equal(3, context.Playlist.Count);
		Assert.Equal("a.png", Shown(context));
		context.Output.Next();
		Assert.Equal("c.png", Shown(context));
		context.Output.Next();
		Assert.Equal(2, context.Playlist.GetCurrentIndex());
		context.Playback.View.Seek(1d);
		context.Playback.OnTick(null, null);
		Assert.Equal(PlaybackState.Stopped, context.Playback.State);
		context.Options.Repeat = true;
		context.Output.Play();
		context.Output.Next();
		Assert.Equal("a.png", Shown(context));
		context.Output.Previous();
		Assert.Equal("c.png", Shown(context));
		context.Options.Repeat = false;
		context.Output.Previous();
		context.Output.Previous();
		Assert.Equal(0, context.Playlist.GetCurrentIndex());
		Close(context);
	}

	[Fact]
	public void ShuffleNeverRepeatsTheEntryAndPreviousGoesBackItsWay()
	{
		AppContext context = Start(Pictures("a.png", "b.png", "c.png", "d.png"));
		ToolStripButton shuffle = (ToolStripButton)Item(context.MainWindow, "shuffleButton");
		shuffle.PerformClick();
		Assert.True(context.Options.Shuffle);
		List<int> played = new List<int>();
		for (int i = 0; i < 6; i++)
		{
			played.Add(context.Playlist.GetCurrentIndex());
			context.Output.Next();
			Assert.NotEqual(played[played.Count - 1], context.Playlist.GetCurrentIndex());
		}
		for (int i = played.Count - 1; i >= 0; i--)
		{
			context.Output.Previous();
			Assert.Equal(played[i], context.Playlist.GetCurrentIndex());
		}
		Close(context);
	}

	[Fact]
	public void OpenReplacesTheListAndAddAppendsToIt()
	{
		AppContext context = Start(Pictures("a.png", "b.png"));
		FileListView2 list = (FileListView2)Find<FileListView>(context.MainWindow, "fileList").Controls[0];
		string other = Pictures("x.png", "y.png", "z.png");
		context.Output.OpenPaths(new string[] { other }, true, true);
		Assert.Equal(3, context.Playlist.Count);
		Assert.Equal("x.png", Shown(context));
		context.Output.OpenPaths(new string[] { Path.Combine(other, "y.png") }, false, false);
		Assert.Equal(4, context.Playlist.Count);
		Assert.Equal("x.png", Shown(context));
		Assert.Equal(4, list.GetEntryCount());
		Close(context);
	}

	[Fact]
	public void PlayListFileKeepsTheEntriesInOrder()
	{
		string folder = Pictures("b.png", "a.png"), given = Pictures("c.png"), working = Environment.CurrentDirectory;
		// A folder given relative to the working folder, as on the command line.
		Environment.CurrentDirectory = Path.GetDirectoryName(given);
		AppContext context = Start(Path.GetFileName(given), Path.Combine(folder, "b.png"), Path.Combine(folder, "gone.png"), Path.Combine(folder, "a.png"));
		Environment.CurrentDirectory = working;
		Assert.Equal(3, context.Playlist.Count);
		string file = Path.Combine(TempFolder(), "saved.m3u");
		Assert.True(context.Playlist.SaveToFile(file));
		Close(context);
		AppContext again = Start();
		Assert.True(again.Playlist.LoadFromFile(file));
		Assert.Equal(new string[] { "c.png", "b.png", "a.png" }, again.Playlist.ConvertAll(e => e.FileName).ToArray());
		Assert.All(again.Playlist, e => Assert.True(File.Exists(e.FullPath)));
		Assert.Equal(3, ((FileListView2)Find<FileListView>(again.MainWindow, "fileList").Controls[0]).GetEntryCount());
		Assert.False(again.Playlist.LoadFromFile(Path.Combine(folder, "none.m3u")));
		Close(again);
	}

	[Fact]
	public void FilterNarrowsTheListAndRemembersWhatWasPlayed()
	{
		AppContext context = Start(Pictures("apple.png", "berry.png", "banana.png"));
		FileListView2 list = (FileListView2)Find<FileListView>(context.MainWindow, "fileList").Controls[0];
		ToolStripTextBox filter = (ToolStripTextBox)Item(context.MainWindow, "filterTextBox");
		ToolStripDropDownButton history = (ToolStripDropDownButton)Item(context.MainWindow, "historyButton");
		Assert.True(filter.TextBox.Width > 100 && history.Bounds.Left >= filter.Bounds.Right);
		filter.Text = "B";
		Assert.Equal(2, list.GetEntryCount());
		list.SelectedIndices.Add(1);
		Call(list, "OnItemActivate", EventArgs.Empty);
		Assert.Equal("berry.png", Shown(context));
		filter.Text = string.Empty;
		Assert.Equal(3, list.GetEntryCount());
		Call(history, "OnDropDownShow", EventArgs.Empty);
		Assert.Equal("B", history.DropDownItems[0].Text);
		history.DropDownItems[0].PerformClick();
		Assert.Equal("B", filter.Text);
		// The list off, the window narrowed, the list on: the tool bar stays whole, without a further resize.
		ToolStripItem showList = Item(context.MainWindow, "showListMenuItem"), hide = Item(context.MainWindow, "hideButton");
		showList.PerformClick();
		context.MainWindow.Width -= 40;
		showList.PerformClick();
		Pump();
		Assert.True(history.Visible && hide.Visible && history.Bounds.Left >= filter.Bounds.Right && hide.Bounds.Left >= history.Bounds.Right);
		Assert.True(hide.Bounds.Right <= filter.Owner.DisplayRectangle.Right);
		Close(context);
	}

	[Fact]
	public void ToolBarsKeepTheirItemsAfterTheWindowIsWidenedAndNarrowed()
	{
		AppContext context = Start(Pictures("a.png"));
		int width = context.MainWindow.Width;
		context.MainWindow.Width = width + 500;
		Pump();
		context.MainWindow.Width = width;
		Pump();
		foreach (string name in new[] { "hideButton", "compactButton", "zoomSlider" })
		{
			ToolStripItem item = Item(context.MainWindow, name);
			Point middle = new Point(item.Bounds.Left + item.Width / 2, item.Bounds.Top + item.Height / 2);
			Assert.True(item.Visible && item.Owner.GetItemAt(middle) == item, name);
		}
		Close(context);
	}

	[Fact]
	public void PanesCompactModeAndHide()
	{
		AppContext context = Start(Pictures("a.png"));
		Item(context.MainWindow, "showListMenuItem").PerformClick();
		Assert.True(Find<DualPaneSplitter>(context.MainWindow, "mainSplitter").Panel1Collapsed);
		Assert.True(Item(context.MainWindow, "openSplitButton").Visible);
		Item(context.MainWindow, "showBrowserMenuItem").PerformClick();
		Assert.True(Find<DualPaneSplitter>(context.MainWindow, "browserSplitter").Panel1Collapsed);
		Assert.True(Item(context.MainWindow, "openMinimalSplitButton").Visible);
		context.Output.CloseViewer();
		Item(context.MainWindow, "compactButton").PerformClick();
		Assert.False(context.MainWindow.Visible);
		ToolbarViewerForm viewer = context.Output.GetViewer();
		Assert.True(viewer.Visible);
		Assert.False(viewer.IsFullscreen());
		Item(viewer, "exitButton").PerformClick();
		Assert.False(viewer.Visible);
		Assert.True(context.MainWindow.Visible);
		Item(context.MainWindow, "hideButton").PerformClick();
		Assert.False(context.MainWindow.Visible);
		context.SaveSettings();
		Assert.False(context.Options.showList);
		Assert.False(context.Options.showBrowser);
		Close(context);
	}

	// A click on the middle of a slider, given to its strip as the user's is.
	static void ClickMiddle(ToolStripItem slider)
	{
		Point middle = new Point(slider.Bounds.Left + slider.Width / 2, slider.Bounds.Top + slider.Height / 2);
		Call(slider.Owner, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, middle.X, middle.Y, 0));
		Call(slider.Owner, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0));
		Call(slider.Owner, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, middle.X, middle.Y, 0));
	}

	[Fact]
	public void ZoomAndProgressSlidersMoveTheView()
	{
		AppContext context = Start(Pictures("a.png"));
		ClickMiddle(Item(context.MainWindow, "zoomSlider"));
		Assert.InRange(context.Playback.View.GetZoom(), 1.9d, 2.2d);
		ProgressSlider progress = (ProgressSlider)Item(context.MainWindow, "progressSlider");
		Pump(700);
		Assert.True(progress.GetValue() > progress.GetMinimum());
		ClickMiddle(progress);
		Assert.InRange(context.Playback.View.GetElapsedMilliseconds(), 2000d, 3000d);
		Assert.Equal("a.png", Shown(context));
		Close(context);
	}

	[Fact]
	public void FullScreenViewerClickSurfaceAndExit()
	{
		Program.DataFolder = TempFolder();
		AppContext context = new AppContext();
		context.Options.bAutoOpenWindow = true;
		context.Start(new List<string> { Pictures("a.png") });
		Pump();
		ToolbarViewerForm viewer = context.Output.GetViewer();
		Assert.True(viewer.IsFullscreen() && context.Playback.View.IsExclusiveFullScreen());
		Call(viewer, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
		Assert.True(Find<ThemedToolStrip>(viewer, "toolStrip").Visible);
		Call(viewer, "OnKeyDown", new KeyEventArgs(Keys.Escape));
		Pump();
		Assert.False(viewer.IsFullscreen() || context.Playback.View.IsFullScreen());
		Control surface = context.Playback.View.Controls[0];
		Cursor.Position = surface.PointToScreen(new Point(surface.Width / 2, 35));
		Call(surface, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.True(context.Playback.View.AreControlsShown());
		System.Threading.Thread.Sleep(400);
		Cursor.Position = surface.PointToScreen(new Point(surface.Width / 2, surface.Height / 2));
		Call(surface, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.False(context.Playback.View.AreControlsShown());
		Call(surface, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Assert.False(viewer.Visible);
		Close(context);
	}

	[Fact]
	public void DoubleClickOnTheSurfaceTogglesFullScreen()
	{
		AppContext context = Start(Pictures("a.png"));
		context.Output.Stop(); // stopped: the viewer's own double-click (exit) is for a playing page
		BaseOverlay view = context.Playback.View;
		Control surface = view.Controls[0];
		Cursor.Position = surface.PointToScreen(new Point(surface.Width / 2, surface.Height / 2));
		// As Mono sends them: the first press with a parent notification, the second as a double-click alone.
		Call(view, "WndProc", Message.Create(view.Handle, 528, (IntPtr)513, IntPtr.Zero));
		Call(surface, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		Call(surface, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
		Assert.True(view.IsFullScreen());
		Close(context);
	}

	[Fact]
	public void OptionPagesEditTheOptionsAndSchemesAndImageSets()
	{
		AppContext context = Start(Pictures("a.png"));
		context.OptionsWindow.Reload();
		Pump();
		OwnerDrawListBox pages = Find<OwnerDrawListBox>(context.OptionsWindow, "treeCategories");
		pages.SelectedIndex = 0;
		Find<CheckBox>(context.OptionsWindow, "mPauseCheckBox").Checked = true;
		Assert.True(context.Options.bPause);
		pages.SelectedIndex = 1;
		LineStyleDialog setup = ((AppearancePage)Find<Panel>(context.OptionsWindow, "panelContent").Controls[0]).OpenSetup();
		Pump();
		Find<NumericUpDown>(setup, "numeric_W").Value = 10;
		Assert.Equal(10d, context.Options.displayMargin);
		setup.Close();
		pages.SelectedIndex = 2;
		PageSettingsPanel panel = (PageSettingsPanel)Find<Panel>(context.OptionsWindow, "panelContent").Controls[0];
		NumericUpDown weight = Find<NumericUpDown>(panel, "mainWeightUpDown");
		weight.Value = 7;
		Assert.Equal(7d, context.Options.profiles.primarySection.details.primaryStyle.GetWeight());
		ProfileFile scheme = new ProfileFile();
		scheme.ReadFrom(context.Options);
		Assert.True(scheme.SaveSection(Path.Combine(context.Folders.GetSettingsPath(), "Seven" + scheme.TypeKey())));
		weight.Value = 3;
		panel.ResetToDefaults();
		ComboBox schemes = Find<ComboBox>(panel, "schemeComboBox");
		schemes.SelectedIndex = schemes.FindStringExact("Seven");
		Assert.Equal(7d, context.Options.profiles.primarySection.details.primaryStyle.GetWeight());
		Directory.CreateDirectory(Path.Combine(context.Folders.GetProfilesPath(), "Night"));
		panel.ResetToDefaults();
		ComboBox sets = Find<ComboBox>(panel, "profileComboBox");
		sets.SelectedIndex = sets.FindStringExact("Night");
		Assert.Equal("Night", context.Options.profiles.GetActiveName());
		Close(context);
	}

	[Fact]
	public void NavigateToPlaysTheEntryByNumberOrName()
	{
		AppContext context = Start(Pictures("a.png", "b.png", "c.png"));
		context.Output.ShowNavigateDialog();
		Pump();
		ComboPromptDialog dialog = (ComboPromptDialog)Application.OpenForms["DialogGoto"];
		Find<ComboBox>(dialog, "comboGoto").Text = "3";
		Find<Button>(dialog, "buttonOK").PerformClick();
		Assert.Equal("c.png", Shown(context));
		Assert.True(dialog.IsDisposed);
		context.Playback.View.SetZoom(2d);
		Assert.True(context.Output.Navigate("B", false, true));
		Assert.Equal("b.png", Shown(context));
		Assert.Equal(2d, context.Playback.View.GetZoom());
		Assert.False(context.Output.Navigate("x", false, false));
		Assert.True(context.Output.Navigate("x", true, false));
		Assert.Equal("a.png", Shown(context));
		Assert.Equal(1d, context.Playback.View.GetZoom());
		Close(context);
	}
}
