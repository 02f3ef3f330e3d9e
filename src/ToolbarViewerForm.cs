using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class ToolbarViewerForm : BaseForm
{
	private AppContext host;
	private bool fullscreen;
	private IContainer components;
	private ThemedToolStrip toolStrip;
	private ToolStripButton stopButton;
	private ToolStripButton previousButton;
	private ToolStripButton nextButton;
	private ToolStripSeparator leftSeparator;
	private ToolStripSeparator endSeparator;
	private ToolStripButton exitButton;
	private ToolStripLabel zoomLabel;
	private ToolStripButton playButton;
	private ToolStripButton repeatButton;
	private Panel viewPanel;
	private ZoomSlider zoomSlider;
	private ToolStripLabel progressLabel;
	private ProgressSlider progressSlider;
	private ToolStripSeparator rightSeparator;
	private ThemedContextMenu contextMenu;
	private ToolStripMenuItem backMenuItem;
	private ToolStripMenuItem forwardMenuItem;
	private ToolStripSeparator menuSeparator1;
	private ToolStripMenuItem playMenuItem;
	private ToolStripMenuItem stopMenuItem;
	private ToolStripMenuItem previousMenuItem;
	private ToolStripMenuItem nextMenuItem;
	private ToolStripMenuItem repeatMenuItem;
	private ToolStripSeparator menuSeparator2;
	private ToolStripMenuItem exitMenuItem;

	public ToolbarViewerForm(AppContext context) : base()
	{
		host = context;
		InitializeComponent();
		ShowInTaskbar = false;
		Icon = host.GetIcon();
		toolStrip.CanOverflow = false;
		toolStrip.Padding = new Padding(1, 0, 1, 0);
		KeyDown += OnViewerKeyDown;
		MouseMove += OnViewerMouseMove;
		viewPanel.MouseMove += OnViewerMouseMove;
		toolStrip.MouseMove += OnViewerMouseMove;
		playButton.Click += OnPlayClick;
		stopButton.Click += OnStopClick;
		previousButton.Click += OnPreviousClick;
		nextButton.Click += OnNextClick;
		repeatButton.Click += OnRepeatClick;
		exitButton.Click += OnExitClick;
		backMenuItem.Click += OnBackClick;
		forwardMenuItem.Click += OnForwardClick;
		playMenuItem.Click += OnPlayClick;
		stopMenuItem.Click += OnStopClick;
		previousMenuItem.Click += OnPreviousClick;
		nextMenuItem.Click += OnNextClick;
		repeatMenuItem.Click += OnRepeatClick;
		exitMenuItem.Click += OnExitClick;
		ContextMenuStrip = contextMenu;
		zoomSlider.SetTarget(host.Playback.View);
		HookEvents(host.Playback.View, true);
		host.Output.AddClickHandler(OnHostedViewClick);
		Initialize();
	}

	public bool IsFullscreen()
	{
		return fullscreen;
	}

	public void SetFullscreen(bool value)
	{
		fullscreen = value;
	}

	public override void Initialize()
	{
	}

	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
		}
		else
		{
			DetachHostedView();
		}
		base.OnFormClosing(e);
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		HookEvents(host.Playback.View, false);
		HookEvents(host.Playback.View, true);
	}

	private void OnViewerKeyDown(object sender, KeyEventArgs args)
	{
		if (args.KeyCode == Keys.Escape || args.KeyCode == Keys.F4 && args.Alt || args.KeyCode == Keys.F4 && args.Control || args.KeyCode == Keys.Return && args.Alt || args.KeyCode == Keys.X && args.Alt || args.KeyCode == Keys.Q && args.Alt || args.KeyCode == Keys.X && args.Control || args.KeyCode == Keys.Q && args.Control)
		{
			args.Handled = true;
			OnExitClick(this, null);
		}
	}

	private void OnViewerMouseMove(object sender, MouseEventArgs args)
	{
		int edge = 50;
		if (!toolStrip.Visible)
		{
			if (args.Location.Y < edge)
			{
				toolStrip.Dock = DockStyle.Top;
				toolStrip.Width = Width;
				ResizeZoomSlider();
				toolStrip.BringToFront();
				toolStrip.Visible = true;
				return;
			}
			if (args.Location.Y > Height - edge)
			{
				toolStrip.Dock = DockStyle.Bottom;
				toolStrip.Width = Width;
				ResizeZoomSlider();
				toolStrip.BringToFront();
				toolStrip.Visible = true;
				return;
			}
		}
		else
		{
			if (args.Location.Y >= edge && args.Location.Y <= Height - edge)
			{
				toolStrip.Visible = false;
			}
		}
	}

	public void EmbedHostedView()
	{
		try
		{
			host.Playback.View.Dock = DockStyle.None;
			host.Playback.View.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			host.Playback.View.Bounds = new Rectangle(0, 0, Width, Height);
			host.Playback.View.Visible = true;
			Controls.Add(host.Playback.View);
			host.Playback.View.BringToFront();
			host.Playback.View.RefreshOverlay();
		}
		catch
		{
		}
	}

	private void DetachHostedView()
	{
		try
		{
			zoomSlider.SetTarget(null);
			HookEvents(host.Playback.View, false);
			Controls.Remove(host.Playback.View);
		}
		catch
		{
		}
	}

	private void OnBackClick(object sender, EventArgs args)
	{
		host.Output.OpenFiles(true, true);
	}

	private void OnForwardClick(object sender, EventArgs args)
	{
		host.Output.OpenFolder(true, true);
	}

	private void OnPlayClick(object sender, EventArgs args)
	{
		host.Output.TogglePlay();
	}

	private void OnStopClick(object sender, EventArgs args)
	{
		host.Output.Stop();
	}

	private void OnPreviousClick(object sender, EventArgs args)
	{
		host.Output.Previous();
	}

	private void OnNextClick(object sender, EventArgs args)
	{
		host.Output.Next();
	}

	private void OnRepeatClick(object sender, EventArgs args)
	{
		host.Output.ToggleRepeat();
	}

	private void OnExitClick(object sender, EventArgs args)
	{
		if (fullscreen)
		{
			host.Output.ExitFullscreen();
			return;
		}
		host.Output.CloseViewer();
	}

	private void OnHostedViewClick(object sender, EventArgs args)
	{
		try
		{
			if (!host.Playback.IsActive())
			{
				return;
			}
			DragState state = (DragState)sender;
			if (state.handled)
			{
				return;
			}
			state.handled = true;
			if (state.clicks == 2)
			{
				OnExitClick(this, null);
			}
			else if (state.clicks == 1 && state.button == MouseButtons.Right)
			{
				contextMenu.Show(state.location);
			}
		}
		catch
		{
		}
	}

	private void HookEvents(Control control, bool attach)
	{
		if (control == null)
		{
			return;
		}
		if (attach)
		{
			control.KeyDown += OnViewerKeyDown;
			control.MouseMove += OnViewerMouseMove;
		}
		else
		{
			control.KeyDown -= OnViewerKeyDown;
			control.MouseMove -= OnViewerMouseMove;
		}
		for (int index = 0; index < control.Controls.Count; index++)
		{
			HookEvents(control.Controls[index], attach);
		}
	}

	private void ResizeZoomSlider()
	{
		int width = toolStrip.Width - zoomLabel.Bounds.Right;
		width -= endSeparator.Width;
		width -= progressLabel.Width;
		width -= progressSlider.Width;
		width -= rightSeparator.Width;
		width -= exitButton.Width;
		width--;
		width = Math.Max(4, width);
		if (width != zoomSlider.Width)
		{
			zoomSlider.Width = width;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		toolStrip = new ThemedToolStrip();
		playButton = new ToolStripButton();
		stopButton = new ToolStripButton();
		previousButton = new ToolStripButton();
		nextButton = new ToolStripButton();
		repeatButton = new ToolStripButton();
		leftSeparator = new ToolStripSeparator();
		zoomLabel = new ToolStripLabel();
		exitButton = new ToolStripButton();
		zoomSlider = new ZoomSlider();
		rightSeparator = new ToolStripSeparator();
		progressSlider = new ProgressSlider();
		progressLabel = new ToolStripLabel();
		endSeparator = new ToolStripSeparator();
		viewPanel = new Panel();
		contextMenu = new ThemedContextMenu();
		backMenuItem = new ToolStripMenuItem();
		forwardMenuItem = new ToolStripMenuItem();
		menuSeparator1 = new ToolStripSeparator();
		playMenuItem = new ToolStripMenuItem();
		stopMenuItem = new ToolStripMenuItem();
		previousMenuItem = new ToolStripMenuItem();
		nextMenuItem = new ToolStripMenuItem();
		repeatMenuItem = new ToolStripMenuItem();
		menuSeparator2 = new ToolStripSeparator();
		exitMenuItem = new ToolStripMenuItem();
		toolStrip.SuspendLayout();
		contextMenu.SuspendLayout();
		SuspendLayout();
		toolStrip.GripStyle = ToolStripGripStyle.Hidden;
		toolStrip.Items.AddRange(new ToolStripItem[]
		{
			playButton,
			stopButton,
			previousButton,
			nextButton,
			repeatButton,
			leftSeparator,
			zoomLabel,
			exitButton,
			zoomSlider,
			rightSeparator,
			progressSlider,
			progressLabel,
			endSeparator
		});
		toolStrip.Location = new Point(0, 0);
		toolStrip.Name = StringTable.Get(-300807997);
		toolStrip.Size = new Size(755, 27);
		toolStrip.TabIndex = 0;
		toolStrip.Visible = false;
		playButton.Image = AppResources.GetBitmap54();
		playButton.ImageTransparentColor = Color.Magenta;
		playButton.Name = StringTable.Get(-300807979);
		playButton.Size = new Size(23, 24);
		stopButton.Image = AppResources.GetBitmap53();
		stopButton.ImageTransparentColor = Color.Magenta;
		stopButton.Name = StringTable.Get(-300807940);
		stopButton.Size = new Size(23, 24);
		previousButton.Image = AppResources.GetBitmap52();
		previousButton.ImageTransparentColor = Color.Magenta;
		previousButton.Name = StringTable.Get(-300807421);
		previousButton.Size = new Size(23, 24);
		nextButton.Image = AppResources.GetBitmap55();
		nextButton.ImageTransparentColor = Color.Magenta;
		nextButton.Name = StringTable.Get(-300807383);
		nextButton.Size = new Size(23, 24);
		repeatButton.Image = AppResources.GetBitmap51();
		repeatButton.ImageTransparentColor = Color.Magenta;
		repeatButton.Name = StringTable.Get(-300807364);
		repeatButton.Size = new Size(23, 24);
		leftSeparator.Name = StringTable.Get(-300807357);
		leftSeparator.Size = new Size(6, 27);
		zoomLabel.Name = StringTable.Get(-300807338);
		zoomLabel.Size = new Size(62, 24);
		zoomLabel.Text = StringTable.Get(-300770914);
		exitButton.Alignment = ToolStripItemAlignment.Right;
		exitButton.Image = AppResources.GetBitmap07();
		exitButton.ImageTransparentColor = Color.Magenta;
		exitButton.Name = StringTable.Get(-300807298);
		exitButton.Size = new Size(122, 24);
		exitButton.Text = StringTable.Get(-300807291);
		exitButton.ToolTipText = StringTable.Get(-300807253);
		zoomSlider.AutoSize = false;
		zoomSlider.Margin = new Padding(0);
		zoomSlider.SetValue(0d);
		zoomSlider.SetTarget(null);
		zoomSlider.SetMinimum(0d);
		zoomSlider.Name = StringTable.Get(-300807244);
		zoomSlider.Size = new Size(140, 25);
		zoomSlider.SetMaximum(0d);
		rightSeparator.Alignment = ToolStripItemAlignment.Right;
		rightSeparator.Name = StringTable.Get(-300807203);
		rightSeparator.Size = new Size(6, 27);
		progressSlider.Alignment = ToolStripItemAlignment.Right;
		progressSlider.AutoSize = false;
		progressSlider.Margin = new Padding(0);
		progressSlider.SetValue(1d);
		progressSlider.SetMinimum(0d);
		progressSlider.Name = StringTable.Get(-300807200);
		progressSlider.Size = new Size(60, 25);
		progressSlider.Text = StringTable.Get(-300807669);
		progressSlider.SetMaximum(1d);
		progressLabel.Alignment = ToolStripItemAlignment.Right;
		progressLabel.Name = StringTable.Get(-300807676);
		progressLabel.Size = new Size(60, 24);
		progressLabel.Text = StringTable.Get(-300771257);
		endSeparator.Alignment = ToolStripItemAlignment.Right;
		endSeparator.Name = StringTable.Get(-300807638);
		endSeparator.Size = new Size(6, 27);
		viewPanel.BackColor = Color.Black;
		viewPanel.Dock = DockStyle.Fill;
		viewPanel.Location = new Point(0, 27);
		viewPanel.Margin = new Padding(4);
		viewPanel.Name = StringTable.Get(-300807631);
		viewPanel.Size = new Size(755, 298);
		viewPanel.TabIndex = 1;
		contextMenu.Items.AddRange(new ToolStripItem[]
		{
			backMenuItem,
			forwardMenuItem,
			menuSeparator1,
			playMenuItem,
			stopMenuItem,
			previousMenuItem,
			nextMenuItem,
			repeatMenuItem,
			menuSeparator2,
			exitMenuItem
		});
		contextMenu.Name = StringTable.Get(-300746681);
		contextMenu.Size = new Size(172, 208);
		backMenuItem.Image = AppResources.GetBitmap38();
		backMenuItem.Name = StringTable.Get(-300746560);
		backMenuItem.Size = new Size(171, 24);
		backMenuItem.Text = StringTable.Get(-300773109);
		forwardMenuItem.Image = AppResources.GetBitmap39();
		forwardMenuItem.Name = StringTable.Get(-300746513);
		forwardMenuItem.Size = new Size(171, 24);
		forwardMenuItem.Text = StringTable.Get(-300745971);
		menuSeparator1.Name = StringTable.Get(-300745967);
		menuSeparator1.Size = new Size(168, 6);
		playMenuItem.Image = AppResources.GetBitmap54();
		playMenuItem.Name = StringTable.Get(-300745927);
		playMenuItem.Size = new Size(171, 24);
		playMenuItem.Text = StringTable.Get(-300773325);
		stopMenuItem.Image = AppResources.GetBitmap53();
		stopMenuItem.Name = StringTable.Get(-300745917);
		stopMenuItem.Size = new Size(171, 24);
		stopMenuItem.Text = StringTable.Get(-300773192);
		previousMenuItem.Image = AppResources.GetBitmap52();
		previousMenuItem.Name = StringTable.Get(-300745879);
		previousMenuItem.Size = new Size(171, 24);
		previousMenuItem.Text = StringTable.Get(-300773291);
		nextMenuItem.Image = AppResources.GetBitmap55();
		nextMenuItem.Name = StringTable.Get(-300745858);
		nextMenuItem.Size = new Size(171, 24);
		nextMenuItem.Text = StringTable.Get(-300773178);
		repeatMenuItem.Image = AppResources.GetBitmap51();
		repeatMenuItem.Name = StringTable.Get(-300745852);
		repeatMenuItem.Size = new Size(171, 24);
		repeatMenuItem.Text = StringTable.Get(-300772593);
		menuSeparator2.Name = StringTable.Get(-300807615);
		menuSeparator2.Size = new Size(168, 6);
		exitMenuItem.Name = StringTable.Get(-300807575);
		exitMenuItem.Size = new Size(171, 24);
		exitMenuItem.Text = StringTable.Get(-300807291);
		AutoScaleDimensions = new SizeF(8f, 16f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(755, 325);
		Controls.Add(viewPanel);
		Controls.Add(toolStrip);
		Margin = new Padding(4);
		Name = StringTable.Get(-300807543);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.Manual;
		Text = StringTable.Get(-300773591);
		toolStrip.ResumeLayout(false);
		toolStrip.PerformLayout();
		contextMenu.ResumeLayout(false);
		ResumeLayout(false);
		PerformLayout();
	}
}
