using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security;
using System.Drawing;

/// <summary>
/// List box like control that displays schedule entries.
/// </summary>
public class ScheduleListBox : ListBox
{
	private EventHandler m_evtCheckBoxesChanged;
	private bool m_bSingleClickCheck = true;
	private bool m_bDoubleClickCheck;
	private ListEntry m_entCopyMove;
	
	private RenderStyle m_sty = new RenderStyle();
	
	private string m_strTimeFormat = StorageKeys.TimeFormat;
	private string m_strDateFormat = StorageKeys.DateFormat;
	
	private Timer m_tmrCheckDelay = new Timer();
	private DateTime m_dtLastMouseUp = DateTime.MinValue;
	private int m_nLastIndex = -1;
	private MouseEventArgs m_ptMouseUp;
	
	public ScheduleListBox()
	{
		// Basic settings
		DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		// Keeps the height from snapping to whole rows.
		IntegralHeight = false;
		SelectionMode = System.Windows.Forms.SelectionMode.One;
		
		// Init check state delay timer
		m_tmrCheckDelay.Stop();
		m_tmrCheckDelay.Interval = 20;
		m_tmrCheckDelay.Tick += new EventHandler(OnCheckDelayTick);

		// High performance drawing
		SetStyle(ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(ControlStyles.ResizeRedraw, true);
		SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		
		// Init drawing
		InitDrawing();
	}
	
	/// <summary>
	/// Event that is fired if a check box state has changed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddChangeHandler(EventHandler a_e) { m_evtCheckBoxesChanged += a_e; }
	/// <summary>
	/// Event that is fired if a check box state has changed.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveChangeHandler(EventHandler a_e) { m_evtCheckBoxesChanged -= a_e; }
	
	/// <summary>
	/// Fires the change event with the copied entry as sender.
	/// </summary>
	protected void RaiseChanged()
	{
		// Paste raises nothing until an entry has been copied; handlers receive that entry as
		// sender.
		if(m_evtCheckBoxesChanged != null && m_entCopyMove != null)
			m_evtCheckBoxesChanged(m_entCopyMove, null);
	}
	
	/// <summary>
	/// Checked state if checking items by single click.
	/// </summary>
	/// <returns>Checked state whether an on state results from a single click.</returns>
	public bool GetAllowSingleClick() { return m_bSingleClickCheck; }
	/// <summary>
	/// Checked state if checking items by single click.
	/// </summary>
	/// <param name="a_bCheck">Checked state whether an on state results from a single click.</param>
	public void SetAllowSingleClick(bool a_bCheck) { m_bSingleClickCheck = a_bCheck; }
	/// <summary>
	/// Checked state if checking items by double click.
	/// </summary>
	/// <returns>Checked state whether an on state results from a double click.</returns>
	public bool GetAllowDoubleClick() { return m_bDoubleClickCheck; }
	/// <summary>
	/// Checked state if checking items by double click.
	/// </summary>
	/// <param name="a_bCheck">Checked state whether an on state results from a double click.</param>
	public void SetAllowDoubleClick(bool a_bCheck) { m_bDoubleClickCheck = a_bCheck; }
	/// <summary>
	/// Format string for date entries.
	/// </summary>
	/// <returns>Date format string.</returns>
	public string GetTimeFormat() { return m_strTimeFormat; }
	/// <summary>
	/// Format string for date entries.
	/// </summary>
	/// <param name="a_strFormat">Date format string.</param>
	public void SetTimeFormat(string a_strFormat) { m_strTimeFormat = a_strFormat; }
	/// <summary>
	/// Format string for time entries.
	/// </summary>
	/// <returns>Time format string.</returns>
	public string GetDateFormat() { return m_strDateFormat; }
	/// <summary>
	/// Format string for time entries.
	/// </summary>
	/// <param name="a_strFormat">Time format string.</param>
	public void SetDateFormat(string a_strFormat) { m_strDateFormat = a_strFormat; }
	
	protected override void OnForeColorChanged(EventArgs e)
	{
		base.OnForeColorChanged(e);
		// Fonts, brushes and row height depend on Font, ForeColor and BackColor, so they are
		// rebuilt on each change.
		InitDrawing();
	}
	protected override void OnFontChanged(EventArgs e)
	{
		base.OnFontChanged(e);
		InitDrawing();
	}
	protected override void OnBackColorChanged(EventArgs e)
	{
		base.OnBackColorChanged(e);
		InitDrawing();
	}
	
	/// <summary>
	/// Intercept mouse up in order to handle clicks for check boxes.
	/// </summary>
	/// <param name="e">Event data.</param>
	protected override void OnMouseUp(MouseEventArgs e)
	{
		base.OnMouseUp(e); // Typically does selection
		m_ptMouseUp = e;
		
		// For preserving the SelectedIndexChanged event, delay change event:
		// 1) Set last mouse up time.
		m_dtLastMouseUp = DateTime.MinValue;
		// 2) Save last index:
		m_nLastIndex = SelectedIndex;
		// 3) Start timer:
		m_dtLastMouseUp = DateTime.Now;
		m_tmrCheckDelay.Start();
	}

	/// <summary>
	/// Intercept some key downs in order to provide shortcut keys.
	/// </summary>
	/// <param name="e">Event data.</param>
	protected override void OnKeyDown(KeyEventArgs e)
	{
		if(e.KeyCode == System.Windows.Forms.Keys.Space && !e.Control && !e.Alt && !e.Shift)
		{ // Toggle check state
			e.Handled = e.SuppressKeyPress = true;
			ToggleEntryState(SelectedIndex, true);
			return;
		}
		if(e.KeyCode == System.Windows.Forms.Keys.Insert && !e.Control && !e.Alt && !e.Shift)
		{ // Toggle check state and select next
			e.Handled = e.SuppressKeyPress = true;
			ToggleEntryState(SelectedIndex, true);
			if(SelectedIndex + 1 < Items.Count) SelectedIndex = SelectedIndex + 1;
			return;
		}
		
		if(e.KeyCode == System.Windows.Forms.Keys.A && e.Control && !e.Alt && !e.Shift)
		{ // Select all
			e.Handled = e.SuppressKeyPress = true;
			// Sets every entry to 1 without raising the change event.
			for(int x = 0; x < Items.Count; x++) { ((ScheduleListItem)Items[x]).entry.CheckState = 1; }
			Invalidate();
			return;
		}
		if(e.KeyCode == System.Windows.Forms.Keys.I && e.Control && !e.Alt && !e.Shift)
		{ // Invert selection
			e.Handled = e.SuppressKeyPress = true;
			for(int x = 0; x < Items.Count; x++) { ToggleEntryState(x, false); }
			Invalidate();
			return;
		}
		
		if((e.KeyCode == System.Windows.Forms.Keys.C && e.Control && !e.Alt && !e.Shift)
		|| (e.KeyCode == System.Windows.Forms.Keys.X && e.Control && !e.Alt && !e.Shift)
		|| (e.KeyCode == System.Windows.Forms.Keys.Insert && e.Control && !e.Alt && !e.Shift))
		{ // Copy
			e.Handled = e.SuppressKeyPress = true;
			// Copy, cut and Ctrl+Insert only remember the selected entry; nothing is removed from
			// the list.
			m_entCopyMove = GetSelectedEntry();
			return;
		}
		if((e.KeyCode == System.Windows.Forms.Keys.V && e.Control && !e.Alt && !e.Shift)
		|| (e.KeyCode == System.Windows.Forms.Keys.Insert && !e.Control && !e.Alt && e.Shift))
		{ // Paste
			e.Handled = e.SuppressKeyPress = true;
			RaiseChanged();
			return;
		}
		
		base.OnKeyDown(e);
	}

	/// <summary>
	/// Do custom drawing.
	/// </summary>
	/// <param name="e">Event data.</param>
	protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
	{
		// The index is -1 when there is nothing to draw.
		if(e.Index < 0 || Items.Count < 1) return;
		bool bSel = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
		ScheduleListItem ted = (ScheduleListItem)Items[e.Index];
		DrawEntry(e.Graphics, e.Bounds, ted, bSel);
	}
	
	/// <summary>
	/// Delayed evaluation of mouse up state to prevent generation of
	/// SelectedIndexChanged events before this event.
	/// </summary>
	private void OnCheckDelayTick(object sender, System.EventArgs e)
	{
		// Requirements:
		// 1) Last mouse up has to be quite long ago.
		TimeSpan tsDif = new TimeSpan(DateTime.Now.Ticks - m_dtLastMouseUp.Ticks);
		// The 20 ms timer keeps returning until doubleClickWindow ms have passed since the last
		// mouse up. A second click therefore arrives first and is seen here as Clicks == 2, and
		// SelectedIndexChanged has already fired.
		if(tsDif.TotalMilliseconds <= m_sty.doubleClickWindow) return; // abort, no delay
		// Stopped before the remaining checks, so a rejected click still ends the polling.
		m_tmrCheckDelay.Stop(); // Allow further fast-switching
		// 2) Item has to be clicked last time as well.
		if(m_ptMouseUp.Clicks < 1 || m_ptMouseUp.Button != MouseButtons.Left || m_nLastIndex != SelectedIndex) return;
		if((m_ptMouseUp.Clicks == 1 && !m_bSingleClickCheck) || (m_ptMouseUp.Clicks == 2 && !m_bDoubleClickCheck)) return;
		// 3) Same index must be selected.
		// 4) Clicked item's check box has to be hit.
		bool bIn = false;
		bool bOut = false;
		int index = HitTestItem(m_ptMouseUp.Location, ref bIn, ref bOut);
		// Only a hit on the check box column toggles; clicks on the text just select.
		if(index < 0 || !bIn) return;
		
		// Ok toggle the num state...
		ToggleEntryState(index, true);
	}
	
	#region Misc Functions
	public void AddEntry(ListEntry a_ent)
	{
		if(a_ent == null) return;
		ScheduleListItem newitem = new ScheduleListItem();
		newitem.entry = a_ent;
		Items.Add(newitem);
	}
	public void AddEntries(EntryCollection2 a_ent)
	{
		foreach (ListEntry ent in a_ent)
		{
			AddEntry(ent);
		}
	}
	public ListEntry GetSelectedEntry()
	{
		if(SelectedItem == null) return null;
		return ((ScheduleListItem)SelectedItem).entry;
	}
	
	/// <summary>
	/// Find the index of an entry given some point relative to the control.
	/// </summary>
	/// <param name="a_pt">Point in the control's client area.</param>
	/// <param name="a_boInCheck">state whether point lies in check box rect.</param>
	/// <param name="a_boInText">state whether point lies in text area.</param>
	/// <returns>Index of item or -1 of failed.</returns>
	public int HitTestItem(Point a_pt, ref bool a_boInCheck, ref bool a_boInText)
	{
		for(int x = 0; x < Items.Count; x++)
		{
			if(GetItemRectangle(x).Contains(a_pt))
			{
				// Text starts at 3 + 17 + 3 = 23 px, so any X below 23 counts as the check box on
				// any row.
				int nTxt = m_sty.paddingLeft + m_sty.checkBoxSize + m_sty.checkBoxGap;
				a_boInCheck = a_pt.X >= 0 && a_pt.X < nTxt;
				a_boInText = a_pt.X >= nTxt && a_pt.X < this.ClientSize.Width;
				return x;
			}
		}
		return -1;
	}

	
	private void DrawEntry(Graphics a_g, Rectangle a_b, ScheduleListItem a_ted, bool a_boSel)
	{
		try
		{
			if(a_ted.entry == null) return;
			
			// Clip drawing
			Region regOld = a_g.Clip;
			a_g.SetClip(a_b);
			
			// Calculate shortcuts
			int left = a_b.Left;
			int top = a_b.Top;
			int right = a_b.Right;
			int bottom = a_b.Bottom;
			
			// Draw background
			DrawBackground(a_g, ref left, ref top, ref right, ref bottom, a_boSel);
			
			// Apply padding
			left += m_sty.paddingLeft;
			top += m_sty.paddingTop;
			right -= m_sty.paddingRight;
			bottom -= m_sty.paddingBottom;
			
			// The reset at the end is skipped on this path, so the clip is restored and regOld
			// disposed here.
			if(left >= right || top >= bottom) { a_g.SetClip(regOld, System.Drawing.Drawing2D.CombineMode.Replace); regOld.Dispose(); return; }
			
			// Draw check box
			DrawCheckBox(a_g, ref left, ref top, a_ted.entry.CheckState != 2);
			
			// Draw text
			DrawEntryText(a_g, ref left, ref top, right, bottom, a_ted.entry);
			
			// Draw comment
			DrawComment(a_g, ref left, ref top, right, bottom, a_ted);
			
			// Reset clip
			a_g.SetClip(regOld, System.Drawing.Drawing2D.CombineMode.Replace);
			// The Clip getter returns a new Region, which is owned here.
			regOld.Dispose();
		}
		catch(Exception) { }
	}

	/// <summary>
	/// Draws item background.
	/// </summary>
	/// <param name="a_g"></param>
	/// <param name="a_nL"></param>
	/// <param name="a_nT"></param>
	/// <param name="a_nR"></param>
	/// <param name="a_nB"></param>
	/// <param name="a_boSel"></param>
	private void DrawBackground(Graphics a_g,
		ref int a_nL, ref int a_nT, ref int a_nR, ref int a_nB, bool a_boSel)
	{
		// Draw background or selected rect
		if(a_boSel)
		{
			// The selected fill stops 1 px short so the separator line stays visible at the
			// bottom.
			a_g.FillRectangle(m_sty.selectionBrush, new Rectangle(a_nL, a_nT, a_nR - a_nL, a_nB - a_nT - 1));
			a_g.DrawLine(m_sty.separatorPen, a_nL, a_nB - 1, a_nR, a_nB - 1);
		}
		else
		{
			a_g.FillRectangle(m_sty.backgroundBrush, new Rectangle(a_nL, a_nT, a_nR - a_nL, a_nB - a_nT));
		}
		using(Pen pen = new Pen(Color.FromArgb(20, 0, 0, 0))) a_g.DrawLine(pen, a_nL, a_nB - 1, a_nR, a_nB - 1);
	}
	
	/// <summary>
	/// Draws the check box and advances the left edge.
	/// </summary>
	private void DrawCheckBox(Graphics a_g, ref int a_nL, ref int a_nT, bool a_in)
	{
		// Draw box
		VisualStyleRenderer rnd = null;
		Rectangle checkRect = new Rectangle(a_nL, a_nT, m_sty.checkBoxSize, m_sty.checkBoxSize);
		try
		{
		if(a_in)
		{
			rnd = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.CheckedNormal);
		}
		else
		{
			rnd = new VisualStyleRenderer(VisualStyleElement.Button.CheckBox.UncheckedNormal);
		}
		rnd.DrawBackground(a_g, checkRect);
		}
		catch(InvalidOperationException)
		{ // No visual styles (Mono): plain check box
			// Used where no visual style renderer is available.
			ControlPaint.DrawCheckBox(a_g, checkRect, a_in ? ButtonState.Checked : ButtonState.Normal);
		}
		
		// Moves the left edge past the box and gap so the text starts there.
		a_nL += (m_sty.checkBoxSize + m_sty.checkBoxGap);
	}

