using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ClickOverlay : BaseOverlay
{
    AppContext context;
    System.Windows.Forms.Timer stateTimer;
    long lastClickTicks;
    AutoSaveTimer waitTimer = new AutoSaveTimer(310);

    public ClickOverlay(AppContext m_context) : base()
    {
        context = m_context;

        try
        {
            BackColor = Color.Black;
            Dock = DockStyle.Fill;
            Location = new System.Drawing.Point(0, 0);
            Size = new Size(500, 300);
            TabIndex = 0;

            stateTimer = new System.Windows.Forms.Timer();
            stateTimer.Interval = 1000;
            stateTimer.Tick += new EventHandler(UpdateState);
            stateTimer.Start();

            waitTimer.AddElapsedHandler(new EventHandler(AllowCheck));

            context.Output.AddPageRequestedHandler(new EventHandler(OnPageRequested));
            context.Output.AddScreenClickedHandler(new EventHandler(ScreenClicked));
            context.Output.AddOffSelectedHandler(new EventHandler(OnOffSelected));
            context.Output.AddUpdateControlHandler(new EventHandler(OnUpdateControl));
            context.Output.AddRefreshHandler(new EventHandler(OnRefreshRequested));
        }
        catch { }
    }

    // Updates the information of the current execution state
    private void UpdateState(Object sender, EventArgs e)
    {
        try
        {
            // Sets/updates the position
            if (context.Options.bPlay && IsExclusiveFullScreen())
            {
                Int32 current = context.Playlist.GetCurrentIndex();
                if (current >= 0)
                {
                    // Sets/updates total
                    double total = GetDurationMilliseconds();
                    if (total >= 0)
                    {
                        double msec = GetElapsedMilliseconds();
                        if (msec >= 0 && msec < total)
                        {
                            context.Options.DisplayPosition = current + (msec / total);
                        }
                    }
                }
            }

            context.Options.UpdateExclusive = IsExclusiveFullScreen();
        }
        catch { }
    }

    // Allows clicks to be handled again
    bool clicksAllowed = true;
    private void AllowCheck(Object sender, EventArgs e)
    {
        clicksAllowed = true;
    }

    // Handles a mouse message
    protected override void HandleMouseMessage(object message)
    {
        try
        {
            if (message == null || !(message is Message))
            {
                return;
            }
            Message m = (Message)message;

            // Only want parent notifications
            if (m.Msg != 528)
            {
                return;
            }

            // Only want mouse button downs
            Int32 btnID = m.WParam.ToInt32();
            System.Windows.Forms.MouseButtons btns = System.Windows.Forms.MouseButtons.None;
            if (btnID == 513)
            {
                btns = System.Windows.Forms.MouseButtons.Left;
            }
            else if (btnID == 516)
            {
                btns = System.Windows.Forms.MouseButtons.Right;
            }
            else if (btnID == 519)
            {
                btns = System.Windows.Forms.MouseButtons.Middle;
            }
            else
            {
                return;
            }

            m.Result = System.IntPtr.Zero;
            if (!clicksAllowed)
            {
                return;
            }

            // tableLayoutPanel_Main AND control
            Form ownerwindow = null;
            Control ownercontrol = null;
            FromCursor(ref ownercontrol, ref ownerwindow);
            if (ownercontrol == null || ownerwindow == null)
            {
                return;
            }

            // Only proceed if the mouse is truly over this window
            bool isvalid = this.Contains(ownercontrol) || (ownercontrol == this);
            if (!isvalid)
            {
                return;
            }
            if (!ContainsFocus)
            {
                Focus();
            }

            // Detect a double click
            Int32 clicktype = 1;
            long now;
            if (clicktype < 2 && btns == System.Windows.Forms.MouseButtons.Left)
            {
                now = System.DateTime.Now.Ticks;
                if ((now - lastClickTicks) < 3000000L)
                {
                    clicktype = 2;
                }
                lastClickTicks = now;
            }

            // Handle the click
            if (clicktype == 2) // If double, toggle AND set up wait
            {
                lastClickTicks = 0;
                ScreenClicked(this, null);
                clicksAllowed = false;
                waitTimer.Restart(1000);
            }
            else if (clicktype == 1) // If single, toggle buttons
            {
                if (btns == System.Windows.Forms.MouseButtons.Right)
                {
                    lastClickTicks = 0;
                }
                else if (btns == System.Windows.Forms.MouseButtons.Left)
                {
                    OnUpdateControl(this, null);
                }
            }

            // Pass the click on
            context.Output.ProcessMouseMessage(ownerwindow, ownercontrol, clicktype, Cursor.Position, btns);
        }
        catch { }
    }

    protected override void ResetMouseState()
    {
        context.Output.NotifyMouseReset();
    }

    #region Setting from UI
    // Called when a page is to be shown
    private void OnPageRequested(object sender, EventArgs e)
    {
        try
        {
            PageEventArgs args = (PageEventArgs)sender;
            ClearPage();
            ShowPage(args.Page, args.Index, args.Count);
            context.Output.OnPageShown(args.Page, args.Index, args.Count);
        }
        catch { }
    }

    // Called when the overlay is to be refreshed
    private void OnRefreshRequested(object sender, EventArgs e)
    {
        try
        {
            RefreshOverlay();
        }
        catch { }
    }

    // Called on Update All
    private void OnUpdateControl(object sender, EventArgs e)
    {
        try
        {
            if (IsFullScreen() || MouseInTopRegion())
            {
                ScreenClicked(sender, e);
            }
            else
            {
                OnOffSelected(sender, e);
            }
        }
        catch { }
    }

    // Called on OFF
    private void OnOffSelected(object sender, EventArgs e)
    {
        try
        {
            HideControls();
        }
        catch { }
    }

    // Called on a mouse input
    private void ScreenClicked(object sender, EventArgs e)
    {
        try
        {
            if (MouseInTopRegion())
            {
                context.Output.ShowControls(true, true);
            }
            else
            {
                ToggleMaximized();
            }
        }
        catch { }
    }
    #endregion

    // Get the mouse control
    private void FromCursor(ref Control control, ref Form form)
    {
        control = null;
        form = null;

        try
        {
            IntPtr child = NativeMethods.WindowFromPoint(System.Windows.Forms.Cursor.Position);
            control = System.Windows.Forms.Control.FromChildHandle(child);
            if (control != null)
            {
                form = control.FindForm();
            }
        }
        catch
        {
            control = null;
            form = null;
        }
    }
}
