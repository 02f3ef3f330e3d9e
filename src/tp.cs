using System;
using System.Drawing;
using System.Windows.Forms;

///<summary>
///Manages a form that is kept off screen and hidden when it is minimized,
///and can be shown again on request.
///</summary>
public sealed class FormVisibilityController
{
    /// <summary>
    /// Parks the managed form at -32000,-32000 while it is hidden and hides it, instead of
    /// minimizing it, when it is minimized. The window message and system command ids are compared
    /// in TryHandleMinimizeCommand.
    /// </summary>
    private const int WM_SYSCOMMAND = 0x0112;
    private const int SC_MINIMIZE = 0xF020;

    private EventHandler showing;
    private EventHandler hidden;
    private Form form;
    private bool isHidingEnabled = true;

    ///<summary>
    ///Creates a new instance of <see cref="FormVisibilityController"/>.
    ///</summary>
    ///<param name="oForm"> 
    ///<see cref="System.Windows.Forms.Form"/> that should be managed.
    ///</param>
    public FormVisibilityController(Form oForm)
    {
        AttachForm(oForm);
    }

    ///<summary>
    ///Adds a handler that is called before the managed form is shown.
    ///</summary>
    public void AddShowingHandler(EventHandler value)
    {
        showing += value;
    }
    ///<summary>
    ///Removes a handler that was added with <see cref="AddShowingHandler"/>.
    ///</summary>
    public void RemoveShowingHandler(EventHandler value)
    {
        showing -= value;
    }
    private void OnShowing()
    {
        if (showing != null)
        {
            showing(this , null);
        }
    }
    ///<summary>
    ///Adds a handler that is called after the managed form was hidden.
    ///</summary>
    ///<remarks>
    ///<para>To hide the form on minimizing a custom WndProc must pass its messages to <see cref="TryHandleMinimizeCommand"/>.</para>
    ///<para>Here is an example implementation:</para>
    ///<example>
    ///<code>
    ///protected override void WndProc(ref System.Windows.Forms.Message oMessage)
    ///{
    ///    if (oAppWindow.TryHandleMinimizeCommand(ref oMessage))
    ///    {
    ///        return;
    ///    }
    ///    
    ///    base.WndProc (ref oMessage);
    ///}
    ///</code>
    ///</example>
    ///</remarks>
    public void AddHiddenHandler(EventHandler value)
    {
        hidden += value;
    }
    ///<summary>
    ///Removes a handler that was added with <see cref="AddHiddenHandler"/>.
    ///</summary>
    public void RemoveHiddenHandler(EventHandler value)
    {
        hidden -= value;
    }
    private void OnHidden()
    {
        if (hidden != null)
        {
            hidden(this , null);
        }
    }

    ///<summary>
    ///Gets the <see cref="System.Windows.Forms.Form"/> that is managed by this instance.
    ///</summary>
    public Form GetForm()
    {
        return this.form;
    }
    ///<summary>
    ///Gets if hiding is enabled.
    ///</summary>
    public bool GetIsHidingEnabled()
    {
        return this.isHidingEnabled;
    }
    ///<summary>
    ///Sets if hiding is enabled.
    ///</summary>
    public void SetIsHidingEnabled(bool value)
    {
        this.isHidingEnabled = value;
    }
    private void OnFormLoad(object oSender , EventArgs e)
    {
        // Load runs before the form first appears, so the form is parked and hidden again even if
        // it was moved after AttachForm. ShowForm reads any X below -30000 as "still parked", so
        // the two values must stay consistent.
        this.form.Location = new Point(-32000 , -32000);
        this.form.Visible = false;
    }
    private void OnFormResize(object oSender , EventArgs e)
    {
        if (this.form == null)
        {
            return;
        }

        // Catches minimizing that does not pass through TryHandleMinimizeCommand, such as setting
        // WindowState from code.
        if (this.form.WindowState == FormWindowState.Minimized)
        { // Minimize
            HideForm();
        }
    }