	/// <summary>
	/// Draw entry date and time or weekdays.
	/// </summary>
	private void DrawEntryText(Graphics a_g,
		ref int a_nL, ref int a_nT, int a_nR, int a_nB, ListEntry a_ent)
	{
		if(a_nB <= a_nT || a_nR <= a_nL) return;
		
		string strL = string.Empty;
		string strR = string.Empty;
		
		// Date info
		if(a_ent.DateMode == 1)
		{
			DateTime dtt = a_ent.GetDateTime(true, true);
			strL = dtt.ToString(m_strTimeFormat);
			strR = dtt.ToString(m_strDateFormat);
		}
		else
		{
			DateTime dtt = a_ent.GetDateTime(false, true);
			strL = dtt.ToString(m_strTimeFormat);
			string strDays = string.Empty;
			
			// Try to display an order as nice as possible
			if((a_ent.Days & 1) > 0) strDays += GetShortDayName(DayOfWeek.Monday) + StringTable.Get(-300769674);
			if((a_ent.Days & 2) > 0) strDays += GetShortDayName(DayOfWeek.Tuesday) + StringTable.Get(-300769674);
			if((a_ent.Days & 4) > 0) strDays += GetShortDayName(DayOfWeek.Wednesday) + StringTable.Get(-300769674);
			if((a_ent.Days & 8) > 0) strDays += GetShortDayName(DayOfWeek.Thursday) + StringTable.Get(-300769674);
			if((a_ent.Days & 16) > 0) strDays += GetShortDayName(DayOfWeek.Friday) + StringTable.Get(-300769674);
			if((a_ent.Days & 32) > 0) strDays += GetShortDayName(DayOfWeek.Saturday) + StringTable.Get(-300769674);
			if((a_ent.Days & 64) > 0) strDays += GetShortDayName(DayOfWeek.Sunday) + StringTable.Get(-300769674);
			if(!string.IsNullOrEmpty(strDays)) strDays = strDays.Substring(0, strDays.Length - 1);
			strR = strDays;
		}
		
		// One StringFormat draws both texts into the same rectangle, the left text near and the
		// right text far, so its alignment must be set before each call.
		m_sty.dateFormatStyle.Alignment = StringAlignment.Near;
		a_g.DrawString(strL, m_sty.itemFont, m_sty.textBrush,
			new Rectangle(a_nL, a_nT, a_nR - a_nL, a_nB - a_nT), m_sty.dateFormatStyle);
		m_sty.dateFormatStyle.Alignment = StringAlignment.Far;
		a_g.DrawString(strR, m_sty.itemFont, m_sty.textBrush,
			new Rectangle(a_nL, a_nT, a_nR - a_nL, a_nB - a_nT), m_sty.dateFormatStyle);
		
		// Moves the comment onto the second line; ItemHeight reserves exactly two lines.
		a_nT += m_sty.lineHeight;
	}
	/// <summary>
	/// Draw entry text.
	/// </summary>
	private void DrawComment(Graphics a_g,
		ref int a_nL, ref int a_nT, int a_nR, int a_nB, ScheduleListItem a_ent)
	{
		if(a_nB <= a_nT || a_nR <= a_nL) return;
		
		string str = a_ent.ToString();
		if(!string.IsNullOrEmpty(str))
			a_g.DrawString(str, m_sty.labelFont, m_sty.dimmedTextBrush,
				new Rectangle(a_nL, a_nT, a_nR - a_nL, a_nB - a_nT), m_sty.labelFormatStyle);
	}

