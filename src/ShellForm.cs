using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

public class ShellForm : BackdropForm
{
    #region Declarations

    protected AppContext2 context;
    protected ControlResizer dragTracker;
    protected WindowBounds boundsMapper;
    protected AutoSaveTimer timer;
    protected bool isDragging;
    protected bool isLocked;

    protected Point lastCursorPosition = Point.Empty;
    protected int hoverIndex = -1;

    #endregion

    #region Contructors

    public ShellForm()
    {
    }

    /// <summary>
    /// Rendering stays off until ActivateContent turns it on.
    /// </summary>
    public ShellForm(AppContext2 appContext)
    {
        lastCursorPosition = Point.Empty;
        hoverIndex = -1;
        context = appContext;
        (context.GetItemPanel() as ListPanelBase).Subscribe(new EventCallback(this.OnListSelection));
        this.SetRenderOnLoad(false);
        this.SetRenderEnabled(false);
        this.InitializeComponents();
    }

    #endregion

    #region Events

    /// <summary>
    /// The sender is the requested Rectangle itself. The position is fitted to the nearest screen
    /// but the requested size is kept. The timer restarts only when the size changed.
    /// </summary>
    private void OnResizerBoundsChanged(object sender, EventArgs args)
    {
        if (sender == null || !(sender is Rectangle))
        {
            return;
        }
        this.isDragging = true;
        Rectangle requested = (Rectangle)sender;
        Rectangle fitted = this.boundsMapper.FitToNearestScreen(requested);
        bool resized = this.ApplyBounds(fitted.X, fitted.Y, requested.Width, requested.Height);
        this.OnRefresh();
        if (resized)
        {
            this.timer.Restart();
        }
    }

    private void OnTimerTick(object sender, EventArgs args)
    {
        this.RenderOverlay();
    }

    private void OnListSelection(object sender, int index, object data)
    {
        this.RunAnimationStep(sender, index, data);
    }

    #endregion

    #region DefaultProperties

    protected override void OnLoad(EventArgs e)
    {
        if (UpdateAnimation())
        {
            timer.Restart();
        }
        base.OnLoad(e);
    }

    /// <summary>
    /// A user close is cancelled and reported as a command instead. Other close reasons proceed.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            this.NotifyClosing();
        }
        else
        {
            base.OnFormClosing(e);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (e.Button == MouseButtons.None)
        {
            this.UpdateHover(e.Location);
        }
        else
        {
            this.isDragging = true;
        }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // Screen coordinates, so dragging the window away from the cursor still changes the
        // position.
        this.lastCursorPosition = Cursor.Position;
        this.UpdateHover(e.Location);
        if (e.Button == MouseButtons.Left)
        {
            this.isDragging = false;
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        Point current = Cursor.Position;
        int threshold = 1;
        // A threshold of 1 means a click only when the cursor is back at exactly the press
        // position.
        if (Math.Abs(current.X - this.lastCursorPosition.X) < threshold && Math.Abs(current.Y - this.lastCursorPosition.Y) < threshold)
        {
            this.OnItemClicked(this.hoverIndex, e);
        }
    }

    #endregion

    #region Public Members

    public virtual void ActivateContent()
    {
        this.SetRenderEnabled(true);
        this.SetOverlayVisible(true);
        this.BringToFront();
        this.Activate();
    }

    public virtual void Conceal()
    {
        this.SetOverlayVisible(false);
    }

    #endregion

    #region Virtual Members

    protected virtual void InitializeComponents()
    {
        this.ApplyBorderlessStyle();
        this.Icon = this.context.GetIcon();
        this.StartPosition = FormStartPosition.Manual;
        this.WindowState = FormWindowState.Normal;
        this.AllowDrop = true;
        this.dragTracker = new ControlResizer(this, this.DefaultCursor);
        this.dragTracker.GetCursors().DefaultCursor = this.DefaultCursor;
        this.dragTracker.AddBoundsChangedHandler(new EventHandler(this.OnResizerBoundsChanged));
        this.boundsMapper = new WindowBounds();
        this.timer = new AutoSaveTimer(15);
        this.timer.AddElapsedHandler(new EventHandler(this.OnTimerTick));
    }

    protected virtual void RunAnimationStep(object sender, int step, object data)
    {
        this.OnRefresh();
        if (this.UpdateAnimation())
        {
            this.timer.Restart();
        }
    }

    protected virtual bool UpdateAnimation()
    {
        return false;
    }

    protected virtual void OnRefresh()
    {
    }

    /// <summary>
    /// Handlers see the old index before it is replaced.
    /// </summary>
    protected virtual void UpdateHover(Point location)
    {
        int index = this.HitTestItem(location.X, location.Y);
        if (this.hoverIndex != index)
        {
            this.OnHoverChanged(this.hoverIndex, index);
            this.hoverIndex = index;
            this.timer.Restart();
        }
    }

    protected virtual int HitTestItem(int x, int y)
    {
        return -1;
    }

    protected virtual void OnHoverChanged(int previousIndex, int newIndex)
    {
    }

    protected virtual void OnItemClicked(int index, MouseEventArgs args)
    {
    }

    #endregion

    #region Public methods

    public void RefreshLayout()
    {
        this.OnRefresh();
    }

    public void PlayAnimation()
    {
        this.RunAnimationStep(this, 1, null);
    }

    #endregion

    #region Private methods

    protected void NotifyClosing()
    {
        this.context.SendCommand(StringTable.Get(-300763503), null);
    }

    /// <summary>
    /// Returns true only when the size changed; a pure move gives false.
    /// </summary>
    protected bool ApplyBounds(int left, int top, int width, int height)
    {
        bool moved = (left != this.Left || top != this.Top);
        bool resized = (width != this.Width || height != this.Height);
        if (!moved && !resized)
        {
            return false;
        }
        uint flags = 0x0010; // SWP_NOACTIVATE
        if (!resized)
        {
            flags |= 0x0001; // SWP_NOSIZE
        }
        if (!moved)
        {
            flags |= 0x0002; // SWP_NOMOVE
        }
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            // Without SWP_NOZORDER, a zero insert-after handle is HWND_TOP, so the window is also
            // raised.
            NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, left, top, width, height, flags);
        }
        else
        {
            // Mono has no user32: plain WinForms bounds.
            this.Bounds = new Rectangle(left, top, width, height);
        }
        return resized;
    }

    #endregion
}