    ///<summary>
    ///Assign a new <see cref="System.Windows.Forms.Form"/> to manage.
    ///</summary>
    ///<param name="oForm"> 
    ///<see cref="System.Windows.Forms.Form"/> that should be managed.
    ///</param>
    public void AttachForm(Form oForm)
    {
        // Unhooks the previous form so its Load and Resize no longer reach this instance;
        // this.form is then overwritten.
        DetachForm();
        this.form = oForm;
        if (this.form == null)
        {
            return;
        }

        this.form.Location = new Point(-32000 , -32000);
        // Manual start position keeps Windows from replacing the off-screen location when the form
        // is first shown.
        this.form.StartPosition = FormStartPosition.Manual;
        this.form.WindowState = FormWindowState.Normal;
        this.form.ShowInTaskbar = false;

        this.form.Load += new EventHandler(OnFormLoad);
        this.form.Resize += new EventHandler(OnFormResize);

        this.form.Visible = false;
    }
    ///<summary>
    ///Releases the <see cref="System.Windows.Forms.Form"/> that is managed by this instance.
    ///</summary>
    public void DetachForm()
    {
        if (this.form == null)
        {
            return;
        }

        // Removing a new delegate instance works because delegates compare equal when they have
        // the same target and method.
        this.form.Load -= new EventHandler(OnFormLoad);
        this.form.Resize -= new EventHandler(OnFormResize);
    }

    ///<summary>
    ///Shows and activates the managed form.
    ///</summary>
    public void ShowForm()
    {
        if (form == null)
        {
            return;
        }

        try
        {
            // Raised before any change to the form, so it is raised even if a later step throws.
            OnShowing();

            // A parked form is made visible first, then taken out of Minimized, and only then
            // given real bounds, so the new bounds apply to the normal window state.
            bool isMinimized = (this.form.Bounds.X < -30000);
            if (isMinimized == true)
            {
                this.form.Visible = true;
            }

            if (this.form.WindowState == FormWindowState.Minimized)
            {
                this.form.WindowState = FormWindowState.Normal;
            }

            if (isMinimized == true)
            {
                Rectangle oSreen = Screen.PrimaryScreen.Bounds;
                // Centres a window of MinimumSize on the primary screen; its size comes only from
                // MinimumSize. Example: a 1920x1080 screen at 0,0 and a MinimumSize of 400x300
                // give 760,390.
                int iX = (oSreen.Left + oSreen.Right - this.form.MinimumSize.Width) / 2;
                int iY = (oSreen.Top + oSreen.Bottom - this.form.MinimumSize.Height) / 2;
                this.form.SetBounds(iX , iY , this.form.MinimumSize.Width , this.form.MinimumSize.Height , BoundsSpecified.All);
            }
       
            if (!this.form.Visible)
            {
                this.form.Visible = true;
            }

            this.form.BringToFront();
            this.form.Activate();

        }
        catch
        {
            // Well, this happens if minimizing / maximizing runs to fast 
        }
    }
    ///<summary>
    ///Hides the managed form.
    ///</summary>
    public void HideForm()
    {
        if (this.form == null)
        {
            return;
        }

        // Hides Form
        this.form.Visible = false;

        // Raised only after the form is invisible. The parking in AttachForm and OnFormLoad does
        // not raise it.
        OnHidden();
    }
    ///<summary>
    ///Must be called in the <see cref="System.Windows.Forms.Control"/>'s 
    ///WndProc to hide the form when it is minimized.
    ///</summary>
    ///<param name="oMessage"> 
    ///<see cref="System.Windows.Forms.Message"/> that was recived in this call.
    ///</param>
    ///<returns>Returns true if processed, otherwise false.</returns>
    ///<remarks>
    ///<para>If this method returns true don't call the base WndProc method because the
    ///message was processed.</para>
    ///</remarks>
    public bool TryHandleMinimizeCommand(ref Message oMessage)
    {
        // Only WM_SYSCOMMAND with a WParam exactly equal to SC_MINIMIZE is handled. All other
        // messages return false and must go on to the base WndProc.
        if (oMessage.Msg == WM_SYSCOMMAND
         && oMessage.WParam == (IntPtr)SC_MINIMIZE)
        {
            // The caller skips the base WndProc, so the system never minimizes the window and
            // WindowState stays as it was; the form is only hidden.
            HideForm();
            return true;
        }

        return false;
    }
}
///<summary>
///Lets the user move or resize a given <see cref="System.Windows.Forms.Control"/> by
///pressing and moving the mouse on it.
///</summary>
public sealed partial class ControlResizer
{
    /// <summary>
    /// Moves or resizes the control by a drag that starts inside a grip zone along each edge or in
    /// the body area between the zones.
    /// </summary>
    private EventHandler boundsChanged;
    private Control control;
    private bool isDragging;
    private bool isEnabled = true;
    private bool leftEnabled = true;
    private bool topEnabled = true;
    private bool rightEnabled = true;
    private bool bottomEnabled = true;
    private bool moveEnabled = true;
    /// <summary>
    /// Per-edge permissions that can be changed from outside; an edge is live only when its flag
    /// here and its *Enabled field are both true.
    /// </summary>
    private ResizeEdgeFlags edgeGrips = new ResizeEdgeFlags();
    private ResizeCursors cursors = new ResizeCursors();
    private int gripWidth = 6;
    private ResizeEdgeFlags hitState = new ResizeEdgeFlags();
    /// <summary>
    /// Sentinel until the first mouse-down sets a real screen position.
    /// </summary>
    private Point dragStart = new Point(int.MinValue , int.MinValue);
    private Rectangle dragBounds = new Rectangle();
    ///<summary>
    ///Creates a new instance of <see cref="ControlResizer"/>.
    ///</summary>
    ///<param name="oControl"> 
    ///<see cref="System.Windows.Forms.Control"/> that will be managed by this class.
    ///</param>
    ///<param name="oDefaultCursor"> 
    ///If used on a custom class make sure that the handle of 
    ///the <see cref="System.Windows.Forms.Cursor"/> is freed correctly.
    ///</param>
    public ControlResizer(Control oControl , Cursor oDefaultCursor)
    {
        this.cursors.defaultCursor = oDefaultCursor;
        AttachToControl(oControl);
    }
     
