using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MainForm2 : BaseForm {
	// Private declarations
	private AppContext context;
	private OpenFileDialog openFileDialog = new OpenFileDialog();
	private FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
	private RecentList history = new RecentList(20);

	// Controls
	private IContainer components;
	private CustomMenuStrip menuStrip;
	private ToolStripMenuItem fileMenuItem;
	private ToolStripMenuItem playbackMenuItem;
	private ToolStripMenuItem playMenuItem;
	private ToolStripMenuItem stopMenuItem;
	private ToolStripSeparator playbackMenuSeparator;
	private ToolStripMenuItem previousMenuItem;
	private ToolStripMenuItem nextMenuItem;
	private ToolStripMenuItem repeatMenuItem;
	private ToolStripMenuItem shuffleMenuItem;
	private ToolStripMenuItem openFilesMenuItem;
	private ToolStripMenuItem openFolderMenuItem;
	private ToolStripMenuItem pauseMenuItem;
	private DualPaneSplitter mainSplitter;
	private DualPaneSplitter browserSplitter;
	private ThemedToolStrip mainToolStrip;
	private ToolStripSplitButton addSplitButton;
	private ToolStripMenuItem addFilesMenuItem;
	private ToolStripMenuItem addFolderMenuItem;
	private ToolStripButton toolbarActionButton;
	private ToolStripSeparator filterSeparator;
	private ToolStripLabel filterLabel;
	private ThemedToolStrip listToolStrip;
	private ThemedToolStrip playerToolStrip;
	private FileListView fileList;
	private ToolStripButton previousButton;
	private ToolStripButton playButton;
	private ToolStripButton pauseButton;
	private ToolStripButton stopButton;
	private ToolStripButton nextButton;
	private ToolStripSeparator playerSeparator;
	private ToolStripSeparator optionsSeparator;
	private ToolStripLabel zoomLabel;
	private ZoomSlider zoomSlider;
	private ToolStripSeparator progressSeparator;
	private ToolStripLabel progressLabel;
	private ProgressSlider progressSlider;
	private ToolStripButton repeatButton;
	private ToolStripButton shuffleButton;
	private ToolStripButton compactButton;
	private DirectoryTreeView directoryTree;
	private ThumbnailView thumbnailView;
	private ToolStripSeparator rightSeparator;
	private ToolStripButton listActionButton;
	private ToolStripButton hideButton;
	private ToolStripSplitButton openSplitButton;
	private ToolStripMenuItem openFilesSplitMenuItem;
	private ToolStripMenuItem openFolderSplitMenuItem;
	private ToolStripTextBox filterTextBox;
	private ToolStripMenuItem viewMenuItem;
	private ToolStripMenuItem hideMenuItem;
	private ToolStripMenuItem compactMenuItem;
	private ToolStripSeparator viewMenuSeparator;
	private ToolStripMenuItem showListMenuItem;
	private ToolStripMenuItem showBrowserMenuItem;
	private ToolStripDropDownButton historyButton;
	private ToolStripSplitButton openMinimalSplitButton;
	private ToolStripMenuItem openFilesMinimalMenuItem;
	private ToolStripMenuItem openFolderMinimalMenuItem;

	public MainForm2(AppContext context)
	{
		this.context = context;
		this.InitializeComponent();
		this.ApplyAppearance();
		this.openFileDialog.Title = StringTable.Get(-300774133);
		this.openFileDialog.Multiselect = true;
		this.openFileDialog.RestoreDirectory = false;
		this.openFileDialog.Filter = StringTable.Get(-300774117);
		this.WireEvents();
		this.LoadSettings();
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		if (e.CloseReason == CloseReason.UserClosing) {
			e.Cancel = true;
			try {
				this.context.Output.HideMainWindow();
			} catch {
			}
		} else {
			base.OnFormClosing(e);
		}
	}

	protected override void OnLayout(LayoutEventArgs e)
	{
		base.OnLayout(e);
		this.ArrangeToolStrips();
	}

	public override void Initialize()
	{
		this.SuspendLayout();
		this.fileList.vl();
		this.directoryTree.vl();
		this.thumbnailView.vl();
		this.ArrangeToolStrips();
		this.ResumeLayout();
	}

	private void PlayClicked(object sender, EventArgs e)
	{
		this.context.Output.Play();
	}

	private void PauseClicked(object sender, EventArgs e)
	{
		this.context.Output.Pause();
	}

	private void StopClicked(object sender, EventArgs e)
	{
		this.context.Output.Stop();
	}

	private void OpenFilesClicked(object sender, EventArgs e)
	{
		bool play = sender != this.openSplitButton && !(sender == this.openFilesSplitMenuItem);
		bool clear = play || this.context.Playlist.Count < 1;
		this.context.Output.OpenFiles(play, clear);
	}

	private void OpenFolderClicked(object sender, EventArgs e)
	{
		bool play = !(sender == this.openFolderSplitMenuItem);
		bool clear = play || this.context.Playlist.Count < 1;
		this.context.Output.OpenFolder(play, clear);
	}

	private void RepeatToggled(object sender, EventArgs e)
	{
		try {
			if (sender == null) {
				return;
			}
			bool repeat = false;
			if (sender.GetType() == typeof(bool)) {
				repeat = (bool)sender;
			} else if (sender is ToolStripButton) {
				repeat = ((ToolStripButton)sender).Checked;
			} else if (sender is ToolStripMenuItem) {
				repeat = ((ToolStripMenuItem)sender).Checked;
			}
			this.context.Options.Repeat = repeat;
			this.repeatMenuItem.Checked = repeat;
			this.repeatButton.Checked = repeat;
		} catch {
		}
	}

	private void ShuffleToggled(object sender, EventArgs e)
	{
		try {
			if (sender == null) {
				return;
			}
			bool shuffle = false;
			if (sender.GetType() == typeof(bool)) {
				shuffle = (bool)sender;
			} else if (sender is ToolStripButton) {
				shuffle = ((ToolStripButton)sender).Checked;
			} else if (sender is ToolStripMenuItem) {
				shuffle = ((ToolStripMenuItem)sender).Checked;
			}
			this.context.Options.Shuffle = shuffle;
			this.shuffleMenuItem.Checked = shuffle;
			this.shuffleButton.Checked = shuffle;
		} catch {
		}
	}

	private void PreviousClicked(object sender, EventArgs e)
	{
		this.context.Output.Previous();
	}

	private void NextClicked(object sender, EventArgs e)
	{
		this.context.Output.Next();
	}

	private void AddFilesClicked(object sender, EventArgs e)
	{
		this.context.Output.AddFiles();
	}

	private void AddFolderClicked(object sender, EventArgs e)
	{
		this.context.Output.AddFolder();
	}

	private void ToolbarActionClicked(object sender, EventArgs e)
	{
		this.context.Output.ShowNavigateDialog();
	}

	private void FilterTextChanged(object sender, EventArgs e)
	{
		this.context.Output.SetFilter(this.filterTextBox.Text);
	}

	private void ListActionClicked(object sender, EventArgs e)
	{
		this.context.Output.SavePlaylist(false);
	}

	private void HistoryEntryAdded(object sender, EventArgs e)
	{
		try {
			if (sender != null) {
				if (sender is string) {
					this.history.AddRecent((string)sender);
				}
			}
		} catch {
		}
	}

	private void ShowListToggled(object sender, EventArgs e)
	{
		try {
			if (sender == null) {
				return;
			}
			bool show = false;
			if (sender.GetType() == typeof(bool)) {
				show = (bool)sender;
			} else if (sender is ToolStripButton) {
				show = ((ToolStripButton)sender).Checked;
			} else if (sender is ToolStripMenuItem) {
				show = ((ToolStripMenuItem)sender).Checked;
			}
			this.mainSplitter.Panel1Collapsed = !show;
			this.addSplitButton.Visible = this.toolbarActionButton.Visible = this.filterSeparator.Visible = this.filterLabel.Visible = this.filterTextBox.Visible = this.historyButton.Visible = !this.mainSplitter.Panel1Collapsed;
			this.openSplitButton.Visible = (this.mainSplitter.Panel1Collapsed && !this.browserSplitter.Panel1Collapsed);
			this.openMinimalSplitButton.Visible = (this.mainSplitter.Panel1Collapsed && this.browserSplitter.Panel1Collapsed);
			this.showListMenuItem.Checked = show;
			this.ArrangeToolStrips();
			this.mainToolStrip.PerformLayout();
		} catch {
		}
	}

	private void ShowBrowserToggled(object sender, EventArgs e)
	{
		try {
			if (sender == null) {
				return;
			}
			bool show = false;
			if (sender.GetType() == typeof(bool)) {
				show = (bool)sender;
			} else if (sender is ToolStripButton) {
				show = ((ToolStripButton)sender).Checked;
			} else if (sender is ToolStripMenuItem) {
				show = ((ToolStripMenuItem)sender).Checked;
			}
			this.browserSplitter.Panel1Collapsed = !show;
			this.openSplitButton.Visible = (this.mainSplitter.Panel1Collapsed && !this.browserSplitter.Panel1Collapsed);
			this.openMinimalSplitButton.Visible = (this.mainSplitter.Panel1Collapsed && this.browserSplitter.Panel1Collapsed);
			this.showBrowserMenuItem.Checked = show;
		} catch {
		}
	}

	private void HideClicked(object sender, EventArgs e)
	{
		this.context.Output.HideMainWindow();
	}

	private void CompactClicked(object sender, EventArgs e)
	{
		this.context.Output.ShowCompact(false);
	}

	private void HistoryDropDownOpening(object sender, EventArgs e)
	{
		try {
			this.historyButton.DropDownItems.Clear();
			for (int i = 0; i < this.history.Count; i++) {
				if (this.historyButton.DropDownItems.Count > 19) {
					break;
				}
				if (this.history[i] != null) {
					if (this.history[i].Length >= 1) {
						this.historyButton.DropDownItems.Add(this.history[i], AppResources.GetBitmap21());
					}
				}
			}
		} catch {
		}
	}

	private void HistoryItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		try {
			if (e.ClickedItem == null) {
				return;
			}
			if (e.ClickedItem.Text != null) {
				if (e.ClickedItem.Text.Length >= 1) {
					this.filterTextBox.Text = e.ClickedItem.Text;
				}
			}
		} catch {
		}
	}

	public void RefreshThumbnails()
	{
		this.thumbnailView.RefreshFolder();
	}

	public void SaveSettings()
	{
		try {
			this.Visible = false;
		} catch {
		}
		try {
			this.fileList.SaveColumnWidths();
			this.directoryTree.SaveSelectedFolder();
			this.context.Options.filterHistory = this.history.Join('|');
			this.context.Options.showList = this.showListMenuItem.Checked;
			this.context.Options.showBrowser = this.showBrowserMenuItem.Checked;
			this.context.Options.listSplit = this.mainSplitter.GetSplitterDistance();
			this.context.Options.browserSplit = this.browserSplitter.GetSplitterDistance();
		} catch {
		}
	}

	private void LoadSettings()
	{
		this.history.Load(this.context.Options.filterHistory, '|');
		this.RepeatToggled(this.context.Options.Repeat, null);
		this.ShuffleToggled(this.context.Options.Shuffle, null);
		this.ShowListToggled(this.context.Options.showList, null);
		this.ShowBrowserToggled(this.context.Options.showBrowser, null);
		this.mainSplitter.SetSplitterDistance(this.context.Options.listSplit);
		this.browserSplitter.SetSplitterDistance(this.context.Options.browserSplit);
		this.thumbnailView.SetHost(this.context);
		this.fileList.SetHost(this.context);
		this.directoryTree.SetHost(this.context);
	}

	private void ApplyAppearance()
	{
		this.mainSplitter.TabStop = false;
		this.mainSplitter.SetPaintBar(false);
		this.browserSplitter.TabStop = false;
		this.browserSplitter.SetBarColors(SystemColors.ControlDark, SystemColors.ControlDark, Color.Empty, Color.Empty);
		this.browserSplitter.SetPaintBar(true);
		this.mainToolStrip.GetRenderer().cornerRadius = 3;
		this.mainToolStrip.GetRenderer().drawBackground = false;
		this.mainToolStrip.GetRenderer().drawBorder = false;
		this.listToolStrip.GetRenderer().cornerRadius = 3;
		this.listToolStrip.GetRenderer().drawBackground = false;
		this.listToolStrip.GetRenderer().drawBorder = false;
		this.playerToolStrip.GetRenderer().cornerRadius = 3;
		this.playerToolStrip.GetRenderer().drawBackground = false;
		this.playerToolStrip.GetRenderer().drawBorder = false;
		this.menuStrip.GetRenderer().cornerRadius = 1;
		this.menuStrip.GetRenderer().drawBackground = false;
		this.menuStrip.GetRenderer().drawBorder = false;
		base.Icon = this.context.GetIcon();
		base.ShowInTaskbar = false;
	}

	private void WireEvents()
	{
		this.addSplitButton.ButtonClick += new EventHandler(this.AddFilesClicked);
		this.addFilesMenuItem.Click += new EventHandler(this.AddFilesClicked);
		this.addFolderMenuItem.Click += new EventHandler(this.AddFolderClicked);
		this.openSplitButton.Visible = false;
		this.openSplitButton.ButtonClick += new EventHandler(this.OpenFilesClicked);
		this.openFilesSplitMenuItem.Click += new EventHandler(this.OpenFilesClicked);
		this.openFolderSplitMenuItem.Click += new EventHandler(this.OpenFolderClicked);
		this.openMinimalSplitButton.Visible = false;
		this.openMinimalSplitButton.ButtonClick += new EventHandler(this.OpenFilesClicked);
		this.openFilesMinimalMenuItem.Click += new EventHandler(this.OpenFilesClicked);
		this.openFolderMinimalMenuItem.Click += new EventHandler(this.OpenFolderClicked);
		this.toolbarActionButton.Click += new EventHandler(this.ToolbarActionClicked);
		this.filterTextBox.TextChanged += new EventHandler(this.FilterTextChanged);
		this.historyButton.DropDownOpening += new EventHandler(this.HistoryDropDownOpening);
		this.historyButton.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.HistoryItemClicked);
		this.listActionButton.Click += new EventHandler(this.ListActionClicked);
		this.repeatButton.Click += new EventHandler(this.RepeatToggled);
		this.shuffleButton.Click += new EventHandler(this.ShuffleToggled);
		this.hideButton.Click += new EventHandler(this.HideClicked);
		this.compactButton.Click += new EventHandler(this.CompactClicked);
		this.previousButton.Click += new EventHandler(this.PreviousClicked);
		this.playButton.Click += new EventHandler(this.PlayClicked);
		this.pauseButton.Click += new EventHandler(this.PauseClicked);
		this.stopButton.Click += new EventHandler(this.StopClicked);
		this.nextButton.Click += new EventHandler(this.NextClicked);
		this.mainToolStrip.CanOverflow = false;
		this.playerToolStrip.CanOverflow = false;
		this.zoomSlider.SetTarget(this.context.Playback.Overlay);
		this.openFilesMenuItem.Click += new EventHandler(this.OpenFilesClicked);
		this.openFolderMenuItem.Click += new EventHandler(this.OpenFolderClicked);
		this.hideMenuItem.Click += new EventHandler(this.HideClicked);
		this.compactMenuItem.Click += new EventHandler(this.CompactClicked);
		this.showListMenuItem.Checked = (this.showBrowserMenuItem.Checked =true);
		this.showListMenuItem.Click += new EventHandler(this.ShowListToggled);
		this.showBrowserMenuItem.Click += new EventHandler(this.ShowBrowserToggled);
		this.previousMenuItem.Click += new EventHandler(this.PreviousClicked);
		this.playMenuItem.Click += new EventHandler(this.PlayClicked);
		this.pauseMenuItem.Click += new EventHandler(this.PauseClicked);
		this.stopMenuItem.Click += new EventHandler(this.StopClicked);
		this.nextMenuItem.Click += new EventHandler(this.NextClicked);
		this.repeatMenuItem.Click += new EventHandler(this.RepeatToggled);
		this.shuffleMenuItem.Click += new EventHandler(this.ShuffleToggled);
		this.fileList.AddHistoryAddedHandler(new EventHandler(this.HistoryEntryAdded));
	}

	private void ArrangeToolStrips()
	{
		try {
			LayoutHelper.StretchItem(this.mainToolStrip, this.filterTextBox, 5, 4);
			LayoutHelper.StretchItem(this.playerToolStrip, this.zoomSlider, 0, 4);
		} catch {
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.menuStrip = new CustomMenuStrip();
		this.fileMenuItem = new ToolStripMenuItem();
		this.openFilesMenuItem = new ToolStripMenuItem();
		this.openFolderMenuItem = new ToolStripMenuItem();
		this.viewMenuItem = new ToolStripMenuItem();
		this.hideMenuItem = new ToolStripMenuItem();
		this.compactMenuItem = new ToolStripMenuItem();
		this.viewMenuSeparator = new ToolStripSeparator();
		this.showListMenuItem = new ToolStripMenuItem();
		this.showBrowserMenuItem = new ToolStripMenuItem();
		this.playbackMenuItem = new ToolStripMenuItem();
		this.previousMenuItem = new ToolStripMenuItem();
		this.playMenuItem = new ToolStripMenuItem();
		this.pauseMenuItem = new ToolStripMenuItem();
		this.stopMenuItem = new ToolStripMenuItem();
		this.nextMenuItem = new ToolStripMenuItem();
		this.playbackMenuSeparator = new ToolStripSeparator();
		this.repeatMenuItem = new ToolStripMenuItem();
		this.shuffleMenuItem = new ToolStripMenuItem();
		this.mainSplitter = new DualPaneSplitter();
		this.fileList = new FileListView();
		this.listToolStrip = new ThemedToolStrip();
		this.listActionButton = new ToolStripButton();
		this.browserSplitter = new DualPaneSplitter();
		this.directoryTree = new DirectoryTreeView();
		this.thumbnailView = new ThumbnailView();
		this.mainToolStrip = new ThemedToolStrip();
		this.addSplitButton = new ToolStripSplitButton();
		this.addFilesMenuItem = new ToolStripMenuItem();
		this.addFolderMenuItem = new ToolStripMenuItem();
		this.openSplitButton = new ToolStripSplitButton();
		this.openFilesSplitMenuItem = new ToolStripMenuItem();
		this.openFolderSplitMenuItem = new ToolStripMenuItem();
		this.openMinimalSplitButton = new ToolStripSplitButton();
		this.openFilesMinimalMenuItem = new ToolStripMenuItem();
		this.openFolderMinimalMenuItem = new ToolStripMenuItem();
		this.toolbarActionButton = new ToolStripButton();
		this.filterSeparator = new ToolStripSeparator();
		this.filterLabel = new ToolStripLabel();
		this.filterTextBox = new ToolStripTextBox();
		this.compactButton = new ToolStripButton();
		this.hideButton = new ToolStripButton();
		this.rightSeparator = new ToolStripSeparator();
		this.historyButton = new ToolStripDropDownButton();
		this.playerToolStrip = new ThemedToolStrip();
		this.previousButton = new ToolStripButton();
		this.playButton = new ToolStripButton();
		this.pauseButton = new ToolStripButton();
		this.stopButton = new ToolStripButton();
		this.nextButton = new ToolStripButton();
		this.playerSeparator = new ToolStripSeparator();
		this.repeatButton = new ToolStripButton();
		this.shuffleButton = new ToolStripButton();
		this.optionsSeparator = new ToolStripSeparator();
		this.zoomLabel = new ToolStripLabel();
		this.zoomSlider = new ZoomSlider();
		this.progressSlider = new ProgressSlider();
		this.progressLabel = new ToolStripLabel();
		this.progressSeparator = new ToolStripSeparator();
		this.menuStrip.SuspendLayout();
		this.mainSplitter.Panel1.SuspendLayout();
		this.mainSplitter.Panel2.SuspendLayout();
		this.mainSplitter.SuspendLayout();
		this.listToolStrip.SuspendLayout();
		this.browserSplitter.Panel1.SuspendLayout();
		this.browserSplitter.Panel2.SuspendLayout();
		this.browserSplitter.SuspendLayout();
		this.mainToolStrip.SuspendLayout();
		this.playerToolStrip.SuspendLayout();
		base.SuspendLayout();
		this.menuStrip.Items.AddRange(new ToolStripItem[] {
			this.fileMenuItem,
			this.viewMenuItem,
			this.playbackMenuItem
		});
		this.menuStrip.Location = new System.Drawing.Point(0, 0);
		this.menuStrip.Name = StringTable.Get(-300773688);
		this.menuStrip.Padding = new System.Windows.Forms.Padding(6, 1, 0, 3);
		this.menuStrip.Size = new System.Drawing.Size(632, 24);
		this.menuStrip.TabIndex = 0;
		this.fileMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.openFilesMenuItem,
			this.openFolderMenuItem
		});
		this.fileMenuItem.Name = StringTable.Get(-300773671);
		this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
		this.fileMenuItem.Text = StringTable.Get(-300773674);
		this.openFilesMenuItem.Image = AppResources.GetBitmap38();
		this.openFilesMenuItem.Name = StringTable.Get(-300773661);
		this.openFilesMenuItem.Size = new System.Drawing.Size(152, 22);
		this.openFilesMenuItem.Text = StringTable.Get(-300773109);
		this.openFolderMenuItem.Image = AppResources.GetBitmap39();
		this.openFolderMenuItem.Name = StringTable.Get(-300773089);
		this.openFolderMenuItem.Size = new System.Drawing.Size(152, 22);
		this.openFolderMenuItem.Text = StringTable.Get(-300773082);
		this.viewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.hideMenuItem,
			this.compactMenuItem,
			this.viewMenuSeparator,
			this.showListMenuItem,
			this.showBrowserMenuItem
		});
		this.viewMenuItem.Name = StringTable.Get(-300773043);
		this.viewMenuItem.Size = new System.Drawing.Size(44, 20);
		this.viewMenuItem.Text = StringTable.Get(-300773030);
		this.hideMenuItem.Image = AppResources.GetBitmap41();
		this.hideMenuItem.Name = StringTable.Get(-300773033);
		this.hideMenuItem.Size = new System.Drawing.Size(186, 22);
		this.hideMenuItem.Text = StringTable.Get(-300772995);
		this.compactMenuItem.Image = AppResources.GetBitmap42();
		this.compactMenuItem.Name = StringTable.Get(-300772978);
		this.compactMenuItem.Size = new System.Drawing.Size(186, 22);
		this.compactMenuItem.Text = StringTable.Get(-300772951);
		this.viewMenuSeparator.Name = StringTable.Get(-300772929);
		this.viewMenuSeparator.Size = new System.Drawing.Size(183, 6);
		this.showListMenuItem.Checked = true;
		this.showListMenuItem.CheckOnClick = true;
		this.showListMenuItem.CheckState = CheckState.Checked;
		this.showListMenuItem.Name = StringTable.Get(-300772928);
		this.showListMenuItem.Size = new System.Drawing.Size(186, 22);
		this.showListMenuItem.Text = StringTable.Get(-300772906);
		this.showBrowserMenuItem.Checked = true;
		this.showBrowserMenuItem.CheckOnClick = true;
		this.showBrowserMenuItem.CheckState = CheckState.Checked;
		this.showBrowserMenuItem.Name = StringTable.Get(-300772879);
		this.showBrowserMenuItem.Size = new System.Drawing.Size(186, 22);
		this.showBrowserMenuItem.Text = StringTable.Get(-300773370);
		this.playbackMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.previousMenuItem,
			this.playMenuItem,
			this.pauseMenuItem,
			this.stopMenuItem,
			this.nextMenuItem,
			this.playbackMenuSeparator,
			this.repeatMenuItem,
			this.shuffleMenuItem
		});
		this.playbackMenuItem.Name = StringTable.Get(-300773342);
		this.playbackMenuItem.Size = new System.Drawing.Size(41, 20);
		this.playbackMenuItem.Text = StringTable.Get(-300773325);
		this.previousMenuItem.Image = AppResources.GetBitmap54();
		this.previousMenuItem.Name = StringTable.Get(-300773300);
		this.previousMenuItem.Size = new System.Drawing.Size(119, 22);
		this.previousMenuItem.Text = StringTable.Get(-300773291);
		this.playMenuItem.Image = AppResources.GetBitmap53();
		this.playMenuItem.Name = StringTable.Get(-300773278);
		this.playMenuItem.Size = new System.Drawing.Size(119, 22);
		this.playMenuItem.Text = StringTable.Get(-300773325);
		this.pauseMenuItem.Image = AppResources.GetBitmap52();
		this.pauseMenuItem.Name = StringTable.Get(-300773257);
		this.pauseMenuItem.Size = new System.Drawing.Size(119, 22);
		this.pauseMenuItem.Text = StringTable.Get(-300773221);
		this.stopMenuItem.Image = AppResources.GetBitmap55();
		this.stopMenuItem.Name = StringTable.Get(-300773225);
		this.stopMenuItem.Size = new System.Drawing.Size(119, 22);
		this.stopMenuItem.Text = StringTable.Get(-300773192);
		this.nextMenuItem.Image = AppResources.GetBitmap51();
		this.nextMenuItem.Name = StringTable.Get(-300773195);
		this.nextMenuItem.Size = new System.Drawing.Size(119, 22);
		this.nextMenuItem.Text = StringTable.Get(-300773178);
		this.playbackMenuSeparator.Name = StringTable.Get(-300773165);
		this.playbackMenuSeparator.Size = new System.Drawing.Size(116, 6);
		this.repeatMenuItem.Checked = true;
		this.repeatMenuItem.CheckOnClick = true;
		this.repeatMenuItem.CheckState = CheckState.Checked;
		this.repeatMenuItem.Name = StringTable.Get(-300773126);
		this.repeatMenuItem.Size = new System.Drawing.Size(119, 22);
		this.repeatMenuItem.Text = StringTable.Get(-300772593);
		this.shuffleMenuItem.CheckOnClick = true;
		this.shuffleMenuItem.Name = StringTable.Get(-300772584);
		this.shuffleMenuItem.Size = new System.Drawing.Size(119, 22);
		this.shuffleMenuItem.Text = StringTable.Get(-300772562);
		this.mainSplitter.Dock = DockStyle.Fill;
		this.mainSplitter.Location = new System.Drawing.Point(0, 51);
		this.mainSplitter.Name = StringTable.Get(-300772548);
		this.mainSplitter.Orientation = Orientation.Horizontal;
		this.mainSplitter.Panel1.Controls.Add(this.fileList);
		this.mainSplitter.Panel1.Controls.Add(this.listToolStrip);
		this.mainSplitter.Panel2.Controls.Add(this.browserSplitter);
		this.mainSplitter.SetPaintBar(true);
		this.mainSplitter.Size = new System.Drawing.Size(632, 376);
		this.mainSplitter.SplitterDistance = 185;
		this.mainSplitter.TabIndex = 1;
		this.mainSplitter.TabStop = false;
		this.fileList.AllowDrop = true;
		this.fileList.Dock = DockStyle.Fill;
		this.fileList.Location = new System.Drawing.Point(0, 0);
		this.fileList.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		this.fileList.Name = StringTable.Get(-300772542);
		this.fileList.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
		this.fileList.Size = new System.Drawing.Size(632, 159);
		this.fileList.TabIndex = 0;
		this.listToolStrip.AutoSize = false;
		this.listToolStrip.Dock = DockStyle.Bottom;
		this.listToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.listToolStrip.Items.AddRange(new ToolStripItem[] {
			this.listActionButton
		});
		this.listToolStrip.Location = new System.Drawing.Point(0, 159);
		this.listToolStrip.Name = StringTable.Get(-300772521);
		this.listToolStrip.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
		this.listToolStrip.Size = new System.Drawing.Size(632, 26);
		this.listToolStrip.TabIndex = 1;
		this.listActionButton.Image = AppResources.GetBitmap05();
		this.listActionButton.Name = StringTable.Get(-300772481);
		this.listActionButton.Size = new System.Drawing.Size(252, 23);
		this.listActionButton.Text = StringTable.Get(-300772450);
		this.browserSplitter.Dock = DockStyle.Fill;
		this.browserSplitter.Location = new System.Drawing.Point(0, 0);
		this.browserSplitter.Name = StringTable.Get(-300772413);
		this.browserSplitter.Panel1.Controls.Add(this.directoryTree);
		this.browserSplitter.Panel2.Controls.Add(this.thumbnailView);
		this.browserSplitter.SetPaintBar(true);
		this.browserSplitter.Size = new System.Drawing.Size(632, 187);
		this.browserSplitter.SplitterDistance = 312;
		this.browserSplitter.TabIndex = 0;
		this.browserSplitter.TabStop = false;
		this.directoryTree.AllowDrop = true;
		this.directoryTree.Dock = DockStyle.Fill;
		this.directoryTree.Location = new System.Drawing.Point(0, 0);
		this.directoryTree.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		this.directoryTree.Name = StringTable.Get(-300772375);
		this.directoryTree.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
		this.directoryTree.Size = new System.Drawing.Size(312, 187);
		this.directoryTree.TabIndex = 0;
		this.thumbnailView.AllowDrop = true;
		this.thumbnailView.Dock = DockStyle.Fill;
		this.thumbnailView.Location = new System.Drawing.Point(0, 0);
		this.thumbnailView.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
		this.thumbnailView.Name = StringTable.Get(-300772355);
		this.thumbnailView.Size = new System.Drawing.Size(316, 187);
		this.thumbnailView.TabIndex = 0;
		this.mainToolStrip.AutoSize = false;
		this.mainToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
			this.addSplitButton,
			this.openSplitButton,
			this.openMinimalSplitButton,
			this.toolbarActionButton,
			this.filterSeparator,
			this.filterLabel,
			this.filterTextBox,
			this.compactButton,
			this.hideButton,
			this.rightSeparator,
			this.historyButton
		});
		this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
		this.mainToolStrip.Name = StringTable.Get(-300772849);
		this.mainToolStrip.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
		this.mainToolStrip.Size = new System.Drawing.Size(632, 27);
		this.mainToolStrip.TabIndex = 1;
		this.addSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
			this.addFilesMenuItem,
			this.addFolderMenuItem
		});
		this.addSplitButton.Image = AppResources.GetBitmap01();
		this.addSplitButton.Name = StringTable.Get(-300772844);
		this.addSplitButton.Size = new System.Drawing.Size(117, 24);
		this.addSplitButton.Text = StringTable.Get(-300772805);
		this.addSplitButton.ToolTipText = StringTable.Get(-300772786);
		this.addFilesMenuItem.Image = AppResources.GetBitmap02();
		this.addFilesMenuItem.Name = StringTable.Get(-300772767);
		this.addFilesMenuItem.Size = new System.Drawing.Size(192, 22);
		this.addFilesMenuItem.Text = StringTable.Get(-300772725);
		this.addFolderMenuItem.Image = AppResources.GetBitmap03();
		this.addFolderMenuItem.Name = StringTable.Get(-300772695);
		this.addFolderMenuItem.Size = new System.Drawing.Size(192, 22);
		this.addFolderMenuItem.Text = StringTable.Get(-300772686);
		this.openSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
			this.openFilesSplitMenuItem,
			this.openFolderSplitMenuItem
		});
		this.openSplitButton.Image = AppResources.GetBitmap01();
		this.openSplitButton.Name = StringTable.Get(-300772653);
		this.openSplitButton.Size = new System.Drawing.Size(118, 24);
		this.openSplitButton.Text = StringTable.Get(-300772615);
		this.openSplitButton.ToolTipText = StringTable.Get(-300772081);
		this.openFilesSplitMenuItem.Image = AppResources.GetBitmap02();
		this.openFilesSplitMenuItem.Name = StringTable.Get(-300772061);
		this.openFilesSplitMenuItem.Size = new System.Drawing.Size(193, 22);
		this.openFilesSplitMenuItem.Text = StringTable.Get(-300772020);
		this.openFolderSplitMenuItem.Image = AppResources.GetBitmap03();
		this.openFolderSplitMenuItem.Name = StringTable.Get(-300771987);
		this.openFolderSplitMenuItem.Size = new System.Drawing.Size(193, 22);
		this.openFolderSplitMenuItem.Text = StringTable.Get(-300771959);
		this.openMinimalSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
			this.openFilesMinimalMenuItem,
			this.openFolderMinimalMenuItem
		});
		this.openMinimalSplitButton.Image = AppResources.GetBitmap23();
		this.openMinimalSplitButton.Name = StringTable.Get(-300771927);
		this.openMinimalSplitButton.Size = new System.Drawing.Size(68, 24);
		this.openMinimalSplitButton.Text = StringTable.Get(-300771908);
		this.openMinimalSplitButton.ToolTipText = StringTable.Get(-300771895);
		this.openFilesMinimalMenuItem.Image = AppResources.GetBitmap38();
		this.openFilesMinimalMenuItem.Name = StringTable.Get(-300771864);
		this.openFilesMinimalMenuItem.Size = new System.Drawing.Size(146, 22);
		this.openFilesMinimalMenuItem.Text = StringTable.Get(-300773109);
		this.openFolderMinimalMenuItem.Image = AppResources.GetBitmap39();
		this.openFolderMinimalMenuItem.Name = StringTable.Get(-300771854);
		this.openFolderMinimalMenuItem.Size = new System.Drawing.Size(146, 22);
		this.openFolderMinimalMenuItem.Text = StringTable.Get(-300773082);
		this.toolbarActionButton.Image = AppResources.GetBitmap14();
		this.toolbarActionButton.Name = StringTable.Get(-300772321);
		this.toolbarActionButton.Size = new System.Drawing.Size(23, 24);
		this.toolbarActionButton.ToolTipText = StringTable.Get(-300772313);
		this.filterSeparator.Name = StringTable.Get(-300772268);
		this.filterSeparator.Size = new System.Drawing.Size(6, 27);
		this.filterLabel.Name = StringTable.Get(-300772226);
		this.filterLabel.Size = new System.Drawing.Size(33, 24);
		this.filterLabel.Text = StringTable.Get(-300772195);
		this.filterTextBox.AutoSize = false;
		this.filterTextBox.Font = new System.Drawing.Font(StringTable.Get(-300772184), 8.25f, FontStyle.Bold);
		this.filterTextBox.Margin = new System.Windows.Forms.Padding(4, 1, 1, 1);
		this.filterTextBox.Name = StringTable.Get(-300772185);
		this.filterTextBox.Padding = new System.Windows.Forms.Padding(2);
		this.filterTextBox.Size = new System.Drawing.Size(58, 21);
		this.compactButton.Alignment = ToolStripItemAlignment.Right;
		this.compactButton.Image = AppResources.GetBitmap42();
		this.compactButton.Name = StringTable.Get(-300772160);
		this.compactButton.Size = new System.Drawing.Size(80, 24);
		this.compactButton.Text = StringTable.Get(-300772117);
		this.compactButton.ToolTipText = StringTable.Get(-300772102);
		this.hideButton.Alignment = ToolStripItemAlignment.Right;
		this.hideButton.Image = AppResources.GetBitmap41();
		this.hideButton.ImageTransparentColor = Color.Magenta;
		this.hideButton.Name = StringTable.Get(-300771567);
		this.hideButton.Size = new System.Drawing.Size(76, 24);
		this.hideButton.Text = StringTable.Get(-300771545);
		this.hideButton.ToolTipText = StringTable.Get(-300771531);
		this.rightSeparator.Alignment = ToolStripItemAlignment.Right;
		this.rightSeparator.Name = StringTable.Get(-300771497);
		this.rightSeparator.Size = new System.Drawing.Size(6, 27);
		this.historyButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.historyButton.ImageTransparentColor = Color.Magenta;
		this.historyButton.Name = StringTable.Get(-300771471);
		this.historyButton.Size = new System.Drawing.Size(13, 24);
		this.historyButton.ToolTipText = StringTable.Get(-300771426);
		this.playerToolStrip.AutoSize = false;
		this.playerToolStrip.Dock = DockStyle.Bottom;
		this.playerToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.playerToolStrip.Items.AddRange(new ToolStripItem[] {
			this.previousButton,
			this.playButton,
			this.pauseButton,
			this.stopButton,
			this.nextButton,
			this.playerSeparator,
			this.repeatButton,
			this.shuffleButton,
			this.optionsSeparator,
			this.zoomLabel,
			this.zoomSlider,
			this.progressSlider,
			this.progressLabel,
			this.progressSeparator
		});
		this.playerToolStrip.Location = new System.Drawing.Point(0, 427);
		this.playerToolStrip.Name = StringTable.Get(-300771397);
		this.playerToolStrip.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
		this.playerToolStrip.Size = new System.Drawing.Size(632, 26);
		this.playerToolStrip.TabIndex = 2;
		this.previousButton.Image = AppResources.GetBitmap54();
		this.previousButton.Name = StringTable.Get(-300771391);
		this.previousButton.Size = new System.Drawing.Size(23, 23);
		this.previousButton.ToolTipText = StringTable.Get(-300771352);
		this.playButton.Image = AppResources.GetBitmap53();
		this.playButton.Name = StringTable.Get(-300771811);
		this.playButton.Size = new System.Drawing.Size(23, 23);
		this.playButton.ToolTipText = StringTable.Get(-300771808);
		this.pauseButton.Image = AppResources.GetBitmap52();
		this.pauseButton.Name = StringTable.Get(-300771786);
		this.pauseButton.Size = new System.Drawing.Size(23, 23);
		this.pauseButton.ToolTipText = StringTable.Get(-300771748);
		this.stopButton.Image = AppResources.GetBitmap55();
		this.stopButton.Name = StringTable.Get(-300771741);
		this.stopButton.Size = new System.Drawing.Size(23, 23);
		this.stopButton.ToolTipText = StringTable.Get(-300771722);
		this.nextButton.Image = AppResources.GetBitmap51();
		this.nextButton.Name = StringTable.Get(-300771686);
		this.nextButton.Size = new System.Drawing.Size(23, 23);
		this.nextButton.ToolTipText = StringTable.Get(-300771679);
		this.playerSeparator.Name = StringTable.Get(-300771618);
		this.playerSeparator.Size = new System.Drawing.Size(6, 26);
		this.repeatButton.CheckOnClick = true;
		this.repeatButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.repeatButton.Name = StringTable.Get(-300771611);
		this.repeatButton.Size = new System.Drawing.Size(38, 23);
		this.repeatButton.Text = StringTable.Get(-300772593);
		this.repeatButton.ToolTipText = StringTable.Get(-300771062);
		this.shuffleButton.CheckOnClick = true;
		this.shuffleButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
		this.shuffleButton.Name = StringTable.Get(-300771034);
		this.shuffleButton.Size = new System.Drawing.Size(48, 23);
		this.shuffleButton.Text = StringTable.Get(-300772562);
		this.shuffleButton.ToolTipText = StringTable.Get(-300771008);
		this.optionsSeparator.Name = StringTable.Get(-300770963);
		this.optionsSeparator.Size = new System.Drawing.Size(6, 26);
		this.zoomLabel.Name = StringTable.Get(-300770960);
		this.zoomLabel.Size = new System.Drawing.Size(50, 23);
		this.zoomLabel.Text = StringTable.Get(-300770914);
		this.zoomSlider.AutoSize = false;
		this.zoomSlider.Margin = new System.Windows.Forms.Padding(0);
		this.zoomSlider.SetValue(0.0);
		this.zoomSlider.SetTarget(null);
		this.zoomSlider.SetMinimum(0.0);
		this.zoomSlider.Name = StringTable.Get(-300770897);
		this.zoomSlider.Size = new System.Drawing.Size(100, 25);
		this.zoomSlider.ToolTipText = StringTable.Get(-300770868);
		this.zoomSlider.SetMaximum(0.0);
		this.progressSlider.Alignment = ToolStripItemAlignment.Right;
		this.progressSlider.AutoSize = false;
		this.progressSlider.Margin = new System.Windows.Forms.Padding(0);
		this.progressSlider.SetValue(1.0);
		this.progressSlider.SetMinimum(0.0);
		this.progressSlider.Name = StringTable.Get(-300770823);
		this.progressSlider.Size = new System.Drawing.Size(60, 25);
		this.progressSlider.Text = StringTable.Get(-300771324);
		this.progressSlider.ToolTipText = StringTable.Get(-300771298);
		this.progressSlider.SetMaximum(0.4999999701976776);
		this.progressLabel.Alignment = ToolStripItemAlignment.Right;
		this.progressLabel.Name = StringTable.Get(-300771269);
		this.progressLabel.Size = new System.Drawing.Size(48, 23);
		this.progressLabel.Text = StringTable.Get(-300771257);
		this.progressSeparator.Alignment = ToolStripItemAlignment.Right;
		this.progressSeparator.Name = StringTable.Get(-300771246);
		this.progressSeparator.Size = new System.Drawing.Size(6, 26);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(632, 453);
		base.Controls.Add(this.mainSplitter);
		base.Controls.Add(this.mainToolStrip);
		base.Controls.Add(this.menuStrip);
		base.Controls.Add(this.playerToolStrip);
		base.MainMenuStrip = this.menuStrip;
		base.MinimumSize = new System.Drawing.Size(500, 348);
		base.Name = StringTable.Get(-300771207);
		this.Text = StringTable.Get(-300773591);
		this.menuStrip.ResumeLayout(false);
		this.menuStrip.PerformLayout();
		this.mainSplitter.Panel1.ResumeLayout(false);
		this.mainSplitter.Panel2.ResumeLayout(false);
		this.mainSplitter.ResumeLayout(false);
		this.listToolStrip.ResumeLayout(false);
		this.listToolStrip.PerformLayout();
		this.browserSplitter.Panel1.ResumeLayout(false);
		this.browserSplitter.Panel2.ResumeLayout(false);
		this.browserSplitter.ResumeLayout(false);
		this.mainToolStrip.ResumeLayout(false);
		this.mainToolStrip.PerformLayout();
		this.playerToolStrip.ResumeLayout(false);
		this.playerToolStrip.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
