using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The desktop manager, the options root of the desktop hosts. For a Workspace2: the tabs (tick to show, add, clone,
/// remove), the per-tab button theme and the project files (tick files and add them to the chosen tab; the details of
/// the selected file). For a Device: the global theme (Palette) and the grid layout (Export). Exit ends the program.
/// </summary>
public sealed class WorkspacePanel : ControlPanel
{
	private AppContext2 host;
	private WorkspaceView view;
	private TabControl pages = new TabControl();
	private List<BufferedNotifier> settingPages = new List<BufferedNotifier>();
	private CheckedListBox tabList = new CheckedListBox();
	private ProfileSettingsPanel2 themePage;
	private CheckedFileListView fileList = new CheckedFileListView();
	private FileInfoPanel fileInfo = new FileInfoPanel();
	private List<Control> labelled = new List<Control>();
	private bool loading;

	public WorkspacePanel(AppContext2 host, WorkspaceView view)
	{
		this.host = host;
		this.view = view;
		Size = new Size(420, 480);
		pages.Dock = DockStyle.Fill;
		Controls.Add(pages);
		Button exit = new Button();
		Caption(exit, "Exit");
		exit.Dock = DockStyle.Bottom;
		exit.Click += delegate { Application.Exit(); };
		Controls.Add(exit);
		Workspace2 workspace = host as Workspace2;
		if (workspace != null)
		{
			TabPage tabs = AddPage("Tabs", null);
			tabList.Bounds = new Rectangle(8, 8, 250, 300);
			tabList.CheckOnClick = true;
			tabList.ItemCheck += new ItemCheckEventHandler(OnTabChecked);
			tabs.Controls.Add(tabList);
			AddButton(tabs, "Add", 8, delegate { workspace.AddTab(null, false); });
			AddButton(tabs, "Clone", 40, delegate { workspace.AddTab(SelectedTab(), true); });
			AddButton(tabs, "Remove", 72, delegate { workspace.RemoveTab(tabList.SelectedIndex); LoadSettings(); });
			themePage = new ProfileSettingsPanel2(workspace);
			AddPage("Theme", themePage);
			TabPage files = AddPage("Files", null);
			fileList.Bounds = new Rectangle(8, 8, 250, 200);
			fileList.SelectedIndexChanged += new EventHandler(OnFileSelected);
			files.Controls.Add(fileList);
			fileInfo.Location = new Point(8, 216);
			files.Controls.Add(fileInfo);
			fileInfo.ShowPlaceholder(250, 150);
			AddButton(files, "Add to tab", 8, new EventHandler(OnAddFiles));
		}
		else
		{
			AddPage("Palette", new PaletteSettingsPanel(host));
			AddPage("Grid", new ExportSettingsPanel(host));
		}
	}

	private TabPage AddPage(string title, BufferedNotifier page)
	{
		TabPage tab = new TabPage();
		Caption(tab, title);
		pages.TabPages.Add(tab);
		if (page != null)
		{
			page.Dock = DockStyle.Fill;
			page.AutoScroll = true;
			page.Subscribe(new EventCallback(OnPageChanged));
			tab.Controls.Add(page);
			settingPages.Add(page);
		}
		return tab;
	}

	private void AddButton(TabPage page, string text, int top, EventHandler click)
	{
		Button button = new Button();
		Caption(button, text);
		button.Bounds = new Rectangle(266, top, 90, 24);
		button.Click += click;
		page.Controls.Add(button);
	}

	// A page title or button: its text is its name, the key of its text in the chosen language.
	private void Caption(Control control, string text)
	{
		control.Name = control.Text = text;
		labelled.Add(control);
	}

	// The language changed: the titles, the buttons and each page's own texts are taken again.
	public override void RefreshPages()
	{
		base.RefreshPages();
		foreach (Control control in labelled)
		{
			control.Text = TranslateText(StringTable.Get(-300769674) + control.Name, control.Name);
		}
		foreach (BufferedNotifier page in settingPages)
		{
			page.Localize();
		}
	}

	public override string GetTitle()
	{
		return host is Workspace2 ? ((Workspace2)host).GetId() : "DesktopApps";
	}

	// A page changed its settings: kind 2 (a preset) reloads the page and redraws all bubbles, else the tab changed.
	private void OnPageChanged(object sender, int kind, object change)
	{
		if (kind == 2)
		{
			((BufferedNotifier)sender).OnActivated();
			change = null;
		}
		view.RaiseChanged(change);
	}

	public override void LoadSettings()
	{
		Workspace2 workspace = host as Workspace2;
		if (loading)
		{
			return;
		}
		if (workspace != null)
		{
			loading = true;
			int selected = tabList.SelectedIndex;
			tabList.Items.Clear();
			for (int i = 0; i < workspace.Tabs.Count; i++)
			{
				tabList.Items.Add(AppSettings.BlockTag + " " + (i + 1), workspace.Tabs[i].IsEnabled);
			}
			tabList.SelectedIndex = Math.Min(selected, tabList.Items.Count - 1);
			tabList.Invalidate();
			loading = false;
			fileList.LoadFiles(workspace, workspace.Loader.Files);
		}
		foreach (BufferedNotifier page in settingPages)
		{
			page.OnDeactivated();
		}
	}

	public override void SaveTo(SelectionManager manager, string prefix)
	{
		base.SaveTo(manager, prefix);
		foreach (BufferedNotifier page in settingPages)
		{
			page.LoadState(manager, prefix + StringTable.Get(-300769674) + page.Name);
		}
	}

	public void SelectTab(int index)
	{
		if (index >= 0 && index < tabList.Items.Count)
		{
			tabList.SelectedIndex = index;
			themePage.OnProgress(index);
		}
	}

	private AppSettings SelectedTab()
	{
		Workspace2 workspace = (Workspace2)host;
		int i = tabList.SelectedIndex;
		return i >= 0 && i < workspace.Tabs.Count ? workspace.Tabs[i] : null;
	}

	private void OnTabChecked(object sender, ItemCheckEventArgs e)
	{
		if (!loading)
		{
			loading = true;
			((Workspace2)host).SelectTab(e.Index, e.NewValue == CheckState.Checked);
			loading = false;
		}
	}

	private void OnFileSelected(object sender, EventArgs e)
	{
		if (fileList.SelectedItems.Count == 1)
		{
			FileDescriptor file = (FileDescriptor)fileList.SelectedItems[0].Tag;
			fileInfo.ShowFile(Path.Combine(((Workspace2)host).Compiler.GetOutputFolder(), file.Name), file.Description, 250, 150, false);
		}
		else
		{
			fileInfo.ShowPlaceholder(250, 150);
		}
	}

	// Adds the ticked project files to the chosen tab.
	private void OnAddFiles(object sender, EventArgs e)
	{
		Workspace2 workspace = (Workspace2)host;
		int tab = Math.Max(0, tabList.SelectedIndex);
		List<string> files = new List<string>();
		foreach (int i in fileList.GetCheckedIndices())
		{
			files.Add(Path.Combine(workspace.Compiler.GetOutputFolder(), ((FileDescriptor)fileList.Items[i].Tag).Name));
		}
		if (workspace.AddFilesToTab(tab, files) > 0)
		{
			view.RaiseChanged(new Point(1, tab));
		}
	}
}