    ///<summary>
    ///Adds a handler that is called when bounds should be updated. The new bounds 
    ///are passed as sender. If no handler is added the managed control is updated.
    ///</summary>
    public void AddBoundsChangedHandler(EventHandler value)
    {
        this.boundsChanged += value;
    }
    ///<summary>
    ///Removes a handler that was added with <see cref="AddBoundsChangedHandler"/>.
    ///</summary>
    public void RemoveBoundsChangedHandler(EventHandler value)
    {
        this.boundsChanged -= value;
    }
    ///<summary>
    ///Raises the bounds change or updates the managed control.
    ///</summary>
    ///<param name="oBounds"> 
    ///<see cref="System.Drawing.Rectangle"/> that hold the new bounds.
    ///Is passed to each registered event handler.
    ///</param>
    protected void OnBoundsChanged(Rectangle oBounds)
    {
        if (this.boundsChanged == null)
        {
        	if (this.control != null) {
            	this.control.Bounds = oBounds;
            }
        }
        else
        {
            // The Rectangle is passed boxed as sender, so handlers must unbox it. Once any handler
            // is registered the control itself is no longer changed here.
            this.boundsChanged(oBounds , null);
        }
    }

    ///<summary>
    ///Gets the current managed <see cref="System.Windows.Forms.Control"/>.
    ///</summary>
    public Control GetTargetControl()
    {
        return this.control;
    }
    ///<summary>
    ///Gets if the <see cref="System.Windows.Forms.Control"/> can be moved and resized.
    ///</summary>
    public bool GetIsEnabled()
    {
        return this.isEnabled;
    }
    ///<summary>
    ///Sets if the <see cref="System.Windows.Forms.Control"/> can be moved and resized.
    ///</summary>
    public void SetIsEnabled(bool value)
    {
        this.isEnabled = value;
    }
    ///<summary>
    ///Gets if the <see cref="System.Windows.Forms.Control"/> can be resized.
    ///</summary>
    public bool GetEdgesEnabled()
    {
        // SetEdgesEnabled always writes all four edge flags together, so the left flag stands for
        // all of them.
        return this.leftEnabled;
    }
    ///<summary>
    ///Sets if the <see cref="System.Windows.Forms.Control"/> can be resized on all borders.
    ///</summary>
    public void SetEdgesEnabled(bool value)
    {
        this.leftEnabled = this.topEnabled = this.rightEnabled = this.bottomEnabled = value;
    }
    ///<summary>
    ///Gets if the <see cref="System.Windows.Forms.Control"/> can be moved.
    ///</summary>
    public bool GetMoveEnabled()
    {
        return this.moveEnabled;
    }
    ///<summary>
    ///Sets if the <see cref="System.Windows.Forms.Control"/> can be moved.
    ///</summary>
    public void SetMoveEnabled(bool value)
    {
        this.moveEnabled = value;
    }
    ///<summary>
    ///Gets permission where resizing can be done.
    ///</summary>
    public ResizeEdgeFlags GetEdgeGrips()
    {
        return this.edgeGrips;
    }
    ///<summary>
    ///Gets the cursors used for the <see cref="System.Windows.Forms.Control"/>.
    ///</summary>
    public ResizeCursors GetCursors()
    {
        return this.cursors;
    }
    ///<summary>
    ///Gets the scan zone from the border of the <see cref="System.Windows.Forms.Control"/> 
    ///(measured from the <see cref="System.Windows.Forms.Control"/>'s bounds to the inside).
    ///</summary>
    public int GetGripWidth()
    {
        return this.gripWidth;
    }
    ///<summary>
    ///Sets the scan zone from the border of the <see cref="System.Windows.Forms.Control"/>.
    ///</summary>
    public void SetGripWidth(int value)
    {
        this.gripWidth = value;
    }
    private void OnMouseDown(object oSender , MouseEventArgs e)
    {
        this.isDragging = false;

        if (!isEnabled)
        {
            return;
        }

        if (e.Button != MouseButtons.Left && e.Clicks != 1)
        {
            return;
        }
        
        UpdateHitState(this.control , e.Location);
        UpdateCursor(this.control);

        isDragging = true;
        // Screen coordinates are used because the control moves during a drag, which would shift
        // its client coordinates under the mouse.
        this.dragStart = Cursor.Position;
        // Every move is computed from this snapshot and the total offset, not step by step, so
        // rounding and clamping do not add up over the drag.
        this.dragBounds = this.control.Bounds;
    }
    private void OnMouseUp(object oSender , MouseEventArgs e)
    {
        this.isDragging = false;

        if (!isEnabled)
        {
            return;
        }
        
        UpdateHitState(this.control , e.Location);
        UpdateCursor(this.control);
    }
    private void OnMouseLeave(object oSender , EventArgs e)
    {
        // Leaving the control ends the drag, so a fast move past the edge stops it.
        this.isDragging = false;
        this.hitState.SetAll(false);

        if (oSender != null)
        {
            UpdateCursor((Control)oSender);
        }
    }
    private void OnMouseMove(object oSender , MouseEventArgs e)
    {
        if (!isEnabled)
        {
            return;
        }

        Point oCurrent = Cursor.Position;

        if (!this.isDragging)
        { // Update managed control.

            UpdateHitState(this.control , e.Location);
            UpdateCursor(this.control);
            return;
        }
        else if (!this.hitState.GetAny() || e.Button != MouseButtons.Left)
        { // Reset to default.

            UpdateCursor(this.control);
            this.isDragging = false;
            return;
        }

		// Move or Resize
		Rectangle oRect = this.dragBounds;
		
		// The total offset from the mouse-down point, in screen pixels.
		int iX = (oCurrent.X - this.dragStart.X);
		int iY = (oCurrent.Y - this.dragStart.Y);
		
		if (this.hitState.body)
		{ // Move
			oRect.Offset(iX, iY);
		}
		else
		{ // Resize
			
			if (this.hitState.left)
			{ // Left Border
				// The right edge stays fixed, and X is derived from the clamped width. Example:
				// X=100 and Width=200 (Right=300), dragged left by 30, give Width=230 and X=70.
				// Dragged right by 50 with a minimum width of 180, they give Width=180 and X=120.
				int iWidth = (oRect.Width - iX);
				int iVerified = ClampWidth(this.control , iWidth);
			
				oRect.X = (oRect.Right - iVerified);
				oRect.Width = iVerified;
			}
			
			// Left and top are independent checks, so a corner hit resizes in both directions at
			// once.
			if (this.hitState.top)
			{ // Top Border
				int iHeight = (oRect.Height - iY);
				int iVerified = ClampHeight(this.control , iHeight);

				oRect.Y = (oRect.Bottom - iVerified);
				oRect.Height = iVerified;
			}
				
			if (this.hitState.right)
			{ // Right Border
				// X is unchanged and only the width follows the mouse.
				int iWidth = (oRect.Width + iX);
				int iVerified = ClampWidth(this.control , iWidth);
				oRect.Width = iVerified;
			}
			
			if (this.hitState.bottom)
			{ // Bottom Border
				int iHeight = (oRect.Height + iY);
				int iVerified = ClampHeight(this.control , iHeight);
				oRect.Height = iVerified;
			}
			
		}
		
		// Bounds are passed on only when they differ from the current ones, so holding the mouse
		// still causes no updates.
		if (control.Bounds.X != oRect.X ||
			control.Bounds.Y != oRect.Y ||
			control.Bounds.Width != oRect.Width ||
			control.Bounds.Height != oRect.Height)
		{ // Update changes
			OnBoundsChanged(oRect);
		}
    }

