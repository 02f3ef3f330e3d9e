/*
 * Keeps a form in the system tray. The constructor parks the form at -32000,-32000, removes it
 * from the taskbar, hides it, and shows a NotifyIcon with a context menu. The host form passes
 * messages to HandleSysCommand so minimizing hides the form instead, and TryMinimizeToTray and
 * TryHideIfOffscreen cover forms already minimized or parked off-screen. ShowFormCentered restores
 * the form at its minimum size centered on the primary screen, and HideForm hides it; each raises
 * its own handler list. The form and icon actions catch and drop exceptions.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;

public sealed class TrayMinimizer {
	/// <summary>
	/// Raised by HideForm after the form is hidden; filled through Add/RemoveHidingHandler.
	/// </summary>
	private EventHandler notifyIconDoubleClicked = null;	// event
	/// <summary>
	/// Raised by ShowFormCentered before the form is shown; filled through
	/// Add/RemoveShowingHandler.
	/// </summary>
	private EventHandler notifyIconTrayClicked = null;		// event
	private MouseEventHandler mouseUpped = null;

	private Form form = null;
	/// <summary>
	/// When true, a left click on the icon also opens the menu.
	/// </summary>
	private bool leftClickEnabled = true;

	private NotifyIcon notifyIcon = new NotifyIcon();
	private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();


	public TrayMinimizer(Form _form) {
		this.form = _form;

		// With a null form the icon is never made visible, and later calls that touch the form
		// throw inside their try blocks.
		if (this.form == null)
			return;

		// hide a window
		{
			// The off-screen spot keeps the form from flashing; TryHideIfOffscreen recognises it
			// by the -30000 threshold.
			this.form.Location = new Point(-32000, -32000);
			this.form.StartPosition = FormStartPosition.Manual;
			this.form.WindowState = FormWindowState.Normal;
			this.form.ShowInTaskbar = false;
			this.form.Visible = false;
		}

		this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
		this.notifyIcon.Visible = true;
		this.notifyIcon.MouseUp += new MouseEventHandler(this.NotifyIcon_MouseUp);
	}

	/// <summary>
	/// Synchronized locks the instance, so concurrent add and remove calls can't lose a handler.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddHidingHandler(EventHandler _proc) {
		this.notifyIconDoubleClicked += _proc;	// add
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveHidingHandler(EventHandler _proc) {
		this.notifyIconDoubleClicked -= _proc;	// remove
	}


	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddShowingHandler(EventHandler _proc) {
		this.notifyIconTrayClicked += _proc;	// add
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveShowingHandler(EventHandler _proc) {
		this.notifyIconTrayClicked -= _proc;	// remove
	}


	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddTrayMouseUpHandler(MouseEventHandler _proc) {
		this.mouseUpped += _proc;	// add
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveTrayMouseUpHandler(MouseEventHandler _proc) {
		this.mouseUpped -= _proc;	// remove
	}

	protected void OnTrayMouseUp(MouseEventArgs _mouseEvent) {
		if(this.mouseUpped != null)
			this.mouseUpped(this, _mouseEvent);
	}


	#region ##### property #####

	// ##### NotifyIcon #####
	public NotifyIcon GetTrayIcon() {
		return this.notifyIcon;
	}


	// ##### contextMenuStrip #####
	public ContextMenuStrip GetTrayMenu() {
		return this.contextMenuStrip;
	}


	// ##### leftClickEnabled #####
	public bool GetLeftClickToggle() {
		return this.leftClickEnabled;
	}

	public void SetLeftClickToggle(bool _leftClickEnabled) {
		this.leftClickEnabled = _leftClickEnabled;
	}

	#endregion


	private void NotifyIcon_MouseUp(Object _sender, MouseEventArgs _mouseEvent) {
		// A click while the menu is open is ignored, so the menu is not reopened and listeners are
		// not notified.
		if(this.contextMenuStrip.Visible)
			return;

		if( _mouseEvent.Button == MouseButtons.Left
		 && this.leftClickEnabled
		 ) {
			 // Calls NotifyIcon's non-public ShowContextMenu through reflection to open the menu
			 // through the icon; if the runtime has no such member, the strip is shown at the
			 // cursor instead.
			 MethodInfo mi = typeof(NotifyIcon).GetMethod("ShowContextMenu",
			 BindingFlags.NonPublic | BindingFlags.Instance) ;
			 if(mi != null)
				 mi.Invoke(this.notifyIcon,null);
			 else
				 this.contextMenuStrip.Show(Cursor.Position);
		}

		// Listeners hear about every button's mouse-up, including a left click that just opened
		// the menu.
		this.OnTrayMouseUp(_mouseEvent);
	}

	public bool HideFormOffscreen() {
		try {
			this.form.Location = new Point(-32000, -32000);
			this.form.Visible = false;
			return true;
		} catch {;}
		return false;
	}

	public bool HandleSysCommand(ref Message _message) {
		try {
			if(_message.Msg == 0x112		// WM_SYSCOMMAND
			 && _message.WParam == (IntPtr)0xF020 ) {	// SC_MINIMIZE
				this.HideForm();
				// A zero result with a true return tells the host the minimize was handled and
				// default processing should be skipped.
				_message.Result = IntPtr.Zero;
				return true;
			 }
		} catch {;}
		return false;
	}


	public bool DisposeTrayIcon(bool _is_notifyIcon_dispose) {
		try {
			// With the flag false nothing is disposed and the method returns false.
			if(_is_notifyIcon_dispose) {
				this.notifyIcon.Dispose();
				return true;
			}
		} catch {;}
		return false;
	}

	public bool TryHideIfOffscreen() {
		try {
			// Either axis past -30000 counts as parked, e.g. the -32000 set by the constructor and
			// by HideFormOffscreen.
			if(this.form.Location.X < -30000
			|| this.form.Location.Y < -30000) {
				if(this.form.Visible) {	// ウィンドウが表示されていたら
					this.form.Visible = false;
					return true;
				}
			}
		} catch {;}
		return false;
	}

	public bool TryMinimizeToTray() {
		try {
			if(this.form.WindowState == FormWindowState.Minimized) {
				this.HideForm();
				return true;
			}
		} catch {;}
		return false;
	}

	public void RefreshTrayIcon() {
		try {
			Icon icon = notifyIcon.Icon;
			if(icon != null) {
				// The clone is assigned after the original is disposed, so the icon is given a
				// fresh Icon object.
				Icon newIcon = (Icon)icon.Clone();
				icon.Dispose();
				GC.SuppressFinalize(icon);
				notifyIcon.Icon = newIcon;
			}
		} catch {;}
	}

	public void ShowFormCentered() {
		try {
			if(this.notifyIconTrayClicked != null)
				this.notifyIconTrayClicked(this, null);

			// E.g. a 1920x1080 screen and a 400x300 minimum size give x = (0 + 1920 - 400) / 2 =
			// 760 and y = (0 + 1080 - 300) / 2 = 390.
			Rectangle scrBounds = Screen.PrimaryScreen.Bounds;
			int x = (scrBounds.Left + scrBounds.Right  - this.form.MinimumSize.Width ) / 2;
			int y = (scrBounds.Top  + scrBounds.Bottom - this.form.MinimumSize.Height) / 2;

			// set tableLayoutPanel_Main
			this.form.SetBounds(x, y, this.form.MinimumSize.Width, this.form.MinimumSize.Height, BoundsSpecified.All);

			// set Front
			if(this.form.WindowState == FormWindowState.Minimized) {
				// A minimized form is made visible before its state returns to Normal.
				if(! this.form.Visible)
					this.form.Visible = true;

				this.form.WindowState = FormWindowState.Normal;		// ウィンドウを元に戻す
			}
			else if(! this.form.Visible)
				this.form.Visible = true;

			// Bringing the form to the front and then activating it gives it focus as well as
			// visibility.
			this.form.BringToFront();		// tableLayoutPanel_Main
			this.form.Activate();			// Application
		} catch {;}
	}

	public void HideForm() {
		try {
			// The form is hidden before the handlers run, so they see it already hidden.
			this.form.Visible = false;

			if(this.notifyIconDoubleClicked != null)
				this.notifyIconDoubleClicked(this, null);
		} catch {;}
	}
}
