using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

/// <summary>
/// A class for prsenting timer layout in a floating window.
/// </summary>
public sealed class TrayMenuForm : CompositePageControl
{
	#region Private Fields
	private IContainer components;
	private ChartPanel chartPanel;
	private ThemedContextMenu contextMenu;
	private ToolStripMenuItem hideMenuItem;
	private ToolStripMenuItem showLayoutMenuItem;
	private ToolStripSeparator menuSeparator;
	private ToolStripMenuItem alwaysOnTopMenuItem;
	private ToolStripMenuItem resetMenuItem;
	private ToolStripMenuItem startNextMenuItem;
	private ClientSession session;
	private ControlResizer resizer;
	private IntervalTicker ticker;
	private WindowBounds windowBounds;
	#endregion

	#region Constructors
	/// <summary>
	/// Initializes a new instance.
	/// </summary>
	/// <param name="liveLayout"></param>
	public TrayMenuForm(ClientSession liveLayout)
	{
		session = liveLayout;

		SetRenderOnLoad(false);
		InitializeComponent();
		InitializeControl();
		InitializeBackground();

		InitializeContextMenu();
	}
	#endregion

	#region IDisposable Members
	/// <summary>
	/// Releases any resources associated with the object.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
			components.Dispose();
		base.Dispose(disposing);
	}
	#endregion

	#region Private Methods
	private void InitializeComponent()
	{
		chartPanel = new ChartPanel();
		contextMenu = new ThemedContextMenu();
		resetMenuItem = new ToolStripMenuItem();
		startNextMenuItem = new ToolStripMenuItem();
		hideMenuItem = new ToolStripMenuItem();
		menuSeparator = new ToolStripSeparator();
		alwaysOnTopMenuItem = new ToolStripMenuItem();
		showLayoutMenuItem = new ToolStripMenuItem();
		contextMenu.SuspendLayout();
		this.SuspendLayout();
		// 
		// d_Timer
		// 
		chartPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		chartPanel.Location = new Point(0, 0);
		chartPanel.Name = "d_Timer";
		chartPanel.Size = new Size(250, 250);
		chartPanel.TabIndex = 0;
		// 
		// contextMenu
		// 
		contextMenu.Items.AddRange(new ToolStripItem[] { resetMenuItem, startNextMenuItem, hideMenuItem, menuSeparator, alwaysOnTopMenuItem, showLayoutMenuItem });
		contextMenu.Name = "contextMenu";
		contextMenu.Size = new Size(153, 142);
		// 
		// resetToolStripMenuItem
		// 
		resetMenuItem.Name = "resetToolStripMenuItem";
		resetMenuItem.Size = new Size(152, 22);
		resetMenuItem.Text = "Reset";
		// 
		// startNextToolStripMenuItem
		// 
		startNextMenuItem.Name = "startNextToolStripMenuItem";
		startNextMenuItem.Size = new Size(152, 22);
		startNextMenuItem.Text = "Start Next";
		// 
		// hideToolStripMenuItem
		// 
		hideMenuItem.Name = "hideToolStripMenuItem";
		hideMenuItem.Size = new Size(152, 22);
		hideMenuItem.Text = "&Hide";
		// 
		// toolStripSeparator1
		// 
		menuSeparator.Name = "toolStripSeparator1";
		menuSeparator.Size = new Size(149, 6);
		// 
		// alwaysOnTopToolStripMenuItem
		// 
		alwaysOnTopMenuItem.Name = "alwaysOnTopToolStripMenuItem";
		alwaysOnTopMenuItem.Size = new Size(152, 22);
		alwaysOnTopMenuItem.Text = "Always On &Top";
		// 
		// showCurrentLayoutToolStripMenuItem
		// 
		showLayoutMenuItem.Name = "showCurrentLayoutToolStripMenuItem";
		showLayoutMenuItem.Size = new Size(152, 22);
		showLayoutMenuItem.Text = "&Show Current Layout";
		// 
		// FloatingDisplay
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(250, 250);
		this.Controls.Add(chartPanel);
		FormBorderStyle = FormBorderStyle.None;
		this.MinimumSize = new Size(16, 16);
		this.Name = "FloatingDisplay";
		ShowIcon = false;
		ShowInTaskbar = false;
		this.Text = "Timer";
		contextMenu.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Updates the context meny when opening.
	/// </summary>
	private void ContextMenu_Opening(object sender, CancelEventArgs e)
	{
		alwaysOnTopMenuItem.Checked = !session.Options.AllowResize;
	}

	/// <summary>
	/// Shows the main application window.
	/// </summary>
	private void ShowLayout_Click(object sender, EventArgs e)
	{
		session.RaiseStateChanged("HotKey.BringLayoutToFront", null);
	}

	/// <summary>
	/// Toggles the always on top flag.
	/// </summary>
	private void AlwaysOnTop_Click(object sender, EventArgs e)
	{
		session.Options.AllowResize = session.Options.AllowMove = !alwaysOnTopMenuItem.Checked;
		ApplySettings();
	}

	/// <summary>
	/// Resets the timer to the 1st segment.
	/// </summary>
	private void Reset_Click(object sender, EventArgs e)
	{
		RaiseHotKey(3);
	}

	/// <summary>
	/// Forwards to the next split.
	/// </summary>
	private void StartNext_Click(object sender, EventArgs e)
	{
		RaiseHotKey(4);
	}

	/// <summary>
	/// Raises an event to request the timer changes its state.
	/// </summary>
	private void Hide_Click(object sender, EventArgs e)
	{
		RaiseHotKey(0);
	}

	/// <summary>
	/// Handles a request to change the scale of the window.
	/// </summary>
	private void Resizer_BoundsChanged(object sender, EventArgs e)
	{
		if (sender == null)
		{
			return;
		}

		Rectangle scaledBounds = (Rectangle)sender;
		scaledBounds = windowBounds.FitToNearestScreen(scaledBounds);
		Bounds = scaledBounds;
		SaveBounds();
	}

	/// <summary>
	/// Ensures the the up2date time is shown.
	/// </summary>
	private void Ticker_UnitChanged(object sender, EventArgs e)
	{
		// ensure the time is up-to-date.
		if (session != null && session.Progress.State == 4)
		{
			long since = 0;
			DateTime timerTime = session.GetLocalTimeWithOffset(ref since);
			session.Cache.Update(timerTime, since);
		}

		// refresh the display set
		RenderOverlay();
	}

	/// <summary>
	/// Applies the brush to the form when the brush changes.
	/// </summary>
	private void Settings_Changed(object sender, EventArgs e)
	{
		ApplySettings();
		RenderOverlay();
	}

	/// <summary>
	/// Initializes the display.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		ShowInitialBounds();
		base.OnLoad(e);
	}

	/// <summary>
	/// Checks if the user closed the window and updates the close reason if required.
	/// </summary>
	/// <param name="e">Provides information about the event.</param>
	protected override void OnFormClosing(FormClosingEventArgs e)
	{
		// treat a user close as a hide
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			ShowLayout_Click(this, null);
			return;
		}

		base.OnFormClosing(e);
	}
	#endregion

	#region Public Members
	/// <summary>
	/// Provides an event handler for hotkeys.
	/// </summary>
	public void AttachStateHandler(SettingsSource source)
	{
		source.AddChangedHandler(Settings_Changed);
	}

	/// <summary>
	/// Saves the current window size and position.
	/// </summary>
	public void RefreshBounds()
	{
		SaveBounds();
	}

	/// <summary>
	/// Restores the state associated with a closed window.
	/// </summary>
	public void RefreshState()
	{
		Settings_Changed(this, null);
	}

	/// <summary>
	/// Causes the floating window to be shown on top of other windows.
	/// </summary>
	public void ShowWindow()
	{
		Show();
		BringToFront();
		Activate();
	}

	/// <summary>
	/// Hides the floating window.
	/// </summary>
	public void HideWindow()
	{
		SaveBounds();
		Hide();
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// Show the window in the correct size/position.
	/// </summary>
	private void ShowInitialBounds()
	{
		SetInitialBounds();
		ApplySettings();
	}

	/// <summary>
	/// Sets the initial size and location of the window.
	/// </summary>
	private void SetInitialBounds()
	{
		// get the work space of the primary monitor.
		Rectangle workingArea = Rectangle.Empty;

		try
		{
			workingArea = Screen.PrimaryScreen.WorkingArea;
		}
		catch
		{
			workingArea = new Rectangle(0, 0, 800, 600);
		}

		// calculate the bounds.
		double left;
		double top;
		double width;
		double height;

		if (session.Options.WindowLeft < -16000 || session.Options.WindowTop < -16000 || session.Options.WindowWidth < -16000 || session.Options.WindowHeight < -16000)
		{
			width = 150;
			height = 100;
			left = workingArea.Left + 0.5 * workingArea.Width - 0.5 * width;
			top = workingArea.Top + 0.5 * workingArea.Height - 0.5 * height;
		}
		else
		{
			width = session.Options.WindowWidth;
			height = session.Options.WindowHeight;
			left = workingArea.Left + workingArea.Width * session.Options.WindowLeft;
			top = workingArea.Top + workingArea.Height * session.Options.WindowTop;
		}

		Rectangle r = new Rectangle((int)left, (int)top, (int)width, (int)height);
		r = windowBounds.FitToScreen(r);
		r = windowBounds.FitToNearestScreen(r);
		Bounds = r;
	}

	/// <summary>
	/// Applies the brush to the form.
	/// </summary>
	private void ApplySettings()
	{
		if (session == null)
		{
			return;
		}

		TopMost = !session.Options.AllowResize;
		TopLevel = true;
		BringToFront();
		resizer.SetIsEnabled(session.Options.AllowResize);
	}

	/// <summary>
	/// Saves the current window size and position.
	/// </summary>
	private void SaveBounds()
	{
		// do not save if the window isn't visible.
		if (!Visible)
		{
			return;
		}

		Rectangle workingArea = Rectangle.Empty;

		try
		{
			workingArea = Screen.PrimaryScreen.WorkingArea;
		}
		catch
		{
			workingArea = new Rectangle(0, 0, 800, 600);
		}

		session.Options.WindowLeft = (double)(Bounds.X - workingArea.Left) / workingArea.Width;
		session.Options.WindowTop = (double)(Bounds.Y - workingArea.Top) / workingArea.Height;
		session.Options.WindowWidth = Bounds.Width;
		session.Options.WindowHeight = Bounds.Height;
	}

	/// <summary>
	/// Initializes the control.
	/// </summary>
	private void InitializeControl()
	{
		// apply the borderless style
		ApplyBorderlessStyle();

		// set up form
		SetRenderOnLoad(true);
		Icon = session.GetIcon();
		StartPosition = FormStartPosition.Manual;
		WindowState = FormWindowState.Normal;

		// set up resizing
		resizer = new ControlResizer(this, DefaultCursor);
		resizer.GetCursors().DefaultCursor = DefaultCursor;
		resizer.AddBoundsChangedHandler(Resizer_BoundsChanged);

		// set up data connecting to timer.
		ticker = new IntervalTicker(IntervalTicker.TimeUnit.Combined);
		ticker.AddUnitChangedHandler(Ticker_UnitChanged);

		windowBounds = new WindowBounds();
	}

	/// <summary>
	/// Applies the default brush to the display.
	/// </summary>
	private void InitializeBackground()
	{
		// create the brush.
		ChartSeries radial = NodeHelper.CreateElement(Color.Transparent, 0.0, 2);
		radial.StartX = 0.1;
		radial.EndX = 0.9;
		radial.StartY = 0.1;
		radial.EndY = 0.9;
		radial.Definition = "0.1|RGB(28,0,127)|Loc(0.0,0.0)|Loc(1.0,1.0)";

		ChartSeries linear = NodeHelper.CreateElement(Color.Transparent, 0.0, 2);
		linear.Definition = "0.1|RGB(132,0,52)|Loc(0,0)|Loc(0,1)";

		ChartSeries brush = new ChartSeries();
		brush.Index = -1;
		brush.Children.Add(linear);
		brush.Children.Add(radial);
		session.Info.SetBackground(session, brush);

		// attach display to data.
		chartPanel.Bounds = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height);
		chartPanel.Attach(session);
	}

	/// <summary>
	/// Initializes the context menu.
	/// </summary>
	private void InitializeContextMenu()
	{
		ContextMenuStrip = contextMenu;
		contextMenu.Opening += ContextMenu_Opening;

		alwaysOnTopMenuItem.CheckOnClick = true;
		alwaysOnTopMenuItem.Click += AlwaysOnTop_Click;

		resetMenuItem.Image = AppResources.GetBitmap04();
		resetMenuItem.Click += Reset_Click;

		startNextMenuItem.Image = AppResources.GetBitmap71();
		startNextMenuItem.Click += StartNext_Click;

		hideMenuItem.Image = AppResources.GetBitmap18();
		hideMenuItem.Click += Hide_Click;

		showLayoutMenuItem.Click += ShowLayout_Click;
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// Tiggers an event to forward the specified hotkey.
	/// </summary>
	private void RaiseHotKey(int hotkey)
	{
		session.View.HotKeys.Raise(hotkey);
		session.RaiseStateChanged("HotKey.BringLayoutToFront", null);
	}
	#endregion
}