    ///<summary>
    ///Assigns a new <see cref="System.Windows.Forms.Control"/> to manage. If the value is null then the 
    ///old will be released.
    ///</summary>
    public void AttachToControl(Control oControl)
    {
        DetachFromControl();
        
        this.control = oControl;
        if (this.control == null)
        {
            return;
        }

        this.control.MouseDown += new MouseEventHandler(OnMouseDown);
        this.control.MouseUp += new MouseEventHandler(OnMouseUp);
        this.control.MouseMove += new MouseEventHandler(OnMouseMove);
        this.control.MouseLeave += new EventHandler(OnMouseLeave);
    }
    ///<summary>
    ///Releases managed <see cref="System.Windows.Forms.Control"/> if there is one assigned.
    ///</summary>
    public void DetachFromControl()
    {
        if (this.control == null)
        {
            return;
        }

        this.control.MouseDown -= new MouseEventHandler(OnMouseDown);
        this.control.MouseUp -= new MouseEventHandler(OnMouseUp);
        this.control.MouseMove -= new MouseEventHandler(OnMouseMove);
        this.control.MouseLeave -= new EventHandler(OnMouseLeave);
    }

    /// <summary>
    /// A MaximumSize height of 0 means no upper limit. The minimum is applied first, so the result
    /// is never below MinimumSize.Height or below 0.
    /// </summary>
    private int ClampHeight(Control oSender , int iValue)
    {
        Size oSize = oSender.MinimumSize;
        iValue = Math.Max(oSize.Height , iValue);

        oSize = oSender.MaximumSize;
        if (oSize.Height > 0)
        {
            iValue = Math.Min(oSender.MaximumSize.Height , iValue);
        }

        return iValue;
    }
    private int ClampWidth(Control oSender , int iValue)
    {
        Size oSize = oSender.MinimumSize;
        iValue = Math.Max(oSize.Width , iValue);

        oSize = oSender.MaximumSize;
        if (oSize.Width > 0)
        {
            iValue = Math.Min(oSender.MaximumSize.Width , iValue);
        }

        return iValue;
    }
    private void SetCursor(Control oSender , Cursor oCursor)
    {
        // The cursor is assigned only when it differs, so mouse moves that stay in one zone do not
        // keep resetting it.
        if (oSender != null && oSender.Cursor != oCursor)
        {
            oSender.Cursor = oCursor;
        }
    }
    private void UpdateCursor(Control oSender)
    {
        // Setting the cursor
        if (this.hitState.body)
        { // Move
            SetCursor(oSender , this.cursors.moveCursor);
            return;
        }
        else if (this.hitState.left && this.hitState.top || this.hitState.right && this.hitState.bottom)
        { // Top Left / Bottom Right
            SetCursor(oSender , this.cursors.diagonalNwseCursor);
            return;
        }
        else if (this.hitState.left && this.hitState.bottom || this.hitState.right && this.hitState.top)
        { // Top Right / Bottom Left
            SetCursor(oSender , this.cursors.diagonalNeswCursor);
            return;
        }
        else if (this.hitState.left || this.hitState.right)
        { // Left Right
            SetCursor(oSender , this.cursors.horizontalCursor);
            return;
        }
        else if (this.hitState.top || this.hitState.bottom)
        { // Top Bottom
            SetCursor(oSender , this.cursors.verticalCursor);
            return;
        }

        SetCursor(oSender , this.cursors.defaultCursor);
    }
    private void UpdateHitState(Control oSender , Point oPoint)
    {
        // Verify positions
        int iLeft = this.leftEnabled ? this.gripWidth : 0;
        int iTop = this.topEnabled ? this.gripWidth : 0;
        int iRight = this.rightEnabled ? this.gripWidth : 0;
        int iBottom = this.bottomEnabled ? this.gripWidth : 0;

        // A disabled edge has a zone width of 0, so the body area reaches up to that edge.
        // Example: gripWidth 6 and Width 100 give a left zone of x 0..5, a right zone of 94..99
        // and a body of 6..93.
        this.hitState.left = (this.leftEnabled && this.edgeGrips.left && oPoint.X >= 0 && oPoint.X < iLeft);
        this.hitState.top = (this.topEnabled && this.edgeGrips.top && oPoint.Y >= 0 && oPoint.Y < iTop);
        this.hitState.right = (this.rightEnabled && this.edgeGrips.right && oPoint.X >= oSender.Width - iRight && oPoint.X < oSender.Width);
        this.hitState.bottom = (this.bottomEnabled && this.edgeGrips.bottom && oPoint.Y >= oSender.Height - iBottom && oPoint.Y < oSender.Height);

        // The body is hit only strictly between the edge zones, so a point never counts as both
        // move and resize.
        this.hitState.body = this.moveEnabled && (this.edgeGrips.body &&
                                     oPoint.X >= iLeft && oPoint.X < (oSender.Width - iRight) &&
                                     oPoint.Y >= iTop && oPoint.Y < (oSender.Height - iBottom));
    }

