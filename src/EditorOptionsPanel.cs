using System;
using System.Drawing;
using System.Windows.Forms;

// The text editor's settings (the root of its settings window, as OptionsPanel is the workspace's): the title styles page
// (SettingsPanel) and the grid layout page (ProfileSettingsPanel), both on the editor's settings (AppContext3.Options).
public sealed class EditorOptionsPanel : ControlPanel
{
	private AppContext3 context;
	private OwnerDrawListBox PageList;
	private Panel ContentPanel;
	private SettingsPanel titlesPage;
	private ProfileSettingsPanel layoutPage;
	private EventHandler selectionChanged;

	public EditorOptionsPanel(AppContext3 owner)
	{
		context = owner;
		titlesPage = new SettingsPanel(context);
		layoutPage = new ProfileSettingsPanel(context);
		titlesPage.Subscribe(OnPageChanged);
		layoutPage.Subscribe(OnPageChanged);
		SplitContainer split = new SplitContainer();
		split.Dock = DockStyle.Fill;
		split.FixedPanel = FixedPanel.Panel1;
		split.IsSplitterFixed = true;
		split.TabStop = false;
		PageList = new OwnerDrawListBox();
		PageList.Name = "PageList";
		PageList.Dock = DockStyle.Fill;
		PageList.BorderStyle = BorderStyle.None;
		PageList.BackColor = SystemColors.Control;
		PageList.DrawMode = DrawMode.OwnerDrawFixed;
		PageList.IntegralHeight = false;
		PageList.ItemHeight = (int)(8 + Math.Ceiling(PageList.Font.GetHeight()));
		PageList.Items.Add(new OwnerDrawListBox.ListEntry("Title styles", AppResources.GetBitmap08(), titlesPage, true, 0));
		PageList.Items.Add(new OwnerDrawListBox.ListEntry("Grid layout", AppResources.GetBitmap18(), layoutPage, true, 0));
		PageList.SelectedIndexChanged += OnPageListSelectedIndexChanged;
		ContentPanel = new Panel();
		ContentPanel.Name = "ContentPanel";
		ContentPanel.Dock = DockStyle.Fill;
		split.Panel1.Controls.Add(PageList);
		split.Panel2.Controls.Add(ContentPanel);
		Controls.Add(split);
		Name = "EditorOptionsPanel";
		Size = new Size(520, 480);
		split.SplitterDistance = 140;
	}

	public void AddSelectionChanged(EventHandler handler)
	{
		selectionChanged += handler;
	}

	public override string GetTitle()
	{
		return "Simple Text Editor";
	}

	public override Icon GetIcon()
	{
		return context.GetIcon();
	}

	// Fills both pages from the settings (their preset lists too) and shows the first.
	public override void LoadSettings()
	{
		titlesPage.OnDeactivated();
		layoutPage.OnDeactivated();
		PageList.SelectedIndex = 0;
	}

	// A page changed the settings (1) or loaded a preset into them (2, the page shows the loaded values).
	private void OnPageChanged(object sender, int index, object data)
	{
		if (index == 2)
		{
			((BufferedNotifier)sender).OnActivated();
		}
		if (selectionChanged != null)
		{
			selectionChanged(sender, EventArgs.Empty);
		}
	}

	private void OnPageListSelectedIndexChanged(object sender, EventArgs e)
	{
		OwnerDrawListBox.ListEntry entry = PageList.GetSelectedEntry();
		if (entry == null || (ContentPanel.Controls.Count > 0 && ContentPanel.Controls[0] == entry.Value))
		{
			return;
		}
		Control page = (Control)entry.Value;
		page.Dock = DockStyle.Fill;
		ContentPanel.Controls.Clear();
		ContentPanel.Controls.Add(page);
	}
}
