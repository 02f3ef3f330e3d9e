/*
 * A modal color dialog whose preview swatch holds the current color. Four numeric boxes edit its
 * alpha, red, green and blue, and six pages chosen from a dropdown edit the same color in other
 * forms. A change from either side writes the swatch first, then pushes the color to the other
 * side while isUpdating is set, so the echoed change events return early instead of looping. Each
 * user edit then raises the color-changed handlers, and Cancel puts back the color last given to
 * SetSelectedColor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class ColorPickerDialog : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Button btnCancel;
    private Button btnOK;
    private Label lblRed;
    private NumericUpDown nudRed;
    private NumericUpDown nudGreen;
    private Label lblGreen;
    private NumericUpDown nudBlue;
    private Label lblBlue;
    private NumericUpDown nudAlpha;
    private Label lblAlpha;
    private Label lblSeparator;
    private ColorSwatch3 oPreview;
    private ToolStrip tsTabs;
    private ToolStripDropDownButton tsbSettings;
    private Panel paContent;
    private EventHandler colorChanged;

    /// <summary>
    /// Cancel restores this value, and only SetSelectedColor assigns it, so without that call
    /// Cancel restores white.
    /// </summary>
    private Color originalColor = Color.White;
    /// <summary>
    /// Set around every programmatic write to the swatch, boxes or pages, so the change handlers
    /// those writes trigger return at once.
    /// </summary>
    private bool isUpdating = false;

    private RgbColorPage rgbPage = new RgbColorPage();
    private HslColorPage hslPage = new HslColorPage();
    private HexColorInput hexPage = new HexColorInput();
    private CmykColorPage cmykPage = new CmykColorPage();
    private SystemColorPanel systemPage = new SystemColorPanel();
    private ColorListControl listPage = new ColorListControl();

    public ColorPickerDialog()
    {
        InitializeComponent();
        // Must follow InitializeComponent because it fills tsbSettings and puts the first page
        // into paContent, both created there.
        InitializePages();

        tsTabs.Renderer = new CustomToolStripRenderer();
        // InitializeComponent has already set each box to 255, so attaching these handlers
        // afterwards means that setup raises nothing.
        this.nudRed.ValueChanged += new EventHandler(OnNumericValueChanged);
        this.nudGreen.ValueChanged += new EventHandler(OnNumericValueChanged);
        this.nudBlue.ValueChanged += new EventHandler(OnNumericValueChanged);
        this.nudAlpha.ValueChanged += new EventHandler(OnNumericValueChanged);
        this.btnOK.Click += new EventHandler(OnOkClick);
        this.btnCancel.Click += new EventHandler(OnCancelClick);
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Each page was created with new, and only the one currently in paContent is a child
        // control, so all six pages are disposed here explicitly.
        if (disposing)
        {
            rgbPage.Dispose();
            hslPage.Dispose();
            hexPage.Dispose();
            cmykPage.Dispose();
            systemPage.Dispose();
            listPage.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        var res = new System.ComponentModel.ComponentResourceManager(typeof(ColorPickerDialog));
        this.btnCancel = new Button();
        this.btnOK = new Button();
        this.lblRed = new Label();
        this.nudRed = new NumericUpDown();
        this.nudGreen = new NumericUpDown();
        this.lblGreen = new Label();
        this.nudBlue = new NumericUpDown();
        this.lblBlue = new Label();
        this.nudAlpha = new NumericUpDown();
        this.lblAlpha = new Label();
        this.lblSeparator = new Label();
        this.oPreview = new ColorSwatch3();
        this.tsTabs = new ToolStrip();
        this.tsbSettings = new ToolStripDropDownButton();
        this.paContent = new Panel();
        ((System.ComponentModel.ISupportInitialize)(this.nudRed)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudGreen)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBlue)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAlpha)).BeginInit();
        this.tsTabs.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.btnCancel.Location = new System.Drawing.Point(231, 182);
        this.btnCancel.Name = StringTable.Get(-300768294);
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = StringTable.Get(-300768359);
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnOK
        // 
        this.btnOK.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.btnOK.Location = new System.Drawing.Point(150, 182);
        this.btnOK.Name = StringTable.Get(-300768273);
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = StringTable.Get(-300768389);
        this.btnOK.UseVisualStyleBackColor = true;
        // 
        // lblRed
        // 
        this.lblRed.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.lblRed.AutoSize = true;
        this.lblRed.Location = new System.Drawing.Point(235, 71);
        this.lblRed.Name = StringTable.Get(-300768260);
        this.lblRed.Size = new System.Drawing.Size(15, 13);
        this.lblRed.TabIndex = 2;
        this.lblRed.Text = StringTable.Get(-300768757);
        // 
        // nudRed
        // 
        this.nudRed.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.nudRed.Location = new System.Drawing.Point(256, 69);
        this.nudRed.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.nudRed.Name = StringTable.Get(-300768765);
        this.nudRed.Size = new System.Drawing.Size(50, 20);
        this.nudRed.TabIndex = 4;
        this.nudRed.TextAlign = HorizontalAlignment.Right;
        this.nudRed.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // nudGreen
        // 
        this.nudGreen.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.nudGreen.Location = new System.Drawing.Point(256, 93);
        this.nudGreen.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.nudGreen.Name = StringTable.Get(-300768752);
        this.nudGreen.Size = new System.Drawing.Size(50, 20);
        this.nudGreen.TabIndex = 6;
        this.nudGreen.TextAlign = HorizontalAlignment.Right;
        this.nudGreen.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // lblGreen
        // 
        this.lblGreen.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.lblGreen.AutoSize = true;
        this.lblGreen.Location = new System.Drawing.Point(235, 95);
        this.lblGreen.Name = StringTable.Get(-300768735);
        this.lblGreen.Size = new System.Drawing.Size(15, 13);
        this.lblGreen.TabIndex = 5;
        this.lblGreen.Text = StringTable.Get(-300768708);
        // 
        // nudBlue
        // 
        this.nudBlue.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.nudBlue.Location = new System.Drawing.Point(256, 117);
        this.nudBlue.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.nudBlue.Name = StringTable.Get(-300768716);
        this.nudBlue.Size = new System.Drawing.Size(50, 20);
        this.nudBlue.TabIndex = 8;
        this.nudBlue.TextAlign = HorizontalAlignment.Right;
        this.nudBlue.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // lblBlue
        // 
        this.lblBlue.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.lblBlue.AutoSize = true;
        this.lblBlue.Location = new System.Drawing.Point(235, 119);
        this.lblBlue.Name = StringTable.Get(-300768699);
        this.lblBlue.Size = new System.Drawing.Size(14, 13);
        this.lblBlue.TabIndex = 7;
        this.lblBlue.Text = StringTable.Get(-300768688);
        // 
        // nudAlpha
        // 
        this.nudAlpha.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.nudAlpha.Location = new System.Drawing.Point(256, 141);
        this.nudAlpha.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.nudAlpha.Name = StringTable.Get(-300768664);
        this.nudAlpha.Size = new System.Drawing.Size(50, 20);
        this.nudAlpha.TabIndex = 10;
        this.nudAlpha.TextAlign = HorizontalAlignment.Right;
        this.nudAlpha.Value = new decimal(new int[] {
        255,
        0,
        0,
        0});
        // 
        // lblAlpha
        // 
        this.lblAlpha.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
        this.lblAlpha.AutoSize = true;
        this.lblAlpha.Location = new System.Drawing.Point(235, 143);
        this.lblAlpha.Name = StringTable.Get(-300768647);
        this.lblAlpha.Size = new System.Drawing.Size(14, 13);
        this.lblAlpha.TabIndex = 9;
        this.lblAlpha.Text = StringTable.Get(-300768652);
        // 
        // lblSeparator
        // 
        this.lblSeparator.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
        this.lblSeparator.BorderStyle = BorderStyle.Fixed3D;
        this.lblSeparator.Location = new System.Drawing.Point(8, 171);
        this.lblSeparator.Name = StringTable.Get(-300768628);
        this.lblSeparator.Size = new System.Drawing.Size(298, 2);
        this.lblSeparator.TabIndex = 11;
        // 
        // oPreview
        // 
        this.oPreview.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
        this.oPreview.SetBorderStyle(Border3DStyle.SunkenOuter);
        this.oPreview.Location = new System.Drawing.Point(238, 8);
        this.oPreview.Name = StringTable.Get(-300768621);
        this.oPreview.SetFillColor(Color.Black);
        this.oPreview.Size = new System.Drawing.Size(68, 50);
        this.oPreview.TabIndex = 13;
        // 
        // tsTabs
        // 
        this.tsTabs.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
        this.tsTabs.AutoSize = false;
        this.tsTabs.Dock = DockStyle.None;
        this.tsTabs.GripStyle = ToolStripGripStyle.Hidden;
        this.tsTabs.Items.AddRange(new ToolStripItem[] {
        this.tsbSettings});
        this.tsTabs.Location = new System.Drawing.Point(8, 10);
        this.tsTabs.Name = StringTable.Get(-300768604);
        this.tsTabs.Padding = new System.Windows.Forms.Padding(5, 1, 1, 1);
        this.tsTabs.RenderMode = ToolStripRenderMode.System;
        this.tsTabs.Size = new System.Drawing.Size(221, 27);
        this.tsTabs.TabIndex = 14;
        // 
        // tsbSettings
        // 
        this.tsbSettings.Image = ((Image)(res.GetObject(StringTable.Get(-300768592))));
        this.tsbSettings.ImageTransparentColor = Color.Magenta;
        this.tsbSettings.Name = StringTable.Get(-300768549);
        this.tsbSettings.Size = new System.Drawing.Size(75, 22);
        this.tsbSettings.Text = StringTable.Get(-300768532);
        // 
        // paContent
        // 
        this.paContent.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
        | AnchorStyles.Left)
        | AnchorStyles.Right));
        this.paContent.Location = new System.Drawing.Point(13, 46);
        this.paContent.Name = StringTable.Get(-300768515);
        this.paContent.Size = new System.Drawing.Size(212, 115);
        this.paContent.TabIndex = 15;
        // 
        // ColorPickerDialog
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(314, 213);
        this.Controls.Add(this.paContent);
        this.Controls.Add(this.oPreview);
        this.Controls.Add(this.tsTabs);
        this.Controls.Add(this.nudRed);
        this.Controls.Add(this.lblRed);
        this.Controls.Add(this.lblGreen);
        this.Controls.Add(this.lblSeparator);
        this.Controls.Add(this.nudAlpha);
        this.Controls.Add(this.nudGreen);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.lblAlpha);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lblBlue);
        this.Controls.Add(this.nudBlue);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(-300767999);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(-300767984);
        ((System.ComponentModel.ISupportInitialize)(this.nudRed)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudGreen)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudBlue)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nudAlpha)).EndInit();
        this.tsTabs.ResumeLayout(false);
        this.tsTabs.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public void AddColorChangedHandler(EventHandler value)
    {
        colorChanged += value;
    }
    public void RemoveColorChangedHandler(EventHandler value)
    {
        colorChanged -= value;
    }
    protected void OnColorChanged()
    {
        if (colorChanged != null)
        {
            // The sender is the dialog and the event args are null rather than EventArgs.Empty.
            colorChanged(this , null);
        }
    }

    public Color GetSelectedColor()
    {
        return oPreview.GetFillColor();
    }

    public void SetSelectedColor(Color value)
    {
        // Guarded by isUpdating, so a color set from code updates the boxes and page without
        // raising the color-changed handlers.
        isUpdating = true;
        oPreview.SetFillColor(value);
        originalColor = value;
        UpdateNumericValues();
        UpdateActivePage();
        isUpdating = false;
    }
    protected override void OnShown(EventArgs e)
    {
        Initialize();
        base.OnShown(e);
    }

    public override void TranslateResource(SelectionManager selection, string itemName)
    {
        base.TranslateResource(selection, itemName);

        // Each page gets its own context key, made by appending a fixed suffix to itemName.
        rgbPage.ApplyContext(selection, itemName + StringTable.Get(-300767963));
        hslPage.ApplyContext(selection, itemName + StringTable.Get(-300767948));
        hexPage.ApplyContext(selection, itemName + StringTable.Get(-300767907));
        cmykPage.ApplyContext(selection, itemName + StringTable.Get(-300767893));
        systemPage.ApplyContext(selection, itemName + StringTable.Get(-300767876));
        listPage.ApplyContext(selection, itemName + StringTable.Get(-300767872));
    }
    public override void Initialize()
    {
        this.Text = TranslateText(StringTable.Get(-300767855) , StringTable.Get(-300767984));
        this.tsbSettings.Text = TranslateText(StringTable.Get(-300767827) , StringTable.Get(-300768532));
        this.tsbSettings.ToolTipText = TranslateText(StringTable.Get(-300767818) , StringTable.Get(-300767791));
        this.btnOK.Text = TranslateText(StringTable.Get(-300768245) , StringTable.Get(-300768389));
        this.btnCancel.Text = TranslateText(StringTable.Get(-300768232) , StringTable.Get(-300768359));
        this.lblRed.Text = TranslateText(StringTable.Get(-300768211) , StringTable.Get(-300768757));
        this.lblGreen.Text = TranslateText(StringTable.Get(-300768198) , StringTable.Get(-300768708));
        this.lblBlue.Text = TranslateText(StringTable.Get(-300768181) , StringTable.Get(-300768688));
        this.lblAlpha.Text = TranslateText(StringTable.Get(-300768168) , StringTable.Get(-300768652));

        // Each item tagged with a page is localized through that page, and the item text is copied
        // from it.
        foreach (ToolStripItem oItem in tsbSettings.DropDownItems)
        {
            if (oItem.Tag != null && oItem.Tag is ColoredLabelBase)
            {
                ColoredLabelBase oPanel = oItem.Tag as ColoredLabelBase;
                oPanel.ApplyLocalization();
                oItem.Text = oPanel.GetLabelText();
            }
        }
    }

    private void OnPageItemClicked(object sender , ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == null || e.ClickedItem.Tag == null)
        {
            return;
        }

        try
        {
            foreach (ToolStripMenuItem oItem in tsbSettings.DropDownItems)
            {
                // Only the clicked item stays checked, which marks the page now shown.
                oItem.Checked = oItem == e.ClickedItem;
            }

            ColoredLabelBase oPanel = (ColoredLabelBase)e.ClickedItem.Tag;
            oPanel.Bounds = paContent.ClientRectangle;
            oPanel.Dock = DockStyle.Fill;
            // The new page is added last, then children are removed from index 0 until one is
            // left. For example, old page at 0 and new at 1 leaves the new page at 0, where
            // UpdateActivePage reads it.
            paContent.Controls.Add(oPanel);
            while (paContent.Controls.Count > 1)
            {
                paContent.Controls.RemoveAt(0);
            }

            // A newly shown page starts from the current swatch color.
            oPanel.SetTextColor(this.oPreview.GetFillColor());
        }
        catch { }
    }
    private void OnNumericValueChanged(object oSender , EventArgs e)
    {
        if (isUpdating)
        {
            return;
        }

        isUpdating = true;
        // Each box runs from 0 to 255, so the values passed to FromArgb, in the order alpha, red,
        // green, blue, stay in range.
        oPreview.SetFillColor(Color.FromArgb((int)nudAlpha.Value , (int)nudRed.Value , (int)nudGreen.Value , (int)nudBlue.Value));
        UpdateActivePage();
        isUpdating = false;

        OnColorChanged();
    }
    private void OnPageColorChanged(object oSender , EventArgs e)
    {
        if (oSender == null || !(oSender is ColoredLabelBase))
        {
            return;
        }

        if (isUpdating)
        {
            return;
        }

        ColoredLabelBase oPanel = (ColoredLabelBase)oSender;

        isUpdating = true;
        if (oPanel.GetIsActive())
        {
            oPreview.SetFillColor(oPanel.GetTextColor());
        }
        else
        {
            // When the page is not active, alpha is kept from the box and only the page's RGB is
            // used. For example, alpha box 128 with a page color of opaque red gives ARGB (128,
            // 255, 0, 0).
            oPreview.SetFillColor(Color.FromArgb((int)nudAlpha.Value , oPanel.GetTextColor()));
        }
        UpdateNumericValues();
        isUpdating = false;

        OnColorChanged();
    }
    private void OnOkClick(object oSender , EventArgs e)
    {
        DialogResult = DialogResult.OK;
        Close();
    }
    private void OnCancelClick(object oSender , EventArgs e)
    {
        this.Visible = false;

        // Resetting the swatch makes GetSelectedColor return the original color after Cancel; no
        // color-changed handler is raised.
        oPreview.SetFillColor(originalColor);
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void InitializePages()
    {
        tsbSettings.DropDownItems.Clear();
        AddPage(rgbPage);
        AddPage(hslPage);
        AddPage(hexPage);
        AddPage(cmykPage);
        AddPage(systemPage);
        AddPage(listPage);

        tsbSettings.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.OnPageItemClicked);
        // A simulated click on the first item shows the RGB page, so paContent is not empty before
        // the form appears.
        OnPageItemClicked(this , new ToolStripItemClickedEventArgs(tsbSettings.DropDownItems[0]));
    }
    private void AddPage(ColoredLabelBase oPanel)
    {
        ToolStripItem oItem = tsbSettings.DropDownItems.Add(oPanel.GetLabelText());
        // The Tag links the menu item to its page for OnPageItemClicked, and the handler routes
        // page edits back to the swatch.
        oPanel.AddChangedHandler(new EventHandler(this.OnPageColorChanged));
        oItem.Tag = oPanel;
    }

    private void UpdateNumericValues()
    {
        // Each assignment raises ValueChanged, so callers set isUpdating first. Otherwise the
        // first write would rebuild the color from the three boxes not yet updated.
        nudRed.Value = oPreview.GetFillColor().R;
        nudGreen.Value = oPreview.GetFillColor().G;
        nudBlue.Value = oPreview.GetFillColor().B;
        nudAlpha.Value = oPreview.GetFillColor().A;
    }
    private void UpdateActivePage()
    {
        try
        {
            if (paContent.Controls.Count < 1)
            {
                return;
            }

            // The shown page is always at index 0 because OnPageItemClicked leaves only one child.
            // Any exception from the cast or the page is swallowed.
            ColoredLabelBase oPanel = (ColoredLabelBase)paContent.Controls[0];
            oPanel.SetTextColor(oPreview.GetFillColor());
        }
        catch { }
    }
}