	/// <summary>
	/// Initialize brushes.
	/// </summary>
	private void InitDrawing()
	{
		m_sty.itemFont = this.Font;
		// labelFont is null only on the first call; afterwards all six owned resources are
		// disposed and replaced together. itemFont is the control's own Font and is not disposed.
		if(m_sty.labelFont != null)
		{ // release the previous resources
			m_sty.labelFont.Dispose(); m_sty.textBrush.Dispose(); m_sty.dimmedTextBrush.Dispose();
			m_sty.backgroundBrush.Dispose(); m_sty.separatorPen.Dispose(); m_sty.selectionBrush.Dispose();
		}
		m_sty.labelFont = new Font(this.Font, FontStyle.Regular);
		// Rounded up so two lines never overlap inside a row.
		m_sty.lineHeight = (int)System.Math.Ceiling(m_sty.itemFont.GetHeight());
		m_sty.textBrush = new SolidBrush(this.ForeColor);
		m_sty.dimmedTextBrush = new SolidBrush(Color.FromArgb(128, this.ForeColor));
		m_sty.backgroundBrush = new SolidBrush(this.BackColor);
		m_sty.separatorPen = new Pen(m_sty.backgroundBrush);
		m_sty.selectionBrush = new SolidBrush(SystemColors.MenuHighlight);
		
		m_sty.dateFormatStyle.Alignment = StringAlignment.Near;
		m_sty.dateFormatStyle.LineAlignment = StringAlignment.Near;
		m_sty.dateFormatStyle.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
		m_sty.dateFormatStyle.Trimming = StringTrimming.EllipsisCharacter;
		
		m_sty.labelFormatStyle.Alignment = StringAlignment.Near;
		m_sty.labelFormatStyle.LineAlignment = StringAlignment.Near;
		m_sty.labelFormatStyle.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
		m_sty.labelFormatStyle.Trimming = StringTrimming.EllipsisCharacter;
		
		// Window is min(DoubleClickTime, max(200, DoubleClickTime * 2 / 5)): 500 gives 200, 1000
		// gives 400, and 150 gives 150.
		m_sty.doubleClickWindow = System.Math.Min(SystemInformation.DoubleClickTime,
			System.Math.Max(200, SystemInformation.DoubleClickTime * 2 / 5));
		
		// For example, lineHeight 16 gives 5 + 32 + 5 = 42 px per row.
		ItemHeight = m_sty.paddingTop + 2 * m_sty.lineHeight + m_sty.paddingBottom;
	}