    ///<summary>
    ///Controls the values where the <see cref="System.Windows.Forms.Control"/> can be moved or resized.
    ///</summary>
    public sealed partial class ResizeEdgeFlags
    {
        ///<summary>
        ///Gets or sets if moving the <see cref="System.Windows.Forms.Control"/> is allowed.
        ///</summary>
        public bool body = true;
        ///<summary>
        ///Gets or sets if resizing on left border of the <see cref="System.Windows.Forms.Control"/> is allowed.
        ///</summary>
        public bool left = true;
        ///<summary>
        ///Gets or sets if resizing on top border of the <see cref="System.Windows.Forms.Control"/> is allowed.
        ///</summary>
        public bool top = true;
        ///<summary>
        ///Gets or sets if resizing on right border of the <see cref="System.Windows.Forms.Control"/> is allowed.
        ///</summary>
        public bool right = true;
        ///<summary>
        ///Gets or sets if resizing on bottom border of the <see cref="System.Windows.Forms.Control"/> is allowed.
        ///</summary>
        public bool bottom = true;

        ///<summary>
        ///Creates a new instance with all flags set.
        ///</summary>
        public ResizeEdgeFlags()
        {
        }
        ///<summary>
        ///Creates a new instance with all flags set to the given value.
        ///</summary>
        ///<param name="bValue"> 
        ///If true all flags are initalized as "true" otherwise "false".
        ///</param>
        public ResizeEdgeFlags(bool bValue)
        {
            SetAll(bValue);
        }
        ///<summary>Sets all flags to the given value.</summary>
        public void SetAll(bool bValue)
        {
            // Chained assignment: all five flags get bValue.
            body = left = top = right = bottom = bValue;
        }
        ///<summary>Gets if any flag is set.</summary>
        public bool GetAny()
        {
            return body || left || top || right || bottom;
        }
    }
    ///<summary>
    ///Controls the <see cref="System.Windows.Forms.Cursor"/>'s that
    ///are used in the <see cref="System.Windows.Forms.Control"/> size / move
    ///process.
    ///</summary>
    public sealed class ResizeCursors
    {
        ///<summary>
        ///Gets or sets the <see cref="Cursors.Default"/> to show if mouse
        ///isn't around a border or in the move area.
        ///</summary>
        public Cursor defaultCursor = Cursors.Default;
        ///<summary>
        ///Gets or sets the <see cref="Cursors.SizeWE"/>-Cursor that indicates
        ///the resize process on left or right border of the <see cref="System.Windows.Forms.Control"/>.
        ///</summary>
        public Cursor horizontalCursor = Cursors.SizeWE;
        ///<summary>
        ///Gets or sets the <see cref="Cursors.SizeNS"/>-Cursor that indicates
        ///the resize process on top or bottom border of the <see cref="System.Windows.Forms.Control"/>.
        ///</summary>
        public Cursor verticalCursor = Cursors.SizeNS;
        ///<summary>
        ///Gets or sets the <see cref="Cursors.SizeNWSE"/>-Cursor that indicates
        ///the resize process on top left and bottom right border of the <see 
        ///cref="System.Windows.Forms.Control"/>.
        ///</summary>
        public Cursor diagonalNwseCursor = Cursors.SizeNWSE;
        ///<summary>
        ///Gets or sets the <see cref="Cursors.SizeNESW"/>-Cursor that indicates
        ///the resize process on top right and bottom left border of the <see
        ///cref="System.Windows.Forms.Control"/>.
        ///</summary>
        public Cursor diagonalNeswCursor = Cursors.SizeNESW;
        ///<summary>
        ///Gets or sets the <see cref="Cursors.SizeAll"/>-Cursor that indicates
        ///the move process within the <see cref="System.Windows.Forms.Control"/>.
        ///</summary>
        public Cursor moveCursor = Cursors.SizeAll;
        ///<summary>Same as <see cref="defaultCursor"/>.</summary>
        public Cursor DefaultCursor
        {
            get { return defaultCursor; }
            set { defaultCursor = value; }
        }
    }
}
