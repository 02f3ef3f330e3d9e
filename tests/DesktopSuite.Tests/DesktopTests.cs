using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DesktopTests
{
	const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

	static void Pump(int ms = 100)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
	}

	static object Call(object o, string name, params object[] args)
	{
		foreach (MethodInfo m in o.GetType().GetMethods(Any))
			if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
		throw new MissingMethodException(name);
	}

	static T Field<T>(object o, string name)
	{
		for (Type t = o.GetType(); t != null; t = t.BaseType)
		{
			FieldInfo f = t.GetField(name, Any);
			if (f != null) return (T)f.GetValue(o);
		}
		throw new MissingFieldException(name);
	}

	static string NewFolder()
	{
		string dir = Path.Combine(Path.GetTempPath(), "suite-desk-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Program.DataFolder = dir;
		return dir;
	}

	// The start as Program.Main joins it: the tab set opened from the argument, one tab with the given files, shown.
	static Workspace2 Start(string dir, params string[] files)
	{
		Workspace2 ws = new Workspace2();
		Assert.True(ws.TryOpenFiles(new List<string> { Path.Combine(dir, "set.xml") }));
		if (ws.Tabs.Count == 0) ws.AddTab(null, false);
		ws.AddFilesToTab(0, new List<string>(files));
		ws.ShowView();
		ws.View.Bubbles[0].RefreshSelection();
		Pump();
		return ws;
	}

	// The manager window as Program.OpenDesktop joins it, opened as a bubble's "Open Manager" opens it.
	static Control Manager(Workspace2 ws)
	{
		Program.OpenDesktop(ws, ws.GetOptionsPanel());
		ws.RaiseSettingChanged(StringTable.Get(-300758097), null);
		Pump();
		return ws.GetOptionsPanel();
	}

	// The columns of a part of a control in which it draws pixels that match.
	static List<int> Columns(Control c, Rectangle part, Func<Color, bool> match)
	{
		using (Bitmap shot = new Bitmap(c.Width, c.Height))
		{
			c.DrawToBitmap(shot, new Rectangle(Point.Empty, c.Size));
			List<int> columns = new List<int>();
			for (int x = 0; x < part.Width; x++)
				for (int y = 0; y < part.Height; y++)
					if (match(shot.GetPixel(part.X + x, part.Y + y))) columns.Add(x);
			return columns;
		}
	}

	static int DarkPixels(Control c, Rectangle part)
	{
		return Columns(c, part, p => p.GetBrightness() < 0.4f).Count;
	}

	[Fact]
	public void TabSetIsSavedBackAndOpensAgainWithItsTabsTilesThemeAndPlace()
	{
		string dir = NewFolder();
		Workspace2 ws = Start(dir, "/bin/true", "/bin/sh");
		ws.AddTab(ws.Tabs[0], true);
		ws.Tabs[1].Display.Theme.HoverStyle.StartColor = Color.FromArgb(10, 20, 30, 40);
		ws.SelectTab(0, false);
		Assert.True(ws.TrySave(true));
		Assert.True(ws.TrySave(false));
		double x = ws.Tabs[1].RelativeX;
		ws.HideView();

		Workspace2 again = new Workspace2();
		Assert.True(again.TryOpenFiles(new List<string> { Path.Combine(dir, "set.xml") }));
		Assert.Equal(2, again.Tabs.Count);
		Assert.False(again.Tabs[0].IsEnabled);
		Assert.Equal(new[] { "true", "sh" }, again.Tabs[1].Tiles.ConvertAll(i => i.mCaption).ToArray());
		Assert.Equal(Color.FromArgb(10, 20, 30, 40), again.Tabs[1].Display.Theme.HoverStyle.StartColor);
		Assert.Equal(x, again.Tabs[1].RelativeX);
		Assert.Equal(2, again.View.Bubbles.Count);
	}

	[Fact]
	public void BubbleHoversOpensItemsMovesAndTakesDroppedFiles()
	{
		Workspace2 ws = Start(NewFolder(), "/bin/true");
		PreviewOverlayForm bubble = ws.View.Bubbles[0];
		Assert.True(bubble.Visible);
		List<string> events = new List<string>();
		ws.SettingChanged += (s, name, data) => events.Add(name);
		Rectangle tile = Field<TileRenderer>(bubble, "fSettingsDrawer").GetTileBounds()[0];
		Point inside = new Point(tile.X + 2, tile.Y + 2);
		Call(bubble, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, inside.X, inside.Y, 0));
		Assert.Equal(0, Field<int>(bubble, "fFocusedItemIdx"));
		Call(bubble, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0));
		Assert.Equal(new[] { "presenter_mode" }, events.ToArray());
		ws.Tabs[0].Tiles[0].mKey = "F5";
		KeyArgs key = new KeyArgs { KeyName = "F5", KeyEvent = new KeyEventArgs(Keys.F5) };
		ws.ApplySetting("siy", key);
		Assert.True(key.KeyEvent.SuppressKeyPress);
		Assert.Equal(2, events.Count);

		Call(bubble, "BoundsChangedEvent", new Rectangle(40, 50, bubble.Width, bubble.Height), EventArgs.Empty);
		Assert.Equal(new Point(40, 50), bubble.Location);
		Assert.NotEqual(-16001d, ws.Tabs[0].RelativeX);

		DataObject drop = new DataObject(DataFormats.FileDrop, new[] { "/bin/sh", "/bin/SH", "/no/such/file" });
		Call(bubble, "OnDragDrop", new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		Assert.Equal(2, ws.Tabs[0].Tiles.Count);
		Assert.Equal(2, Field<TileRenderer>(bubble, "fSettingsDrawer").GetTileBounds().Count);
		ws.HideView();
	}

	// Runs the job with a logging xdg-open first on PATH; the targets handed to it, one a line.
	internal static string[] OpenedBy(Action job, int expected)
	{
		string dir = Path.Combine(Path.GetTempPath(), "suite-open-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		string log = Path.Combine(dir, "log"), path = Environment.GetEnvironmentVariable("PATH");
		File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"" + log + "\"\n");
		System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
		Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
		try { job(); }
		finally { Environment.SetEnvironmentVariable("PATH", path); }
		for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < expected); i++) Pump(20);
		Pump(200);
		return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
	}

	[Fact]
	public void DocumentTilesGoToXdgOpenWhileProgramsRunAndMissingFilesOpenNothing()
	{
		string dir = NewFolder(), doc = Path.Combine(dir, "notes.txt"), gone = Path.Combine(dir, "gone.txt");
		File.WriteAllText(doc, "x");
		File.WriteAllText(gone, "x");
		Workspace2 ws = Start(dir, "/bin/true", gone, doc);
		File.Delete(gone);
		PreviewOverlayForm bubble = ws.View.Bubbles[0];
		List<string> events = new List<string>();
		ws.SettingChanged += (s, name, data) => events.Add(name);
		string[] opened = OpenedBy(delegate
		{
			foreach (Rectangle tile in Field<TileRenderer>(bubble, "fSettingsDrawer").GetTileBounds())
			{
				Call(bubble, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, tile.X + 2, tile.Y + 2, 0));
				Call(bubble, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, tile.X + 2, tile.Y + 2, 0));
			}
		}, 1);
		Assert.Equal(new[] { doc }, opened);
		Assert.Equal(2, events.Count);
		ws.HideView();
	}

	[Fact]
	public void EditItemDrawsABoldCaptionInItsOwnColourAndKeepsIt()
	{
		string dir = NewFolder();
		Workspace2 ws = Start(dir, "/bin/true", "/bin/sh");
		ws.Tabs[0].Display.Theme.HoverStyle.lineColor = ws.Tabs[0].Display.Theme.PressedStyle.lineColor = Color.Red;
		ws.View.Bubbles[0].RefreshSelection();
		Pump();
		PreviewOverlayForm bubble = ws.View.Bubbles[0];
		Rectangle tile = Field<TileRenderer>(bubble, "fSettingsDrawer").GetTileBounds()[0];
		Func<Color, bool> red = p => p.R > 150 && p.G < 90 && p.B < 90, white = p => p.R > 200 && p.G > 200 && p.B > 200;
		// The width of a tile's caption (right of the icon) in a colour.
		Func<int, Func<Color, bool>, int> width = (i, colour) =>
		{
			Rectangle t = Field<TileRenderer>(bubble, "fSettingsDrawer").GetTileBounds()[i];
			List<int> x = Columns(bubble, new Rectangle(t.X + t.Width / 4, t.Y, t.Width * 3 / 4, t.Height), colour);
			return x.Count == 0 ? 0 : x[x.Count - 1] - x[0];
		};
		int before = width(0, red);
		Assert.True(before > 5);
		Call(bubble, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, tile.X + 2, tile.Y + 2, 0));
		// Edit Item is modal, and so is the colour picker its caption colour button opens: each gets its own timer.
		Timer timer = new Timer { Interval = 50 }, pick = new Timer { Interval = 50 };
		pick.Tick += delegate
		{
			ColorPickerDialog picker = Application.OpenForms.OfType<ColorPickerDialog>().LastOrDefault(f => f.Visible);
			if (picker == null) return;
			pick.Stop();
			foreach (string channel in new[] { "nudRed", "nudGreen", "nudBlue" }) Field<NumericUpDown>(picker, channel).Value = 255;
			Field<Button>(picker, "btnOK").PerformClick();
		};
		timer.Tick += delegate
		{
			EditDialog dialog = Application.OpenForms.OfType<EditDialog>().LastOrDefault(f => f.Visible);
			if (dialog == null) return;
			timer.Stop();
			Field<CheckBox>(dialog, "boldBox").Checked = true;
			pick.Start();
			Call(Field<ColorButton>(dialog, "captionColor"), "OnClick", EventArgs.Empty);
			Field<Button>(dialog, "okButton").PerformClick();
		};
		timer.Start();
		Field<ToolStripMenuItem>(bubble, "bubbleSettingsTsmi").PerformClick();
		Pump();
		Assert.True(width(0, white) > before);
		Assert.Equal(0, width(0, red));
		Assert.Equal(0, width(1, white));
		Assert.True(width(1, red) > 5);

		Assert.True(ws.TrySave(false));
		Workspace2 again = new Workspace2();
		Assert.True(again.TryOpenFiles(new List<string> { Path.Combine(dir, "set.xml") }));
		Assert.True(again.Tabs[0].Tiles[0].mIsBold);
		Assert.Equal(Color.White.ToArgb(), again.Tabs[0].Tiles[0].mCaptionColor.ToArgb());
		Assert.Equal(0, again.Tabs[0].Tiles[1].mCaptionColor.A);
		ws.HideView();
		again.HideView();
	}

	[Fact]
	public void BubbleMenuLocksClosesAndOpensTheManager()
	{
		Workspace2 ws = Start(NewFolder(), "/bin/true");
		PreviewOverlayForm bubble = ws.View.Bubbles[0];
		List<string> events = new List<string>();
		ws.SettingChanged += (s, name, data) => events.Add(name);
		ToolStripMenuItem lockItem = Field<ToolStripMenuItem>(bubble, "tsmiLockPosition");
		lockItem.PerformClick();
		Assert.False(ws.Tabs[0].IsMovable);
		Field<ToolStripMenuItem>(bubble, "tsmiOpenManager").PerformClick();
		Assert.Equal(new[] { StringTable.Get(-300758097) }, events.ToArray());
		Field<ToolStripMenuItem>(bubble, "tsmiClose").PerformClick();
		Assert.False(ws.Tabs[0].IsEnabled);
		Assert.False(bubble.Visible);
		ws.HideView();
	}

	[Fact]
	public void ManagerAddsClonesRemovesAndTicksTabs()
	{
		Workspace2 ws = Start(NewFolder(), "/bin/true");
		Control panel = Manager(ws);
		CheckedListBox list = Field<CheckedListBox>(panel, "tabList");
		TabPage tabs = Field<TabControl>(panel, "pages").TabPages[0];
		Button Button(string text) { foreach (Control c in tabs.Controls) if (c.Text == text) return (Button)c; return null; }
		Button("Add").PerformClick();
		Assert.Empty(ws.Tabs[1].Tiles);
		list.SelectedIndex = 0;
		Button("Clone").PerformClick();
		Assert.Single(ws.Tabs[2].Tiles);
		Assert.Equal(3, list.Items.Count);
		Assert.True(ws.View.Bubbles[2].Visible);
		list.SetItemChecked(2, false);
		Assert.False(ws.Tabs[2].IsEnabled);
		Assert.False(ws.View.Bubbles[2].Visible);
		list.SelectedIndex = 1;
		Button("Remove").PerformClick();
		Assert.Equal(2, ws.Tabs.Count);
		Assert.Equal(2, ws.View.Bubbles.Count);
		Assert.Equal(2, list.Items.Count);
		ws.HideView();
	}

	[Fact]
	public void TabsPageShowsTheTicksKeptAfterAddAndRemove()
	{
		Workspace2 ws = Start(NewFolder());
		Control panel = Manager(ws);
		CheckedListBox list = Field<CheckedListBox>(panel, "tabList");
		TabPage tabs = Field<TabControl>(panel, "pages").TabPages[0];
		Button Button(string text) { foreach (Control c in tabs.Controls) if (c.Text == text) return (Button)c; return null; }
		Button("Add").PerformClick();
		Button("Add").PerformClick();
		list.SelectedIndex = 0;
		Button("Remove").PerformClick();
		Pump();
		Rectangle Box(int i) { Rectangle row = list.GetItemRectangle(i); return new Rectangle(row.X, row.Y, row.Height, row.Height); }
		Assert.Equal(2, list.Items.Count);
		Assert.Equal(DarkPixels(list, Box(0)), DarkPixels(list, Box(1)));
		ws.HideView();
	}

	[Fact]
	public void ThemePageDrawsTheTabNames()
	{
		Workspace2 ws = Start(NewFolder());
		Control panel = Manager(ws);
		Field<TabControl>(panel, "pages").SelectedIndex = 1;
		Pump();
		ComboBox target = Field<ComboBox>(Field<ProfileSettingsPanel2>(panel, "themePage"), "cmbTarget");
		Assert.True(DarkPixels(target, new Rectangle(4, 4, target.Width - 30, target.Height - 8)) > 10);
		ws.HideView();
	}

	[Fact]
	public void LanguageSwitchRelabelsTheManagerAndTheBubbleMenus()
	{
		string dir = NewFolder();
		Directory.CreateDirectory(Path.Combine(dir, "Languages"));
		File.WriteAllText(Path.Combine(dir, "Languages", "de.txt"), "tp_chart.Tabs\tReiter\nchart.tsmiClose\tSchließen\n");
		Workspace2 ws = Start(dir, "/bin/true");
		Control panel = Manager(ws);
		ws.ApplySetting("gccy", "de");
		Assert.Equal("Reiter", Field<TabControl>(panel, "pages").TabPages[0].Text);
		Assert.Equal("Schließen", Field<ToolStripMenuItem>(ws.View.Bubbles[0], "tsmiClose").Text);
		ws.HideView();
	}

	[Fact]
	public void ThemePageEditsTheChosenTabAndLoadsPresets()
	{
		Workspace2 ws = Start(NewFolder(), "/bin/true");
		ws.AddTab(null, false);
		ProfileSettingsPanel2 page = Field<ProfileSettingsPanel2>(Manager(ws), "themePage");
		ws.View.Navigator.SelectTab(1);
		Field<NumericUpDown>(page, "nudNormalRadius").Value = 7;
		Assert.Equal(7d, ws.Tabs[1].Display.Theme.NormalStyle.CornerRadius);
		Assert.NotEqual(7d, ws.Tabs[0].Display.Theme.NormalStyle.CornerRadius);

		ButtonTheme preset = new ButtonTheme();
		preset.NormalStyle.CornerRadius = 3;
		Directory.CreateDirectory(ws.Compiler.GetSettingsFolder());
		Assert.True(preset.SaveSection(Path.Combine(ws.Compiler.GetSettingsFolder(), "round" + preset.TypeKey())));
		page.OnDeactivated();
		ComboBox presets = Field<ComboBox>(page, "cmbPreset");
		Assert.Equal("round", presets.Items[1].ToString());
		presets.SelectedIndex = 1;
		Assert.Equal(3d, ws.Tabs[1].Display.Theme.NormalStyle.CornerRadius);
		Pump();
		Assert.Equal(3, (int)Field<NumericUpDown>(page, "nudNormalRadius").Value);
		ws.HideView();
	}

	[Fact]
	public void FilesPageTicksProjectFilesShowsDetailsAndAddsThemToTheTab()
	{
		string dir = NewFolder();
		Directory.CreateDirectory(Path.Combine(dir, "set", "Files"));
		File.WriteAllText(Path.Combine(dir, "set", "Files", "a.txt"), "a");
		File.WriteAllText(Path.Combine(dir, "set", "Files", "b.txt"), "b");
		Workspace2 ws = Start(dir);
		Control panel = Manager(ws);
		Field<TabControl>(panel, "pages").SelectedIndex = 2;
		CheckedFileListView files = Field<CheckedFileListView>(panel, "fileList");
		Assert.Equal(2, files.Items.Count);
		files.InvertChecks();
		Assert.Empty(files.GetCheckedIndices());
		ListViewItem b = files.FindItemWithText("b.txt");
		b.Checked = b.Selected = true;
		Assert.Contains("b.txt", Field<TextBox>(Field<FileInfoPanel>(panel, "fileInfo"), "infoBox").Text);
		Call(panel, "OnAddFiles", null, EventArgs.Empty);
		Assert.Equal("b", ws.Tabs[0].Tiles[0].mCaption);
		ws.HideView();
	}

	// The details box of the Files page, as WorkspacePanel fills it, for a file written after it was made.
	static FileInfoPanel Details()
	{
		string file = Path.Combine(NewFolder(), "a.txt");
		File.WriteAllText(file, "a");
		File.SetLastWriteTime(file, new DateTime(2099, 2, 3, 4, 5, 0));
		FileInfoPanel info = new FileInfoPanel();
		Assert.True(info.ShowFile(file, "d", 250, 150, false));
		return info;
	}

	[Fact]
	public void FileDetailsHaveNoPathOnceThePlaceholderShows()
	{
		FileInfoPanel info = Details();
		Assert.True(info.HasPath());
		info.ShowPlaceholder(250, 150);
		Assert.False(info.HasPath());
	}

	[Fact]
	public void FileDetailsShowTheLastWriteTime()
	{
		Assert.Contains("03.02.2099  04:05", Field<TextBox>(Details(), "infoBox").Text);
	}

	[Fact]
	public void FileDetailsCloseTheMarkerOfEachLine()
	{
		Assert.Equal("[T:os-file-name] a.txt", Field<TextBox>(Details(), "infoBox").Lines[0]);
	}

	[Fact]
	public void TileIconCacheLoadsAPictureNotYetCachedWithoutReuse()
	{
		string file = Path.Combine(NewFolder(), "a.png");
		using (Bitmap picture = new Bitmap(4, 4)) picture.Save(file);
		Assert.NotNull(new ImageCache().GetImage(file, false, 16, 16));
	}

	// One installed product in Mono's stand-in registry (its folder is the first one set in the run).
	static void InstallProduct(string name, params object[] values)
	{
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(
			@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\" + name + @"\InstallProperties"))
			for (int i = 0; i < values.Length; i += 2) key.SetValue((string)values[i], values[i + 1]);
	}

	[Fact]
	public void InstalledProgramsAreFoundByNameFolderAndPublisher()
	{
		InstallProduct("A1", "DisplayName", "Editor", "DisplayVersion", "1.0", "InstallLocation", "/opt/Edit/", "Publisher", "Acme");
		ProfileList2 programs = new ProfileList2();
		programs.Reload();
		Assert.Equal(new[] { 0, 0, 0 }, new[] { programs.FindIndex("Editor"), programs.FindIndex("Edit"), programs.FindIndex("Editor (Acme)") });
	}

	[Fact]
	public void InstalledProgramKeepsASizeStoredAsANumber()
	{
		InstallProduct("B2", "DisplayName", "Viewer", "EstimatedSize", 1234);
		Assert.Equal(1234, InstalledProgram.ReadInstalled().Find(p => p.DisplayName == "Viewer").EstimatedSize);
	}

	[Fact]
	public void AppsHostEditsTheGlobalThemeAndGridAndSavesThem()
	{
		string dir = NewFolder();
		Device device = new Device();
		Assert.True(device.Load(new List<string> { Path.Combine(dir, "apps.xml") }));
		device.Play();
		Control panel = device.GetControlPanel();
		PaletteSettingsPanel palette = Field<List<BufferedNotifier>>(panel, "settingPages")[0] as PaletteSettingsPanel;
		ExportSettingsPanel grid = Field<List<BufferedNotifier>>(panel, "settingPages")[1] as ExportSettingsPanel;
		((ControlPanel)panel).LoadSettings();
		Field<NumericUpDown>(palette, "sessionWidthUpDown").Value = 9;
		Field<NumericUpDown>(grid, "countUpDown").Value = 3;
		Assert.Equal(9d, device.evaluator.Block.Layout.Primary.First.GetWeight());
		Assert.Equal(3, device.evaluator.Block.Panels.Columns);
		Assert.True(device.Evaluate(false));

		Device again = new Device();
		again.Load(new List<string> { Path.Combine(dir, "apps.xml") });
		Assert.Equal(9d, again.evaluator.Block.Layout.Primary.First.GetWeight());
		Assert.Equal(3, again.evaluator.Block.Panels.Columns);
	}

	[Fact]
	public void GridPageSaveButtonTakesTheClickAtItsPlace()
	{
		Device device = new Device();
		Assert.True(device.Load(new List<string> { Path.Combine(NewFolder(), "apps.xml") }));
		device.Play();
		Control panel = device.GetControlPanel();
		Program.OpenDesktop(device, (ControlPanel)panel);
		Field<TabControl>(panel, "pages").SelectedIndex = 1;
		Pump();
		ExportSettingsPanel grid = Field<List<BufferedNotifier>>(panel, "settingPages")[1] as ExportSettingsPanel;
		ToolStrip strip = Field<ToolStrip>(grid, "saveToolStrip");
		ToolStripButton save = Field<ToolStripButton>(grid, "saveProfileButton");
		Point click = new Point(strip.Left + save.Bounds.X + save.Width / 2, strip.Top + save.Bounds.Y + save.Height / 2);
		Assert.Same(strip, Field<TableLayoutPanel>(grid, "layoutTable").GetChildAtPoint(click));
		Assert.Same(save, strip.GetItemAt(click.X - strip.Left, click.Y - strip.Top));
	}

	[Fact]
	public void GridLayoutPlacesCellsByColumnsOrRows()
	{
		ViewSettings grid = new ViewSettings();
		grid.Columns = 2;
		grid.Margin = new Insets(4);
		grid.Gap = new Extent(2, 2);
		grid.Cell = new Extent(10, 10);
		grid.Padding = new Insets(0);
		Assert.Equal(new[] { new Rectangle(4, 4, 10, 10), new Rectangle(16, 4, 10, 10), new Rectangle(4, 16, 10, 10) }, grid.GetCellRects(3).ToArray());
		Assert.Equal(new Size(30, 30), grid.GetGridSize(3));
		grid.Mode = 1;
		grid.Rows = 2;
		Assert.Equal(new Rectangle(4, 16, 10, 10), grid.GetCellRects(3)[1]);
	}
}