	private void ToggleEntryState(int a_nIndex, bool a_boInvalidate)
	{
		// 1) Check parameters
		if(a_nIndex < 0 || a_nIndex >= Items.Count) return;
		ScheduleListItem ted = (ScheduleListItem)Items[a_nIndex];
		if(ted.entry == null) return;
		
		// 2) Toggle num state
		if(ted.entry.CheckState == 2)
			ted.entry.CheckState = 1;
		else
			ted.entry.CheckState = 2;
		
		if(a_boInvalidate)
		{
			// Redraws just this row at once; bulk callers pass false and call Invalidate once
			// after the loop.
			using(Graphics gr = this.CreateGraphics())
			{
				int nSel = this.SelectedIndex;
				DrawEntry(gr, GetItemRectangle(a_nIndex), ted, nSel == a_nIndex);
			}
		}
	}
	
	private string GetShortDayName(DayOfWeek a_eDay)
	{
		return System.Globalization.DateTimeFormatInfo.CurrentInfo.GetShortestDayName(a_eDay);
	}
	#endregion
	#region Helper classes
	/// <summary>
	/// One entry with some info.
	/// </summary>
	private sealed class ScheduleListItem
	{
		public ListEntry entry;
		
		/// <summary>
		/// Convert to readable string.
		/// </summary>
		/// <returns>Display text of this entry.</returns>
		public override string ToString()
		{
			string strT = string.Empty;
			if(entry != null) strT = entry.Message;
			strT = strT.Replace(StringTable.Get(-300769162), StringTable.Get(-300777300));
			return strT;
		}
	}

	/// <summary>
	/// Drawing settings and resources.
	/// </summary>
	private sealed class RenderStyle
	{
		// Layout values:
		public int paddingLeft = 3;
		public int checkBoxGap = 3;
		public int paddingRight = 3;
		public int paddingTop = 5;
		public int paddingBottom = 5;
		public int checkBoxSize = 17;
		
		// Drawing resources:
		public Font itemFont;
		public Font labelFont;
		public Brush textBrush;
		public Brush dimmedTextBrush;
		public Brush backgroundBrush;
		public Pen separatorPen;
		public Brush selectionBrush;
		public StringFormat dateFormatStyle = new StringFormat();
		public StringFormat labelFormatStyle = new StringFormat();
		
		// Derived info:
		public int lineHeight = 16;
		/// <summary>
		/// Placeholders until InitDrawing sets the real values.
		/// </summary>
		public int doubleClickWindow = 500;
	}
	#endregion
}
