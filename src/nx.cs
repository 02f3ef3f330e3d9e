/*
 * Holds four unrelated WinForms pieces: a canvas that draws the visible elements of one current
 * shape, a swatch label that picks its own back colour, a length-prefixed byte sequence with
 * buffer and text forms, and an options dialog that shows one page at a time beside a page list
 * above a configurable pair of buttons. The canvas's element list is filled only by
 * SetCurrentShape, and paint handlers may take over drawing of bracketed elements. The dialog
 * keeps its button kinds in each button's Tag, so clicks are routed by kind, not by which button
 * was pressed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

public sealed class ShapeCanvas : PaintHostControl
{
	public delegate void ItemHandler(ItemEventArgs e);
	public sealed class ItemEventArgs
	{
		public ChartSeries Shape = null;
		public Graphics Graphics = null;
		public RectangleF Bounds = new RectangleF();
		/// <summary>
		/// Starts true so that, with no handler touching it, DispatchItem reports false and the
		/// canvas draws the element itself.
		/// </summary>
		public bool Handled = true;

		public ItemEventArgs(ChartSeries shape, Graphics graphics, RectangleF bounds, bool handled)
		{
			Shape = shape;
			Graphics = graphics;
			Bounds = bounds;
			Handled = handled;
		}
	}

	/// <summary>
	/// Multicast delegate; the add and remove methods lock on the instance, so concurrent
	/// subscribers do not lose each other's registrations.
	/// </summary>
	private ItemHandler itemHandler = null;

	private ChartSeries currentShape = new ChartSeries();
	private PaintBrushStyle brushStyle = new PaintBrushStyle();

	/// <summary>
	/// Flattened list of drawable elements, rebuilt only in SetCurrentShape; until that is called
	/// it stays empty even though the constructor sets currentShape.
	/// </summary>
	private ElementList elements = new ElementList();

	public ShapeCanvas() :base()
	{
		currentShape = NodeHelper.CreateElement(Color.FromArgb(64, 64, 64), 6.0, 2);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddItemHandler(ItemHandler handler)
	{
		itemHandler += handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveItemHandler(ItemHandler handler)
	{
		itemHandler -= handler;
	}

	/// <summary>
	/// Returns true only when at least one handler ran and the last write to Handled was false; the
	/// caller then skips its own Draw. No handlers gives false.
	/// </summary>
	protected bool DispatchItem(ChartSeries shape, System.Drawing.Graphics graphics, RectangleF bounds)
	{
		if (itemHandler == null)
			return false;

		ItemEventArgs args = new ItemEventArgs(shape, graphics, bounds, true);
		itemHandler(args);
		return !args.Handled;
	}

	public ChartSeries GetCurrentShape()
	{
		return currentShape;
	}

	/// <summary>
	/// Base content is painted first, so elements draw over it in list order. Only bracketed
	/// elements are offered to handlers; all others are always drawn.
	/// </summary>
	public override void PaintContent(System.Drawing.Graphics graphics, System.Drawing.RectangleF area)
	{
		base.PaintContent(graphics, area);

		bool skipDraw;
		foreach (ChartSeries element in elements)
		{
			skipDraw = false;

			if (NodeHelper.IsBracketed(element))
			{
				skipDraw = DispatchItem(element, graphics, area);
			}

			if (!skipDraw)
			{
				element.Draw(graphics, area, 1.0f, brushStyle, false);
			}
		}
	}
	/// <summary>
	/// Clears before collecting so elements of the previous shape never linger; a null shape leaves
	/// the canvas drawing nothing.
	/// </summary>
	public void SetCurrentShape(ChartSeries shape)
	{
		currentShape = shape;
		elements.Clear();
		if (shape != null)
		{
			NodeHelper.CollectVisible(shape, elements);
		}
	}
}

public sealed class ColorSwatch2 : Label
{
	private System.Windows.Forms.ColorDialog colorDialog = null;

	public ColorSwatch2()
		: base()
	{
		this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
	}

	/// <summary>
	/// Draws a sunken one-pixel bevel (dark top and left, light bottom and right) and then fills
	/// the inside, inset by one pixel on each side, with BackColor.
	/// </summary>
	protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
	{
		base.OnPaint(e);
		e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, 0, 0, this.Width - 1, 0);
		e.Graphics.DrawLine(System.Drawing.SystemPens.ControlDark, 0, 0, 0, this.Height - 1);
		e.Graphics.DrawLine(System.Drawing.SystemPens.ControlLight, this.Width - 1, this.Height - 1, this.Width - 1, 0);
		e.Graphics.DrawLine(System.Drawing.SystemPens.ControlLight, this.Width - 1, this.Height - 1, 0, this.Height - 1);
		using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(this.BackColor))
		{
			e.Graphics.FillRectangle(brush, 1, 1, this.Width - 2, this.Height - 2);
		}
	}

	/// <summary>
	/// The dialog is created once and reused; it is preset with the current colour, and only OK
	/// changes BackColor, followed by Invalidate to repaint the swatch.
	/// </summary>
	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseUp(e);
		if (colorDialog == null)
		{
			colorDialog = new System.Windows.Forms.ColorDialog();
			colorDialog.FullOpen = true;
		}
		colorDialog.Color = this.BackColor;
		if (colorDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			this.BackColor = colorDialog.Color;
			this.Invalidate();
		}
	}
}

public sealed class LengthPrefixedBytes
{
	private byte[] data = null;

	/// <summary>
	/// Fills eight values in 0..60. Bytes of 244 or more are redrawn because 244 is 4 × 61, so each
	/// remainder modulo 61 comes from exactly four byte values and none is favoured.
	/// </summary>
	public LengthPrefixedBytes()
	{
		this.data = new byte[8];

		using (System.Security.Cryptography.RandomNumberGenerator r = System.Security.Cryptography.RandomNumberGenerator.Create())
		{
			byte[] b = new byte[1];
			for (int i = 0; i < 8; i++)
			{
				do
				{
					r.GetBytes(b);
				}
				while (b[0] >= 244);
				this.data[i] = (byte)(b[0] % 61);
			}
		}
	}

	public LengthPrefixedBytes(string str)
	{
		ParseText(str);
	}

	/// <summary>
	/// Layout is one count byte followed by that many data bytes; reads count + 1 bytes starting at
	/// offset, and the buffer must hold them.
	/// </summary>
	public void ReadFrom(ref byte[] buffer, int offset)
	{
		int length = buffer[offset];
		data = new byte[length];
		for (int n = 0; n < data.Length; n++)
		{
			data[n] = buffer[offset + 1 + n];
		}
	}

	/// <summary>
	/// Writes the same layout ReadFrom reads: data {7, 3} at offset 0 gives buffer[0] = 2,
	/// buffer[1] = 7, buffer[2] = 3. A null sequence writes just a zero count.
	/// </summary>
	public void WriteTo(ref byte[] buffer, int offset)
	{
		if (data == null)
		{
			buffer[offset] = 0;
			return;
		}

		buffer[offset] = (byte)data.Length;
		data.CopyTo(buffer, offset + 1);
	}

	/// <summary>
	/// The first character, converted by TextCodec, gives the count and the next count characters
	/// give the values; the string must be at least count + 1 long. Null or empty text clears the
	/// data.
	/// </summary>
	public void ParseText(string str)
	{
		if (string.IsNullOrEmpty(str))
		{
			data = null;
			return;
		}

		int length = TextCodec.Convert(str[0]);
		data = new byte[length];
		for (int i = 0; i < data.Length; i++)
		{
			data[i] = (byte)TextCodec.Convert(str[i + 1]);
		}
	}

	/// <summary>
	/// Mirrors ParseText: one converted count character followed by one character per value; null
	/// data gives an empty string.
	/// </summary>
	public override string ToString()
	{
		if (data == null)
		{
			return string.Empty;
		}

		string str = string.Empty;
		str += TextCodec.Convert((byte)data.Length);
		for (int i = 0; i < data.Length; i++)
		{
			str += TextCodec.Convert(data[i]);
		}
		return str;
	}

	public int GetLength()
	{
		if (data == null)
		{
			return 0;
		}

		return data.Length;
	}

	/// <summary>
	/// Yields the last decimal digit of the stored value, e.g. 47 gives 7; null data or an
	/// out-of-range index yields 0 instead of throwing.
	/// </summary>
	public int DigitAt(int index)
	{
		if (data == null || index < 0 || index >= data.Length)
		{
			return 0;
		}
		return data[index] % 10;
	}
}

public sealed class ButtonDialog : BaseForm
{
	public enum ButtonSet
	{
		None = 0,
		Apply = 1,
		Close = 2,
		Ok = 3,
		Cancel = 4,
		Yes = 5,
		No = 6,

		ApplyClose = 10,
		OkCancel = 11,
		YesNo = 12,
	}

	private System.ComponentModel.IContainer components = null;

	protected OwnerDrawListBox pageList = null;
	protected System.Windows.Forms.Panel ContentPanel = null;
	protected System.Windows.Forms.Button FirstButton = null;
	protected System.Windows.Forms.Button SecondButton = null;
	protected HelpLinkLabel HelpLink = null;

	/// <summary>
	/// Chains to the other constructor with null, which is only forwarded to WireOptionList.
	/// </summary>
	public ButtonDialog() : this(null)
	{
	}

	private ButtonSet buttonSet = ButtonSet.ApplyClose;
	/// <summary>
	/// InitializeComponent must run first, since the list, buttons and link it creates are null
	/// until then; the default ApplyClose set is applied before the click handlers are attached.
	/// </summary>
	public ButtonDialog(object e)
	{
		InitializeComponent();
		WireOptionList(this.pageList, e);
		SetButtonSet(ButtonSet.ApplyClose);

		this.FirstButton.Click += new EventHandler(OnButtonClick);
		this.SecondButton.Click += new EventHandler(OnButtonClick);
		this.HelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnHelpLinkClicked);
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
		this.pageList = new OwnerDrawListBox();
		this.ContentPanel = new System.Windows.Forms.Panel();
		this.FirstButton = new System.Windows.Forms.Button();
		this.SecondButton = new System.Windows.Forms.Button();
		this.HelpLink = new HelpLinkLabel();
		this.SuspendLayout();

		this.pageList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)));
		this.pageList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.pageList.FormattingEnabled = true;
		this.pageList.SetIndent(16);
		this.pageList.IntegralHeight = false;
		this.pageList.ItemHeight = 16;
		this.pageList.Location = new System.Drawing.Point(8, 8);
		this.pageList.Name = StringTable.Get(-300769138);
		this.pageList.SetSelectedEntry((OwnerDrawListBox.ListEntry)null);
		this.pageList.SetShowConnectors(false);
		this.pageList.Size = new System.Drawing.Size(145, 269);
		this.pageList.TabIndex = 0;

		this.ContentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
		this.ContentPanel.Location = new System.Drawing.Point(161, 8);
		this.ContentPanel.Name = StringTable.Get(-300769133);
		this.ContentPanel.Size = new System.Drawing.Size(323, 269);
		this.ContentPanel.TabIndex = 1;

		this.FirstButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.FirstButton.Location = new System.Drawing.Point(328, 285);
		this.FirstButton.Name = StringTable.Get(-300769113);
		this.FirstButton.Size = new System.Drawing.Size(75, 23);
		this.FirstButton.TabIndex = 3;
		this.FirstButton.Text = StringTable.Get(-300769099);
		this.FirstButton.UseVisualStyleBackColor = true;

		this.SecondButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.SecondButton.Location = new System.Drawing.Point(409, 285);
		this.SecondButton.Name = StringTable.Get(-300769087);
		this.SecondButton.Size = new System.Drawing.Size(75, 23);
		this.SecondButton.TabIndex = 4;
		this.SecondButton.Text = StringTable.Get(-300769057);
		this.SecondButton.UseVisualStyleBackColor = true;

		this.HelpLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.HelpLink.AutoSize = true;
		this.HelpLink.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
		this.HelpLink.Location = new System.Drawing.Point(12, 290);
		this.HelpLink.Name = StringTable.Get(-300769045);
		this.HelpLink.Size = new System.Drawing.Size(33, 13);
		this.HelpLink.TabIndex = 2;
		this.HelpLink.Visible = false;
		this.HelpLink.SetCaption(StringTable.Get(-300769027));

		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(492, 316);
		this.Controls.Add(this.HelpLink);
		this.Controls.Add(this.FirstButton);
		this.Controls.Add(this.SecondButton);
		this.Controls.Add(this.ContentPanel);
		this.Controls.Add(this.pageList);
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(500, 350);
		this.Name = StringTable.Get(-300768503);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.Text = StringTable.Get(-300768482);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	public ButtonSet GetButtonSet()
	{
		return buttonSet;
	}

	public void SetButtonSet(ButtonSet newButtonSet)
	{
		buttonSet = newButtonSet;
		UpdateButtons();
	}

	public string GetHelpText()
	{
		return HelpLink.GetCaption();
	}

	public void SetHelpText(string text)
	{
		HelpLink.SetCaption(text);
		// The link is hidden whenever the stored caption comes back null or empty, so clearing the
		// text hides it.
		HelpLink.Visible = !string.IsNullOrEmpty(HelpLink.GetCaption());
	}

	/// <summary>
	/// An entry whose Value is null cannot be shown itself, so the scan moves forward to the next
	/// entry that carries a page; if none follows, nothing changes. Any exception raised while
	/// switching is swallowed.
	/// </summary>
	private void OnPageSelected(object sender, System.EventArgs e)
	{
		try
		{
			OwnerDrawListBox.ListEntry entry = pageList.GetSelectedEntry();
			if (entry == null)
			{
				return;
			}

			if (entry.Value == null)
			{
				for (int i = pageList.SelectedIndex + 1; i < pageList.Items.Count; i++)
				{
					if (((OwnerDrawListBox.ListEntry)pageList.Items[i]).Value != null)
					{
						entry = (OwnerDrawListBox.ListEntry)pageList.Items[i];
						break;
					}
				}
			}

			if (entry.Value == null)
			{
				return;
			}

			// The page is resized and docked to fill the panel before being added, so it appears
			// at full size.
			Control c = (Control)entry.Value;
			c.Location = new System.Drawing.Point(0, 0);
			c.Size = ContentPanel.ClientSize;
			c.Dock = DockStyle.Fill;

			if (ContentPanel.Controls.Count > 0)
			{
				if (ContentPanel.Controls[0] == c)
				{
					return;
				}
				// The panel holds one page at a time: Add appends the new page after the old one,
				// so RemoveAt(0) then drops the previous page.
				ContentPanel.Controls.Add(c);
				ContentPanel.Controls.RemoveAt(0);
			}
			else
			{
				ContentPanel.Controls.Add(c);
			}
		}
		catch { }
	}

	private void OnHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{
		HandleHelpLink(e);
	}

	/// <summary>
	/// The kind comes from the Tag set in SetupButton, so the sender must be one of the two dialog
	/// buttons.
	/// </summary>
	private void OnButtonClick(object sender, System.EventArgs e)
	{
		ApplyButtonSet((ButtonSet)((Button)sender).Tag);
	}

	/// <summary>
	/// Single kinds hide the first button and place the kind on the second, right-hand button; the
	/// three paired sets use both, e.g. OkCancel gives Ok on the left and Cancel on the right.
	/// </summary>
	protected void UpdateButtons()
	{
		if (buttonSet == ButtonSet.None)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.None);
		}
		else if (buttonSet == ButtonSet.Apply)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.Apply);
		}
		else if (buttonSet == ButtonSet.Close)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.Close);
		}
		else if (buttonSet == ButtonSet.Ok)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.Ok);
		}
		else if (buttonSet == ButtonSet.Cancel)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.Cancel);
		}
		else if (buttonSet == ButtonSet.Yes)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.Yes);
		}
		else if (buttonSet == ButtonSet.No)
		{
			SetupButton(this.FirstButton, ButtonSet.None);
			SetupButton(this.SecondButton, ButtonSet.No);
		}

		else if (buttonSet == ButtonSet.ApplyClose)
		{
			SetupButton(this.FirstButton, ButtonSet.Apply);
			SetupButton(this.SecondButton, ButtonSet.Close);
		}
		else if (buttonSet == ButtonSet.OkCancel)
		{
			SetupButton(this.FirstButton, ButtonSet.Ok);
			SetupButton(this.SecondButton, ButtonSet.Cancel);
		}
		else if (buttonSet == ButtonSet.YesNo)
		{
			SetupButton(this.FirstButton, ButtonSet.Yes);
			SetupButton(this.SecondButton, ButtonSet.No);
		}
	}

	/// <summary>
	/// Kind None hides the button; the Tag is still written so OnButtonClick can read it. Each kind
	/// passes one table string as a lookup and another as the fallback to TranslateText.
	/// </summary>
	private void SetupButton(Button button, ButtonSet kind)
	{
		button.Tag = kind;
		button.Visible = !(kind == ButtonSet.None);

		string text = string.Empty;
		if (kind == ButtonSet.None)
		{
			text = TranslateText(StringTable.Get(-300768465), string.Empty);
		}
		else if (kind == ButtonSet.Apply)
		{
			text = TranslateText(StringTable.Get(-300768464), StringTable.Get(-300769099));
		}
		else if (kind == ButtonSet.Close)
		{
			text = TranslateText(StringTable.Get(-300768444), StringTable.Get(-300769057));
		}
		else if (kind == ButtonSet.Ok)
		{
			text = TranslateText(StringTable.Get(-300768408), StringTable.Get(-300768389));
		}
		else if (kind == ButtonSet.Cancel)
		{
			text = TranslateText(StringTable.Get(-300768398), StringTable.Get(-300768359));
		}
		else if (kind == ButtonSet.Yes)
		{
			text = TranslateText(StringTable.Get(-300768364), StringTable.Get(-300768346));
		}
		else if (kind == ButtonSet.No)
		{
			text = TranslateText(StringTable.Get(-300768336), StringTable.Get(-300768317));
		}
		button.Text = text;
	}

	protected void WireOptionList(OwnerDrawListBox listBox, object x)
	{
		listBox.SelectedIndexChanged += new EventHandler(OnPageSelected);
	}

	protected void ApplyButtonSet(ButtonSet kind)
	{ }

	protected void HandleHelpLink(System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
	{ }

	/// <summary>
	/// Refreshes each entry's DisplayText from its SearchText and RawText, lets pages that
	/// implement ILocalizable relabel themselves, and repaints the list.
	/// </summary>
	public override void Initialize()
	{
		foreach (OwnerDrawListBox.ListEntry item in pageList.Items)
		{
			item.DisplayText = TranslateText(item.SearchText, item.RawText);
			if(item.Value is ILocalizable)
			{
				(item.Value as ILocalizable).Localize();
			}
		}

		pageList.Invalidate();
	}

	/// <summary>
	/// Only pages that are BufferedUserControl are asked to commit; other entries, including those
	/// with a null Value, are skipped.
	/// </summary>
	public void CommitPages()
	{
		foreach (OwnerDrawListBox.ListEntry item in pageList.Items)
		{
			if (item.Value is BufferedUserControl)
			{
				(item.Value as BufferedUserControl).CommitChanges();
			}
		}
	}
}
