/*
 * Edits the title styles held in the host workspace layout: a main title with one normal style,
 * and a sub title with a normal and a selected style. Each style is shown as a group of width,
 * pattern, colour, fill, spacing and text-colour widgets, and the two sub title groups also have
 * font and accent controls. OnActivated copies the style values into the widgets, and every widget
 * change runs ApplyValues, which writes all widgets back into the same style objects and publishes
 * a notification. While widgets are filled from code, isSuspended must be true so those writes do
 * not feed back into the styles. A combo lists a primary entry plus the preset files in the host
 * preset folder; picking a file copies it into the titles, and the save button writes the current
 * titles to a preset file and reselects it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

/// <summary>
/// The host field, the isSuspended flag, Publish and TranslateText come from the base chain;
/// isSuspended is the only guard against programmatic widget changes writing back into the styles.
/// </summary>
public sealed class SettingsPanel : BufferedNotifier
{
    /// <summary>
    /// Widgets form three parallel groups named Main, Normal and Selected. In each group, the Fore
    /// and Back colour buttons share one row with a clickable Swap label between them.
    /// </summary>
    private Label widgetLabelEditorStyle;
    private ComboBox widgetComboEditorType;
    private ThemedToolStrip widgetToolBar;
    private ToolStripButton widgetButtonSave;
    private Label widgetLabelMainHeader;
    private Label widgetLabelMainSeparator;
    private Label widgetLabelMainWidth;
    private NumericUpDown widgetNumberMainWidth;
    private Label widgetLabelMainWidthUnit;
    private Label widgetLabelMainPattern;
    private TaggedComboBox widgetComboMainPattern;
    private Label widgetLabelMainColors;
    private ColorButton widgetColorMainFore;
    private Label widgetLabelMainSwap;
    private ColorButton widgetColorMainBack;
    private Label widgetLabelMainFill;
    private TaggedComboBox widgetComboMainFill;
    private Label widgetLabelMainSpacing;
    private NumericUpDown widgetNumberMainSpacing;
    private Label widgetLabelMainSpacingUnit;
    private Label widgetLabelMainText;
    private ColorButton widgetColorMainText;
    private Label widgetLabelNormalHeader;
    private Label widgetLabelNormalSeparator;
    private Label widgetLabelNormalWidth;
    private NumericUpDown widgetNumberNormalWidth;
    private Label widgetLabelNormalWidthUnit;
    private Label widgetLabelNormalPattern;
    private TaggedComboBox widgetComboNormalPattern;
    private Label widgetLabelNormalColors;
    private ColorButton widgetColorNormalFore;
    private Label widgetLabelNormalSwap;
    private ColorButton widgetColorNormalBack;
    private Label widgetLabelNormalFill;
    private TaggedComboBox widgetComboNormalFill;
    private Label widgetLabelNormalSpacing;
    private NumericUpDown widgetNumberNormalSpacing;
    private Label widgetLabelNormalSpacingUnit;
    private Label widgetLabelNormalText;
    private ColorButton widgetColorNormalText;
    private Label widgetLabelNormalFont;
    private FontButton widgetFontNormal;
    private Label widgetLabelNormalAccent;
    private ColorButton widgetColorNormalAccent;
    private Label widgetLabelSelectedSeparator;
    private Label widgetLabelSelectedHeader;
    private Label widgetLabelSelectedWidth;
    private NumericUpDown widgetNumberSelectedWidth;
    private Label widgetLabelSelectedWidthUnit;
    private Label widgetLabelSelectedText;
    private Label widgetLabelSelectedFill;
    private Label widgetLabelSelectedColors;
    private Label widgetLabelSelectedPattern;
    private TaggedComboBox widgetComboSelectedPattern;
    private ColorButton widgetColorSelectedFore;
    private Label widgetLabelSelectedSwap;
    private ColorButton widgetColorSelectedBack;
    private TaggedComboBox widgetComboSelectedFill;
    private ColorButton widgetColorSelectedText;
    private Label widgetLabelSelectedSpacing;
    private NumericUpDown widgetNumberSelectedSpacing;
    private Label widgetLabelSelectedAccent;
    private Label widgetLabelSelectedFont;
    private Label widgetLabelSelectedSpacingUnit;
    private FontButton widgetFontSelected;
    private ColorButton widgetColorSelectedAccent;
    private TableLayoutPanel layoutPanelMain;
    /// <summary>
    /// Created on the first save click and then reused for later saves, so it is null until then.
    /// </summary>
    private SaveFileDialog saveConfigDialog;

    /// <summary>
    /// The option lists are filled before any handler is attached, so filling them cannot run
    /// ApplyValues against the host styles.
    /// </summary>
    public SettingsPanel(AppContext2 context) : base(context)
    {
        InitializeComponent();

        LoadPatterns(widgetComboMainPattern);
        LoadPatterns(widgetComboNormalPattern);
        LoadPatterns(widgetComboSelectedPattern);
        LoadFillModes(widgetComboMainFill);
        LoadFillModes(widgetComboNormalFill);
        LoadFillModes(widgetComboSelectedFill);
        layoutPanelMain.Scroll += OnLayoutScroll;
        widgetComboEditorType.SelectedIndexChanged += OnComboEditorType;

        // The toolbar holds only the save button and is drawn without border or background so it
        // blends into the panel.
        widgetToolBar.GetRenderer().CornerRadius = 1;
        widgetToolBar.GetRenderer().DrawBorder = false;
        widgetToolBar.GetRenderer().DrawBackground = false;

        widgetButtonSave.Click += OnButtonSaveClick;
        widgetNumberMainWidth.ValueChanged += OnValueChanged;
        widgetComboMainPattern.SelectedIndexChanged += OnValueChanged;
        // Colour buttons are hooked through both their changed and click handlers, so either kind
        // of interaction rewrites the styles.
        widgetColorMainFore.AddChangedHandler(OnValueChanged);
        widgetColorMainFore.AddClickHandler(OnValueChanged);
        widgetColorMainBack.AddChangedHandler(OnValueChanged);
        widgetColorMainBack.AddClickHandler(OnValueChanged);
        widgetComboMainFill.SelectedIndexChanged += OnValueChanged;
        widgetNumberMainSpacing.ValueChanged += OnValueChanged;
        widgetColorMainText.AddChangedHandler(OnValueChanged);
        widgetColorMainText.AddClickHandler(OnValueChanged);
        // The swap labels have their own handlers because they exchange two colours rather than
        // report a single value.
        widgetLabelMainSwap.Click += OnSwapMainColors;

        widgetNumberNormalWidth.ValueChanged += OnValueChanged;
        widgetComboNormalPattern.SelectedIndexChanged += OnValueChanged;
        widgetColorNormalFore.AddChangedHandler(OnValueChanged);
        widgetColorNormalFore.AddClickHandler(OnValueChanged);
        widgetColorNormalBack.AddChangedHandler(OnValueChanged);
        widgetColorNormalBack.AddClickHandler(OnValueChanged);
        widgetComboNormalFill.SelectedIndexChanged += OnValueChanged;
        widgetNumberNormalSpacing.ValueChanged += OnValueChanged;
        widgetColorNormalText.AddChangedHandler(OnValueChanged);
        widgetColorNormalText.AddClickHandler(OnValueChanged);
        widgetLabelNormalSwap.Click += OnSwapNormalColors;
        widgetFontNormal.AddFontChangedHandler(OnValueChanged);
        widgetColorNormalAccent.AddChangedHandler(OnValueChanged);
        widgetColorNormalAccent.AddClickHandler(OnValueChanged);

        widgetNumberSelectedWidth.ValueChanged += OnValueChanged;
        widgetComboSelectedPattern.SelectedIndexChanged += OnValueChanged;
        widgetColorSelectedFore.AddChangedHandler(OnValueChanged);
        widgetColorSelectedFore.AddClickHandler(OnValueChanged);
        widgetColorSelectedBack.AddChangedHandler(OnValueChanged);
        widgetColorSelectedBack.AddClickHandler(OnValueChanged);
        widgetComboSelectedFill.SelectedIndexChanged += OnValueChanged;
        widgetNumberSelectedSpacing.ValueChanged += OnValueChanged;
        widgetColorSelectedText.AddChangedHandler(OnValueChanged);
        widgetColorSelectedText.AddClickHandler(OnValueChanged);
        widgetLabelSelectedSwap.Click += OnSwapSelectedColors;
        widgetFontSelected.AddFontChangedHandler(OnValueChanged);
        widgetColorSelectedAccent.AddChangedHandler(OnValueChanged);
        widgetColorSelectedAccent.AddClickHandler(OnValueChanged);
    }

    /// <summary>
    /// Builds a 4-column, 34-row table whose last column takes the remaining width. Row 0 holds the
    /// preset combo, row 1 the toolbar, rows 3–10 the Main group, rows 12–21 the Normal group and
    /// rows 23–32 the Selected group. Rows 2, 11, 22 and 33 are fixed 20-pixel gaps, and each
    /// spacing box has a minimum of 1.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanelMain = new TableLayoutPanel();
        widgetLabelSelectedAccent = new Label();
        widgetLabelSelectedFont = new Label();
        widgetLabelSelectedText = new Label();
        widgetLabelSelectedFill = new Label();
        widgetLabelSelectedColors = new Label();
        widgetLabelSelectedPattern = new Label();
        widgetLabelSelectedWidth = new Label();
        widgetLabelSelectedSeparator = new Label();
        widgetLabelSelectedHeader = new Label();
        widgetLabelNormalAccent = new Label();
        widgetLabelNormalFont = new Label();
        widgetLabelNormalText = new Label();
        widgetLabelNormalSpacing = new Label();
        widgetLabelNormalFill = new Label();
        widgetLabelNormalColors = new Label();
        widgetLabelNormalPattern = new Label();
        widgetLabelNormalWidth = new Label();
        widgetLabelNormalSeparator = new Label();
        widgetLabelNormalHeader = new Label();
        widgetLabelMainText = new Label();
        widgetLabelMainSpacing = new Label();
        widgetLabelMainFill = new Label();
        widgetLabelMainColors = new Label();
        widgetLabelMainPattern = new Label();
        widgetLabelMainWidth = new Label();
        widgetLabelMainSeparator = new Label();
        widgetComboEditorType = new ComboBox();
        widgetLabelEditorStyle = new Label();
        widgetToolBar = new ThemedToolStrip();
        widgetButtonSave = new ToolStripButton();
        widgetLabelMainHeader = new Label();
        widgetNumberMainWidth = new NumericUpDown();
        widgetLabelMainWidthUnit = new Label();
        widgetComboMainPattern = new TaggedComboBox();
        widgetColorMainFore = new ColorButton();
        widgetLabelMainSwap = new Label();
        widgetColorMainBack = new ColorButton();
        widgetComboMainFill = new TaggedComboBox();
        widgetNumberMainSpacing = new NumericUpDown();
        widgetLabelMainSpacingUnit = new Label();
        widgetColorMainText = new ColorButton();
        widgetNumberNormalWidth = new NumericUpDown();
        widgetLabelNormalWidthUnit = new Label();
        widgetColorNormalFore = new ColorButton();
        widgetLabelNormalSwap = new Label();
        widgetColorNormalBack = new ColorButton();
        widgetComboNormalFill = new TaggedComboBox();
        widgetNumberNormalSpacing = new NumericUpDown();
        widgetLabelNormalSpacingUnit = new Label();
        widgetColorNormalText = new ColorButton();
        widgetFontNormal = new FontButton();
        widgetColorNormalAccent = new ColorButton();
        widgetNumberSelectedWidth = new NumericUpDown();
        widgetLabelSelectedWidthUnit = new Label();
        widgetComboSelectedPattern = new TaggedComboBox();
        widgetColorSelectedFore = new ColorButton();
        widgetLabelSelectedSwap = new Label();
        widgetColorSelectedBack = new ColorButton();
        widgetComboSelectedFill = new TaggedComboBox();
        widgetColorSelectedText = new ColorButton();
        widgetLabelSelectedSpacing = new Label();
        widgetNumberSelectedSpacing = new NumericUpDown();
        widgetLabelSelectedSpacingUnit = new Label();
        widgetFontSelected = new FontButton();
        widgetColorSelectedAccent = new ColorButton();
        widgetComboNormalPattern = new TaggedComboBox();
        layoutPanelMain.SuspendLayout();
        widgetToolBar.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)widgetNumberMainWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberMainSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberNormalWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberNormalSpacing).BeginInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberSelectedWidth).BeginInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberSelectedSpacing).BeginInit();
        SuspendLayout();
        // 
        // layoutPanelMain
        // 
        layoutPanelMain.AutoScroll = true;
        layoutPanelMain.ColumnCount = 4;
        layoutPanelMain.ColumnStyles.Add(new ColumnStyle());
        layoutPanelMain.ColumnStyles.Add(new ColumnStyle());
        layoutPanelMain.ColumnStyles.Add(new ColumnStyle());
        layoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        layoutPanelMain.Controls.Add(widgetLabelSelectedAccent, 0, 32);
        layoutPanelMain.Controls.Add(widgetLabelSelectedFont, 0, 31);
        layoutPanelMain.Controls.Add(widgetLabelSelectedText, 0, 30);
        layoutPanelMain.Controls.Add(widgetLabelSelectedFill, 0, 28);
        layoutPanelMain.Controls.Add(widgetLabelSelectedColors, 0, 27);
        layoutPanelMain.Controls.Add(widgetLabelSelectedPattern, 0, 26);
        layoutPanelMain.Controls.Add(widgetLabelSelectedWidth, 0, 25);
        layoutPanelMain.Controls.Add(widgetLabelSelectedSeparator, 0, 24);
        layoutPanelMain.Controls.Add(widgetLabelSelectedHeader, 0, 23);
        layoutPanelMain.Controls.Add(widgetLabelNormalAccent, 0, 21);
        layoutPanelMain.Controls.Add(widgetLabelNormalFont, 0, 20);
        layoutPanelMain.Controls.Add(widgetLabelNormalText, 0, 19);
        layoutPanelMain.Controls.Add(widgetLabelNormalSpacing, 0, 18);
        layoutPanelMain.Controls.Add(widgetLabelNormalFill, 0, 17);
        layoutPanelMain.Controls.Add(widgetLabelNormalColors, 0, 16);
        layoutPanelMain.Controls.Add(widgetLabelNormalPattern, 0, 15);
        layoutPanelMain.Controls.Add(widgetLabelNormalWidth, 0, 14);
        layoutPanelMain.Controls.Add(widgetLabelNormalSeparator, 0, 13);
        layoutPanelMain.Controls.Add(widgetLabelNormalHeader, 0, 12);
        layoutPanelMain.Controls.Add(widgetLabelMainText, 0, 10);
        layoutPanelMain.Controls.Add(widgetLabelMainSpacing, 0, 9);
        layoutPanelMain.Controls.Add(widgetLabelMainFill, 0, 8);
        layoutPanelMain.Controls.Add(widgetLabelMainColors, 0, 7);
        layoutPanelMain.Controls.Add(widgetLabelMainPattern, 0, 6);
        layoutPanelMain.Controls.Add(widgetLabelMainWidth, 0, 5);
        layoutPanelMain.Controls.Add(widgetLabelMainSeparator, 0, 4);
        layoutPanelMain.Controls.Add(widgetComboEditorType, 1, 0);
        layoutPanelMain.Controls.Add(widgetLabelEditorStyle, 0, 0);
        layoutPanelMain.Controls.Add(widgetToolBar, 1, 1);
        layoutPanelMain.Controls.Add(widgetLabelMainHeader, 0, 3);
        layoutPanelMain.Controls.Add(widgetNumberMainWidth, 1, 5);
        layoutPanelMain.Controls.Add(widgetLabelMainWidthUnit, 2, 5);
        layoutPanelMain.Controls.Add(widgetComboMainPattern, 1, 6);
        layoutPanelMain.Controls.Add(widgetColorMainFore, 1, 7);
        layoutPanelMain.Controls.Add(widgetLabelMainSwap, 2, 7);
        layoutPanelMain.Controls.Add(widgetColorMainBack, 3, 7);
        layoutPanelMain.Controls.Add(widgetComboMainFill, 1, 8);
        layoutPanelMain.Controls.Add(widgetNumberMainSpacing, 1, 9);
        layoutPanelMain.Controls.Add(widgetLabelMainSpacingUnit, 2, 9);
        layoutPanelMain.Controls.Add(widgetColorMainText, 1, 10);
        layoutPanelMain.Controls.Add(widgetNumberNormalWidth, 1, 14);
        layoutPanelMain.Controls.Add(widgetLabelNormalWidthUnit, 2, 14);
        layoutPanelMain.Controls.Add(widgetColorNormalFore, 1, 16);
        layoutPanelMain.Controls.Add(widgetLabelNormalSwap, 2, 16);
        layoutPanelMain.Controls.Add(widgetColorNormalBack, 3, 16);
        layoutPanelMain.Controls.Add(widgetComboNormalFill, 1, 17);
        layoutPanelMain.Controls.Add(widgetNumberNormalSpacing, 1, 18);
        layoutPanelMain.Controls.Add(widgetLabelNormalSpacingUnit, 2, 18);
        layoutPanelMain.Controls.Add(widgetColorNormalText, 1, 19);
        layoutPanelMain.Controls.Add(widgetFontNormal, 1, 20);
        layoutPanelMain.Controls.Add(widgetColorNormalAccent, 1, 21);
        layoutPanelMain.Controls.Add(widgetNumberSelectedWidth, 1, 25);
        layoutPanelMain.Controls.Add(widgetLabelSelectedWidthUnit, 2, 25);
        layoutPanelMain.Controls.Add(widgetComboSelectedPattern, 1, 26);
        layoutPanelMain.Controls.Add(widgetColorSelectedFore, 1, 27);
        layoutPanelMain.Controls.Add(widgetLabelSelectedSwap, 2, 27);
        layoutPanelMain.Controls.Add(widgetColorSelectedBack, 3, 27);
        layoutPanelMain.Controls.Add(widgetComboSelectedFill, 1, 28);
        layoutPanelMain.Controls.Add(widgetColorSelectedText, 1, 30);
        layoutPanelMain.Controls.Add(widgetLabelSelectedSpacing, 0, 29);
        layoutPanelMain.Controls.Add(widgetNumberSelectedSpacing, 1, 29);
        layoutPanelMain.Controls.Add(widgetLabelSelectedSpacingUnit, 2, 29);
        layoutPanelMain.Controls.Add(widgetFontSelected, 1, 31);
        layoutPanelMain.Controls.Add(widgetColorSelectedAccent, 1, 32);
        layoutPanelMain.Controls.Add(widgetComboNormalPattern, 1, 15);
        layoutPanelMain.Dock = DockStyle.Fill;
        layoutPanelMain.Location = new Point(0, 0);
        layoutPanelMain.Name = "layoutPanelMain";
        layoutPanelMain.Padding = new Padding(10);
        layoutPanelMain.RowCount = 34;
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle());
        layoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanelMain.Size = new Size(349, 900);
        layoutPanelMain.TabIndex = 0;
        // 
        // widgetLabelSelectedAccent
        // 
        widgetLabelSelectedAccent.Anchor = AnchorStyles.Left;
        widgetLabelSelectedAccent.AutoSize = true;
        widgetLabelSelectedAccent.Location = new Point(10, 819);
        widgetLabelSelectedAccent.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedAccent.Name = "widgetLabelTimeIntegrity";
        widgetLabelSelectedAccent.Size = new Size(70, 17);
        widgetLabelSelectedAccent.TabIndex = 65;
        widgetLabelSelectedAccent.Text = "FCTB_InfoTime";
        widgetLabelSelectedAccent.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedFont
        // 
        widgetLabelSelectedFont.Anchor = AnchorStyles.Left;
        widgetLabelSelectedFont.AutoSize = true;
        widgetLabelSelectedFont.Location = new Point(10, 792);
        widgetLabelSelectedFont.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedFont.Name = "widgetLabelHashIntegrity";
        widgetLabelSelectedFont.Size = new Size(63, 17);
        widgetLabelSelectedFont.TabIndex = 63;
        widgetLabelSelectedFont.Text = "FCTB_Hash";
        widgetLabelSelectedFont.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedText
        // 
        widgetLabelSelectedText.Anchor = AnchorStyles.Left;
        widgetLabelSelectedText.AutoSize = true;
        widgetLabelSelectedText.Location = new Point(10, 765);
        widgetLabelSelectedText.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedText.Name = "widgetLabelThreeDots";
        widgetLabelSelectedText.Size = new Size(86, 17);
        widgetLabelSelectedText.TabIndex = 61;
        widgetLabelSelectedText.Text = "FCTB_Checksum";
        widgetLabelSelectedText.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedFill
        // 
        widgetLabelSelectedFill.Anchor = AnchorStyles.Left;
        widgetLabelSelectedFill.AutoSize = true;
        widgetLabelSelectedFill.Location = new Point(10, 708);
        widgetLabelSelectedFill.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedFill.Name = "widgetLabelEditor";
        widgetLabelSelectedFill.Size = new Size(84, 17);
        widgetLabelSelectedFill.TabIndex = 56;
        widgetLabelSelectedFill.Text = "FCTB_Scroll";
        widgetLabelSelectedFill.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedColors
        // 
        widgetLabelSelectedColors.Anchor = AnchorStyles.Left;
        widgetLabelSelectedColors.AutoSize = true;
        widgetLabelSelectedColors.Location = new Point(10, 680);
        widgetLabelSelectedColors.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedColors.Name = "widgetLabelInfoFont";
        widgetLabelSelectedColors.Size = new Size(60, 17);
        widgetLabelSelectedColors.TabIndex = 52;
        widgetLabelSelectedColors.Text = "FCTB_Proc";
        widgetLabelSelectedColors.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedPattern
        // 
        widgetLabelSelectedPattern.Anchor = AnchorStyles.Left;
        widgetLabelSelectedPattern.AutoSize = true;
        widgetLabelSelectedPattern.Location = new Point(10, 651);
        widgetLabelSelectedPattern.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedPattern.Name = "widgetLabelThreeDots";
        widgetLabelSelectedPattern.Size = new Size(58, 17);
        widgetLabelSelectedPattern.TabIndex = 50;
        widgetLabelSelectedPattern.Text = "FCTB_File";
        widgetLabelSelectedPattern.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelSelectedWidth
        // 
        widgetLabelSelectedWidth.Anchor = AnchorStyles.Left;
        widgetLabelSelectedWidth.AutoSize = true;
        widgetLabelSelectedWidth.Location = new Point(10, 622);
        widgetLabelSelectedWidth.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedWidth.Name = "widgetLabelInfoFont";
        widgetLabelSelectedWidth.Size = new Size(50, 17);
        widgetLabelSelectedWidth.TabIndex = 47;
        widgetLabelSelectedWidth.Text = "FCTB_Info";
        // 
        // widgetLabelSelectedSeparator
        // 
        widgetLabelSelectedSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetLabelSelectedSeparator.BackColor = SystemColors.ControlDark;
        layoutPanelMain.SetColumnSpan(widgetLabelSelectedSeparator, 4);
        widgetLabelSelectedSeparator.Location = new Point(10, 606);
        widgetLabelSelectedSeparator.Margin = new Padding(0, 3, 0, 10);
        widgetLabelSelectedSeparator.Name = "widgetLabelInfoFont";
        widgetLabelSelectedSeparator.Size = new Size(329, 1);
        widgetLabelSelectedSeparator.TabIndex = 46;
        // 
        // widgetLabelSelectedHeader
        // 
        widgetLabelSelectedHeader.Anchor = AnchorStyles.Left;
        widgetLabelSelectedHeader.AutoSize = true;
        layoutPanelMain.SetColumnSpan(widgetLabelSelectedHeader, 4);
        widgetLabelSelectedHeader.Location = new Point(10, 586);
        widgetLabelSelectedHeader.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedHeader.Name = "widgetLabelThreeDots";
        widgetLabelSelectedHeader.Size = new Size(160, 17);
        widgetLabelSelectedHeader.TabIndex = 45;
        widgetLabelSelectedHeader.Text = "FCTB_AutoActivationTags";
        // 
        // widgetLabelNormalAccent
        // 
        widgetLabelNormalAccent.Anchor = AnchorStyles.Left;
        widgetLabelNormalAccent.AutoSize = true;
        widgetLabelNormalAccent.Location = new Point(10, 544);
        widgetLabelNormalAccent.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalAccent.Name = "widgetLabelInfoFont";
        widgetLabelNormalAccent.Size = new Size(70, 17);
        widgetLabelNormalAccent.TabIndex = 43;
        widgetLabelNormalAccent.Text = "FCTB_InfoTime";
        widgetLabelNormalAccent.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalFont
        // 
        widgetLabelNormalFont.Anchor = AnchorStyles.Left;
        widgetLabelNormalFont.AutoSize = true;
        widgetLabelNormalFont.Location = new Point(10, 517);
        widgetLabelNormalFont.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalFont.Name = "widgetLabelThreeDots";
        widgetLabelNormalFont.Size = new Size(63, 17);
        widgetLabelNormalFont.TabIndex = 41;
        widgetLabelNormalFont.Text = "FCTB_Hash";
        widgetLabelNormalFont.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalText
        // 
        widgetLabelNormalText.Anchor = AnchorStyles.Left;
        widgetLabelNormalText.AutoSize = true;
        widgetLabelNormalText.Location = new Point(10, 490);
        widgetLabelNormalText.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalText.Name = "widgetLabelInfoFont";
        widgetLabelNormalText.Size = new Size(86, 17);
        widgetLabelNormalText.TabIndex = 39;
        widgetLabelNormalText.Text = "FCTB_Checksum";
        widgetLabelNormalText.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalSpacing
        // 
        widgetLabelNormalSpacing.Anchor = AnchorStyles.Left;
        widgetLabelNormalSpacing.AutoSize = true;
        widgetLabelNormalSpacing.Location = new Point(10, 462);
        widgetLabelNormalSpacing.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalSpacing.Name = "widgetLabelThreeDots";
        widgetLabelNormalSpacing.Size = new Size(80, 17);
        widgetLabelNormalSpacing.TabIndex = 36;
        widgetLabelNormalSpacing.Text = "FCTB_Virtual";
        widgetLabelNormalSpacing.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalFill
        // 
        widgetLabelNormalFill.Anchor = AnchorStyles.Left;
        widgetLabelNormalFill.AutoSize = true;
        widgetLabelNormalFill.Location = new Point(10, 433);
        widgetLabelNormalFill.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalFill.Name = "widgetLabelInfoFont";
        widgetLabelNormalFill.Size = new Size(84, 17);
        widgetLabelNormalFill.TabIndex = 34;
        widgetLabelNormalFill.Text = "FCTB_Scroll";
        widgetLabelNormalFill.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalColors
        // 
        widgetLabelNormalColors.Anchor = AnchorStyles.Left;
        widgetLabelNormalColors.AutoSize = true;
        widgetLabelNormalColors.Location = new Point(10, 405);
        widgetLabelNormalColors.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalColors.Name = "widgetLabelThreeDots";
        widgetLabelNormalColors.Size = new Size(60, 17);
        widgetLabelNormalColors.TabIndex = 30;
        widgetLabelNormalColors.Text = "FCTB_Proc";
        widgetLabelNormalColors.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalPattern
        // 
        widgetLabelNormalPattern.Anchor = AnchorStyles.Left;
        widgetLabelNormalPattern.AutoSize = true;
        widgetLabelNormalPattern.Location = new Point(10, 376);
        widgetLabelNormalPattern.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalPattern.Name = "widgetLabelInfoFont";
        widgetLabelNormalPattern.Size = new Size(58, 17);
        widgetLabelNormalPattern.TabIndex = 28;
        widgetLabelNormalPattern.Text = "FCTB_File";
        widgetLabelNormalPattern.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelNormalWidth
        // 
        widgetLabelNormalWidth.Anchor = AnchorStyles.Left;
        widgetLabelNormalWidth.AutoSize = true;
        widgetLabelNormalWidth.Location = new Point(10, 347);
        widgetLabelNormalWidth.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalWidth.Name = "widgetLabelThreeDots";
        widgetLabelNormalWidth.Size = new Size(50, 17);
        widgetLabelNormalWidth.TabIndex = 25;
        widgetLabelNormalWidth.Text = "FCTB_Info";
        // 
        // widgetLabelNormalSeparator
        // 
        widgetLabelNormalSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetLabelNormalSeparator.BackColor = SystemColors.ControlDark;
        layoutPanelMain.SetColumnSpan(widgetLabelNormalSeparator, 4);
        widgetLabelNormalSeparator.Location = new Point(10, 331);
        widgetLabelNormalSeparator.Margin = new Padding(0, 3, 0, 10);
        widgetLabelNormalSeparator.Name = "widgetLabelInfoFont";
        widgetLabelNormalSeparator.Size = new Size(329, 1);
        widgetLabelNormalSeparator.TabIndex = 24;
        // 
        // widgetLabelNormalHeader
        // 
        widgetLabelNormalHeader.Anchor = AnchorStyles.Left;
        widgetLabelNormalHeader.AutoSize = true;
        layoutPanelMain.SetColumnSpan(widgetLabelNormalHeader, 4);
        widgetLabelNormalHeader.Location = new Point(10, 311);
        widgetLabelNormalHeader.Margin = new Padding(0, 0, 23, 0);
        widgetLabelNormalHeader.Name = "widgetLabelInfoFont";
        widgetLabelNormalHeader.Size = new Size(102, 17);
        widgetLabelNormalHeader.TabIndex = 23;
        widgetLabelNormalHeader.Text = "FCTB_AutoEvents";
        // 
        // widgetLabelMainText
        // 
        widgetLabelMainText.Anchor = AnchorStyles.Left;
        widgetLabelMainText.AutoSize = true;
        widgetLabelMainText.Location = new Point(10, 269);
        widgetLabelMainText.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainText.Name = "widgetLabelInfoFont";
        widgetLabelMainText.Size = new Size(86, 17);
        widgetLabelMainText.TabIndex = 21;
        widgetLabelMainText.Text = "FCTB_Checksum";
        widgetLabelMainText.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelMainSpacing
        // 
        widgetLabelMainSpacing.Anchor = AnchorStyles.Left;
        widgetLabelMainSpacing.AutoSize = true;
        widgetLabelMainSpacing.Location = new Point(10, 241);
        widgetLabelMainSpacing.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainSpacing.Name = "widgetLabelInfoFont";
        widgetLabelMainSpacing.Size = new Size(80, 17);
        widgetLabelMainSpacing.TabIndex = 18;
        widgetLabelMainSpacing.Text = "FCTB_Virtual";
        widgetLabelMainSpacing.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelMainFill
        // 
        widgetLabelMainFill.Anchor = AnchorStyles.Left;
        widgetLabelMainFill.AutoSize = true;
        widgetLabelMainFill.Location = new Point(10, 212);
        widgetLabelMainFill.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainFill.Name = "widgetLabelInfoFont";
        widgetLabelMainFill.Size = new Size(84, 17);
        widgetLabelMainFill.TabIndex = 16;
        widgetLabelMainFill.Text = "FCTB_Scroll";
        widgetLabelMainFill.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelMainColors
        // 
        widgetLabelMainColors.Anchor = AnchorStyles.Left;
        widgetLabelMainColors.AutoSize = true;
        widgetLabelMainColors.Location = new Point(10, 184);
        widgetLabelMainColors.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainColors.Name = "widgetLabelInfoFont";
        widgetLabelMainColors.Size = new Size(60, 17);
        widgetLabelMainColors.TabIndex = 12;
        widgetLabelMainColors.Text = "FCTB_Proc";
        widgetLabelMainColors.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelMainPattern
        // 
        widgetLabelMainPattern.Anchor = AnchorStyles.Left;
        widgetLabelMainPattern.AutoSize = true;
        widgetLabelMainPattern.Location = new Point(10, 155);
        widgetLabelMainPattern.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainPattern.Name = "widgetLabelInfoFont";
        widgetLabelMainPattern.Size = new Size(58, 17);
        widgetLabelMainPattern.TabIndex = 10;
        widgetLabelMainPattern.Text = "FCTB_File";
        widgetLabelMainPattern.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetLabelMainWidth
        // 
        widgetLabelMainWidth.Anchor = AnchorStyles.Left;
        widgetLabelMainWidth.AutoSize = true;
        widgetLabelMainWidth.Location = new Point(10, 126);
        widgetLabelMainWidth.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainWidth.Name = "widgetLabelInfoFont";
        widgetLabelMainWidth.Size = new Size(50, 17);
        widgetLabelMainWidth.TabIndex = 7;
        widgetLabelMainWidth.Text = "FCTB_Info";
        // 
        // widgetLabelMainSeparator
        // 
        widgetLabelMainSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetLabelMainSeparator.BackColor = SystemColors.ControlDark;
        layoutPanelMain.SetColumnSpan(widgetLabelMainSeparator, 4);
        widgetLabelMainSeparator.Location = new Point(10, 110);
        widgetLabelMainSeparator.Margin = new Padding(0, 3, 0, 10);
        widgetLabelMainSeparator.Name = "widgetLabelInfoFont";
        widgetLabelMainSeparator.Size = new Size(329, 1);
        widgetLabelMainSeparator.TabIndex = 6;
        // 
        // widgetComboEditorType
        // 
        widgetComboEditorType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboEditorType, 3);
        widgetComboEditorType.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboEditorType.FormattingEnabled = true;
        widgetComboEditorType.Location = new Point(135, 10);
        widgetComboEditorType.Margin = new Padding(3, 0, 0, 3);
        widgetComboEditorType.Name = "widgetComboEditorType";
        widgetComboEditorType.Size = new Size(204, 24);
        widgetComboEditorType.TabIndex = 1;
        // 
        // widgetLabelEditorStyle
        // 
        widgetLabelEditorStyle.Anchor = AnchorStyles.Left;
        widgetLabelEditorStyle.AutoSize = true;
        widgetLabelEditorStyle.Location = new Point(10, 15);
        widgetLabelEditorStyle.Margin = new Padding(0, 0, 23, 0);
        widgetLabelEditorStyle.Name = "widgetLabelEditorStyle";
        widgetLabelEditorStyle.Size = new Size(99, 17);
        widgetLabelEditorStyle.TabIndex = 0;
        widgetLabelEditorStyle.Text = "FCTB_EditorStyle";
        widgetLabelEditorStyle.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetToolBar
        // 
        widgetToolBar.Anchor = AnchorStyles.Left;
        layoutPanelMain.SetColumnSpan(widgetToolBar, 3);
        widgetToolBar.Dock = DockStyle.None;
        widgetToolBar.GripStyle = ToolStripGripStyle.Hidden;
        widgetToolBar.Items.AddRange(new ToolStripItem[] { widgetButtonSave });
        widgetToolBar.LayoutStyle = ToolStripLayoutStyle.Table;
        widgetToolBar.Location = new Point(132, 40);
        widgetToolBar.Margin = new Padding(0, 3, 0, 3);
        widgetToolBar.Name = "widgetToolBar";
        widgetToolBar.Size = new Size(207, 27);
        widgetToolBar.TabIndex = 2;
        // 
        // widgetButtonSave
        // 
        widgetButtonSave.Image = AppResources.GetBitmap61();
        widgetButtonSave.ImageTransparentColor = Color.Magenta;
        widgetButtonSave.Name = "widgetButtonSave";
        widgetButtonSave.Size = new Size(244, 24);
        widgetButtonSave.Text = "FCTB_SSLON";
        // 
        // widgetLabelMainHeader
        // 
        widgetLabelMainHeader.Anchor = AnchorStyles.Left;
        widgetLabelMainHeader.AutoSize = true;
        layoutPanelMain.SetColumnSpan(widgetLabelMainHeader, 4);
        widgetLabelMainHeader.Location = new Point(10, 90);
        widgetLabelMainHeader.Margin = new Padding(0, 0, 23, 0);
        widgetLabelMainHeader.Name = "widgetLabelEOL";
        widgetLabelMainHeader.Size = new Size(110, 17);
        widgetLabelMainHeader.TabIndex = 5;
        widgetLabelMainHeader.Text = "FCTB_EditingMode";
        // 
        // widgetNumberMainWidth
        // 
        widgetNumberMainWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetNumberMainWidth.Location = new Point(135, 124);
        widgetNumberMainWidth.Name = "widgetNumberCaretLineWidth";
        widgetNumberMainWidth.Size = new Size(60, 22);
        widgetNumberMainWidth.TabIndex = 8;
        widgetNumberMainWidth.TextAlign = HorizontalAlignment.Right;
        // 
        // widgetLabelMainWidthUnit
        // 
        widgetLabelMainWidthUnit.Anchor = AnchorStyles.Left;
        widgetLabelMainWidthUnit.AutoSize = true;
        widgetLabelMainWidthUnit.Location = new Point(201, 126);
        widgetLabelMainWidthUnit.Name = "widgetLabelPixels";
        widgetLabelMainWidthUnit.Size = new Size(22, 17);
        widgetLabelMainWidthUnit.TabIndex = 9;
        widgetLabelMainWidthUnit.Text = "FCTB_RelativePixel";
        // 
        // widgetComboMainPattern
        // 
        widgetComboMainPattern.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboMainPattern, 3);
        widgetComboMainPattern.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboMainPattern.FormattingEnabled = true;
        widgetComboMainPattern.Location = new Point(135, 152);
        widgetComboMainPattern.Margin = new Padding(3, 3, 0, 3);
        widgetComboMainPattern.Name = "widgetComboLineEnding";
        widgetComboMainPattern.Size = new Size(204, 24);
        widgetComboMainPattern.TabIndex = 11;
        // 
        // widgetColorMainFore
        // 
        widgetColorMainFore.AllowDrop = true;
        widgetColorMainFore.Anchor = AnchorStyles.Left;
        widgetColorMainFore.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorMainFore.Cursor = Cursors.Hand;
        widgetColorMainFore.Location = new Point(135, 182);
        widgetColorMainFore.Name = "widgetColorCaretLineColour";
        widgetColorMainFore.SetColor(Color.Black);
        widgetColorMainFore.Size = new Size(60, 21);
        widgetColorMainFore.TabIndex = 13;
        widgetColorMainFore.TabStop = false;
        widgetColorMainFore.Text = "ColorStrip";
        // 
        // widgetLabelMainSwap
        // 
        widgetLabelMainSwap.Anchor = AnchorStyles.Left;
        widgetLabelMainSwap.Image = AppResources.GetBitmap72();
        widgetLabelMainSwap.Location = new Point(201, 182);
        widgetLabelMainSwap.Name = "widgetLabelCaretLine";
        widgetLabelMainSwap.Size = new Size(16, 21);
        widgetLabelMainSwap.TabIndex = 14;
        widgetLabelMainSwap.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetColorMainBack
        // 
        widgetColorMainBack.AllowDrop = true;
        widgetColorMainBack.Anchor = AnchorStyles.Left;
        widgetColorMainBack.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorMainBack.Cursor = Cursors.Hand;
        widgetColorMainBack.Location = new Point(229, 182);
        widgetColorMainBack.Name = "widgetColorCaretLineBack";
        widgetColorMainBack.SetColor(Color.Black);
        widgetColorMainBack.Size = new Size(60, 21);
        widgetColorMainBack.TabIndex = 15;
        widgetColorMainBack.TabStop = false;
        widgetColorMainBack.Text = "ColorStrip";
        // 
        // widgetComboMainFill
        // 
        widgetComboMainFill.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboMainFill, 3);
        widgetComboMainFill.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboMainFill.FormattingEnabled = true;
        widgetComboMainFill.Location = new Point(135, 209);
        widgetComboMainFill.Margin = new Padding(3, 3, 0, 3);
        widgetComboMainFill.Name = "widgetComboColorTypes";
        widgetComboMainFill.Size = new Size(204, 24);
        widgetComboMainFill.TabIndex = 17;
        // 
        // widgetNumberMainSpacing
        // 
        widgetNumberMainSpacing.Anchor = AnchorStyles.Left;
        widgetNumberMainSpacing.Location = new Point(135, 239);
        widgetNumberMainSpacing.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        widgetNumberMainSpacing.Name = "widgetNumberLineDecoration";
        widgetNumberMainSpacing.Size = new Size(60, 22);
        widgetNumberMainSpacing.TabIndex = 19;
        widgetNumberMainSpacing.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // widgetLabelMainSpacingUnit
        // 
        widgetLabelMainSpacingUnit.Anchor = AnchorStyles.Left;
        widgetLabelMainSpacingUnit.AutoSize = true;
        widgetLabelMainSpacingUnit.Location = new Point(201, 241);
        widgetLabelMainSpacingUnit.Name = "widgetLabelZeroIndicFore";
        widgetLabelMainSpacingUnit.Size = new Size(22, 17);
        widgetLabelMainSpacingUnit.TabIndex = 20;
        widgetLabelMainSpacingUnit.Text = "FCTB_RelativePixel";
        widgetLabelMainSpacingUnit.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetColorMainText
        // 
        widgetColorMainText.AllowDrop = true;
        widgetColorMainText.Anchor = AnchorStyles.Left;
        widgetColorMainText.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorMainText.Cursor = Cursors.Hand;
        widgetColorMainText.Location = new Point(135, 267);
        widgetColorMainText.Name = "widgetColorIndicFore";
        widgetColorMainText.SetColor(Color.Black);
        widgetColorMainText.Size = new Size(60, 21);
        widgetColorMainText.TabIndex = 22;
        widgetColorMainText.TabStop = false;
        widgetColorMainText.Text = "ColorStrip";
        // 
        // widgetNumberNormalWidth
        // 
        widgetNumberNormalWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetNumberNormalWidth.Location = new Point(135, 345);
        widgetNumberNormalWidth.Name = "widgetNumberCaretLineWidth";
        widgetNumberNormalWidth.Size = new Size(60, 22);
        widgetNumberNormalWidth.TabIndex = 26;
        widgetNumberNormalWidth.TextAlign = HorizontalAlignment.Right;
        // 
        // widgetLabelNormalWidthUnit
        // 
        widgetLabelNormalWidthUnit.Anchor = AnchorStyles.Left;
        widgetLabelNormalWidthUnit.AutoSize = true;
        widgetLabelNormalWidthUnit.Location = new Point(201, 347);
        widgetLabelNormalWidthUnit.Name = "widgetLabelCaretLineWidth";
        widgetLabelNormalWidthUnit.Size = new Size(22, 17);
        widgetLabelNormalWidthUnit.TabIndex = 27;
        widgetLabelNormalWidthUnit.Text = "FCTB_RelativePixel";
        // 
        // widgetColorNormalFore
        // 
        widgetColorNormalFore.AllowDrop = true;
        widgetColorNormalFore.Anchor = AnchorStyles.Left;
        widgetColorNormalFore.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorNormalFore.Cursor = Cursors.Hand;
        widgetColorNormalFore.Location = new Point(135, 403);
        widgetColorNormalFore.Name = "widgetColorIndicColor";
        widgetColorNormalFore.SetColor(Color.Black);
        widgetColorNormalFore.Size = new Size(60, 21);
        widgetColorNormalFore.TabIndex = 31;
        widgetColorNormalFore.TabStop = false;
        widgetColorNormalFore.Text = "ColorStrip";
        // 
        // widgetLabelNormalSwap
        // 
        widgetLabelNormalSwap.Anchor = AnchorStyles.Left;
        widgetLabelNormalSwap.Image = AppResources.GetBitmap72();
        widgetLabelNormalSwap.Location = new Point(201, 403);
        widgetLabelNormalSwap.Name = "widgetLabelIndentGuide";
        widgetLabelNormalSwap.Size = new Size(16, 21);
        widgetLabelNormalSwap.TabIndex = 32;
        widgetLabelNormalSwap.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetColorNormalBack
        // 
        widgetColorNormalBack.AllowDrop = true;
        widgetColorNormalBack.Anchor = AnchorStyles.Left;
        widgetColorNormalBack.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorNormalBack.Cursor = Cursors.Hand;
        widgetColorNormalBack.Location = new Point(229, 403);
        widgetColorNormalBack.Name = "widgetColorIndicFore";
        widgetColorNormalBack.SetColor(Color.Black);
        widgetColorNormalBack.Size = new Size(60, 21);
        widgetColorNormalBack.TabIndex = 33;
        widgetColorNormalBack.TabStop = false;
        widgetColorNormalBack.Text = "ColorStrip";
        // 
        // widgetComboNormalFill
        // 
        widgetComboNormalFill.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboNormalFill, 3);
        widgetComboNormalFill.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboNormalFill.FormattingEnabled = true;
        widgetComboNormalFill.Location = new Point(135, 430);
        widgetComboNormalFill.Margin = new Padding(3, 3, 0, 3);
        widgetComboNormalFill.Name = "widgetComboKeywordsType";
        widgetComboNormalFill.Size = new Size(204, 24);
        widgetComboNormalFill.TabIndex = 35;
        // 
        // widgetNumberNormalSpacing
        // 
        widgetNumberNormalSpacing.Anchor = AnchorStyles.Left;
        widgetNumberNormalSpacing.Location = new Point(135, 460);
        widgetNumberNormalSpacing.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        widgetNumberNormalSpacing.Name = "widgetNumberCaretLineWidth";
        widgetNumberNormalSpacing.Size = new Size(60, 22);
        widgetNumberNormalSpacing.TabIndex = 37;
        widgetNumberNormalSpacing.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // widgetLabelNormalSpacingUnit
        // 
        widgetLabelNormalSpacingUnit.Anchor = AnchorStyles.Left;
        widgetLabelNormalSpacingUnit.AutoSize = true;
        widgetLabelNormalSpacingUnit.Location = new Point(201, 462);
        widgetLabelNormalSpacingUnit.Name = "widgetLabelCaretLineWidth";
        widgetLabelNormalSpacingUnit.Size = new Size(22, 17);
        widgetLabelNormalSpacingUnit.TabIndex = 38;
        widgetLabelNormalSpacingUnit.Text = "FCTB_RelativePixel";
        widgetLabelNormalSpacingUnit.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetColorNormalText
        // 
        widgetColorNormalText.AllowDrop = true;
        widgetColorNormalText.Anchor = AnchorStyles.Left;
        widgetColorNormalText.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorNormalText.Cursor = Cursors.Hand;
        widgetColorNormalText.Location = new Point(135, 488);
        widgetColorNormalText.Name = "widgetColorWordHighlightBack";
        widgetColorNormalText.SetColor(Color.Black);
        widgetColorNormalText.Size = new Size(60, 21);
        widgetColorNormalText.TabIndex = 40;
        widgetColorNormalText.TabStop = false;
        widgetColorNormalText.Text = "ColorStrip";
        // 
        // widgetFontNormal
        // 
        widgetFontNormal.AllowDrop = true;
        widgetFontNormal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetFontNormal.BorderStyle = BorderStyle.Fixed3D;
        layoutPanelMain.SetColumnSpan(widgetFontNormal, 3);
        widgetFontNormal.Font = new Font("Microsoft Sans Serif", 8.25F);
        widgetFontNormal.Location = new Point(135, 515);
        widgetFontNormal.Margin = new Padding(3);
        widgetFontNormal.Name = "widgetColorWordHighlightFore";
        widgetFontNormal.SetSelectedFont(new Font("Microsoft Sans Serif", 8.25F));
        widgetFontNormal.SetShowPreview(false);
        widgetFontNormal.Size = new Size(201, 21);
        widgetFontNormal.TabIndex = 42;
        widgetFontNormal.Text = "FCTB_RectTest";
        widgetFontNormal.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // widgetColorNormalAccent
        // 
        widgetColorNormalAccent.AllowDrop = true;
        widgetColorNormalAccent.Anchor = AnchorStyles.Left;
        widgetColorNormalAccent.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorNormalAccent.Cursor = Cursors.Hand;
        widgetColorNormalAccent.Location = new Point(135, 542);
        widgetColorNormalAccent.Name = "widgetColorSelectionBack";
        widgetColorNormalAccent.SetColor(Color.Black);
        widgetColorNormalAccent.Size = new Size(60, 21);
        widgetColorNormalAccent.TabIndex = 44;
        widgetColorNormalAccent.TabStop = false;
        widgetColorNormalAccent.Text = "ColorStrip";
        // 
        // widgetNumberSelectedWidth
        // 
        widgetNumberSelectedWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetNumberSelectedWidth.Location = new Point(135, 620);
        widgetNumberSelectedWidth.Name = "widgetNumberCaretLineWidth";
        widgetNumberSelectedWidth.Size = new Size(60, 22);
        widgetNumberSelectedWidth.TabIndex = 48;
        widgetNumberSelectedWidth.TextAlign = HorizontalAlignment.Right;
        // 
        // widgetLabelSelectedWidthUnit
        // 
        widgetLabelSelectedWidthUnit.Anchor = AnchorStyles.Left;
        widgetLabelSelectedWidthUnit.AutoSize = true;
        widgetLabelSelectedWidthUnit.Location = new Point(201, 622);
        widgetLabelSelectedWidthUnit.Name = "widgetLabelCaretLineWidth";
        widgetLabelSelectedWidthUnit.Size = new Size(22, 17);
        widgetLabelSelectedWidthUnit.TabIndex = 49;
        widgetLabelSelectedWidthUnit.Text = "FCTB_RelativePixel";
        // 
        // widgetComboSelectedPattern
        // 
        widgetComboSelectedPattern.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboSelectedPattern, 3);
        widgetComboSelectedPattern.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboSelectedPattern.FormattingEnabled = true;
        widgetComboSelectedPattern.Location = new Point(135, 648);
        widgetComboSelectedPattern.Margin = new Padding(3, 3, 0, 3);
        widgetComboSelectedPattern.Name = "widgetComboLongLinesMode";
        widgetComboSelectedPattern.Size = new Size(204, 24);
        widgetComboSelectedPattern.TabIndex = 51;
        // 
        // widgetColorSelectedFore
        // 
        widgetColorSelectedFore.AllowDrop = true;
        widgetColorSelectedFore.Anchor = AnchorStyles.Left;
        widgetColorSelectedFore.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorSelectedFore.Cursor = Cursors.Hand;
        widgetColorSelectedFore.Location = new Point(135, 678);
        widgetColorSelectedFore.Name = "widgetColorMarginFore";
        widgetColorSelectedFore.SetColor(Color.Black);
        widgetColorSelectedFore.Size = new Size(60, 21);
        widgetColorSelectedFore.TabIndex = 53;
        widgetColorSelectedFore.TabStop = false;
        widgetColorSelectedFore.Text = "ColorStrip";
        // 
        // widgetLabelSelectedSwap
        // 
        widgetLabelSelectedSwap.Anchor = AnchorStyles.Left;
        widgetLabelSelectedSwap.Image = AppResources.GetBitmap72();
        widgetLabelSelectedSwap.Location = new Point(201, 678);
        widgetLabelSelectedSwap.Name = "widgetLabelMarginFore";
        widgetLabelSelectedSwap.Size = new Size(16, 21);
        widgetLabelSelectedSwap.TabIndex = 54;
        widgetLabelSelectedSwap.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetColorSelectedBack
        // 
        widgetColorSelectedBack.AllowDrop = true;
        widgetColorSelectedBack.Anchor = AnchorStyles.Left;
        widgetColorSelectedBack.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorSelectedBack.Cursor = Cursors.Hand;
        widgetColorSelectedBack.Location = new Point(229, 678);
        widgetColorSelectedBack.Name = "widgetColorMarginBack";
        widgetColorSelectedBack.SetColor(Color.Black);
        widgetColorSelectedBack.Size = new Size(60, 21);
        widgetColorSelectedBack.TabIndex = 55;
        widgetColorSelectedBack.TabStop = false;
        widgetColorSelectedBack.Text = "ColorStrip";
        // 
        // widgetComboSelectedFill
        // 
        widgetComboSelectedFill.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboSelectedFill, 3);
        widgetComboSelectedFill.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboSelectedFill.FormattingEnabled = true;
        widgetComboSelectedFill.Location = new Point(135, 705);
        widgetComboSelectedFill.Margin = new Padding(3, 3, 0, 3);
        widgetComboSelectedFill.Name = "widgetComboMultipleSelection";
        widgetComboSelectedFill.Size = new Size(204, 24);
        widgetComboSelectedFill.TabIndex = 57;
        // 
        // widgetColorSelectedText
        // 
        widgetColorSelectedText.AllowDrop = true;
        widgetColorSelectedText.Anchor = AnchorStyles.Left;
        widgetColorSelectedText.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorSelectedText.Cursor = Cursors.Hand;
        widgetColorSelectedText.Location = new Point(135, 763);
        widgetColorSelectedText.Name = "widgetColorMatchedBracesFore";
        widgetColorSelectedText.SetColor(Color.Black);
        widgetColorSelectedText.Size = new Size(60, 21);
        widgetColorSelectedText.TabIndex = 62;
        widgetColorSelectedText.TabStop = false;
        widgetColorSelectedText.Text = "ColorStrip";
        // 
        // widgetLabelSelectedSpacing
        // 
        widgetLabelSelectedSpacing.Anchor = AnchorStyles.Left;
        widgetLabelSelectedSpacing.AutoSize = true;
        widgetLabelSelectedSpacing.Location = new Point(10, 737);
        widgetLabelSelectedSpacing.Margin = new Padding(0, 0, 23, 0);
        widgetLabelSelectedSpacing.Name = "widgetLabelSelectionFore";
        widgetLabelSelectedSpacing.Size = new Size(80, 17);
        widgetLabelSelectedSpacing.TabIndex = 58;
        widgetLabelSelectedSpacing.Text = "FCTB_Virtual";
        widgetLabelSelectedSpacing.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetNumberSelectedSpacing
        // 
        widgetNumberSelectedSpacing.Anchor = AnchorStyles.Left;
        widgetNumberSelectedSpacing.Location = new Point(135, 735);
        widgetNumberSelectedSpacing.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        widgetNumberSelectedSpacing.Name = "widgetNumberLinesAccumulatedForPaste";
        widgetNumberSelectedSpacing.Size = new Size(60, 22);
        widgetNumberSelectedSpacing.TabIndex = 59;
        widgetNumberSelectedSpacing.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // widgetLabelSelectedSpacingUnit
        // 
        widgetLabelSelectedSpacingUnit.Anchor = AnchorStyles.Left;
        widgetLabelSelectedSpacingUnit.AutoSize = true;
        widgetLabelSelectedSpacingUnit.Location = new Point(201, 737);
        widgetLabelSelectedSpacingUnit.Name = "widgetLabelAutoHideListOn";
        widgetLabelSelectedSpacingUnit.Size = new Size(22, 17);
        widgetLabelSelectedSpacingUnit.TabIndex = 60;
        widgetLabelSelectedSpacingUnit.Text = "FCTB_RelativePixel";
        widgetLabelSelectedSpacingUnit.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // widgetFontSelected
        // 
        widgetFontSelected.AllowDrop = true;
        widgetFontSelected.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        widgetFontSelected.BorderStyle = BorderStyle.Fixed3D;
        layoutPanelMain.SetColumnSpan(widgetFontSelected, 3);
        widgetFontSelected.Font = new Font("Microsoft Sans Serif", 8.25F);
        widgetFontSelected.Location = new Point(135, 790);
        widgetFontSelected.Margin = new Padding(3);
        widgetFontSelected.Name = "widgetColorSelectionFore";
        widgetFontSelected.SetSelectedFont(new Font("Microsoft Sans Serif", 8.25F));
        widgetFontSelected.SetShowPreview(false);
        widgetFontSelected.Size = new Size(201, 21);
        widgetFontSelected.TabIndex = 64;
        widgetFontSelected.Text = "FCTB_RectTest";
        widgetFontSelected.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // widgetColorSelectedAccent
        // 
        widgetColorSelectedAccent.AllowDrop = true;
        widgetColorSelectedAccent.Anchor = AnchorStyles.Left;
        widgetColorSelectedAccent.SetBorderStyle(Border3DStyle.SunkenOuter);
        widgetColorSelectedAccent.Cursor = Cursors.Hand;
        widgetColorSelectedAccent.Location = new Point(135, 817);
        widgetColorSelectedAccent.Name = "widgetColorMatchedBracesBack";
        widgetColorSelectedAccent.SetColor(Color.Black);
        widgetColorSelectedAccent.Size = new Size(60, 21);
        widgetColorSelectedAccent.TabIndex = 66;
        widgetColorSelectedAccent.TabStop = false;
        widgetColorSelectedAccent.Text = "ColorStrip";
        // 
        // widgetComboNormalPattern
        // 
        widgetComboNormalPattern.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanelMain.SetColumnSpan(widgetComboNormalPattern, 3);
        widgetComboNormalPattern.DropDownStyle = ComboBoxStyle.DropDownList;
        widgetComboNormalPattern.FormattingEnabled = true;
        widgetComboNormalPattern.Location = new Point(135, 373);
        widgetComboNormalPattern.Margin = new Padding(3, 3, 0, 3);
        widgetComboNormalPattern.Name = "widgetComboIndicatorStyle";
        widgetComboNormalPattern.Size = new Size(204, 24);
        widgetComboNormalPattern.TabIndex = 29;
        // 
        // ViewEditor
        // 
        BackColor = SystemColors.Window;
        Controls.Add(layoutPanelMain);
        Name = "ViewEditor";
        Size = new Size(349, 900);
        layoutPanelMain.ResumeLayout(false);
        layoutPanelMain.PerformLayout();
        widgetToolBar.ResumeLayout(false);
        widgetToolBar.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)widgetNumberMainWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberMainSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberNormalWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberNormalSpacing).EndInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberSelectedWidth).EndInit();
        ((System.ComponentModel.ISupportInitialize)widgetNumberSelectedSpacing).EndInit();
        ResumeLayout(false);
    }

    public AppContext3 GetHost()
    {
        // The explicit cast throws InvalidCastException if the inherited host is not an
        // AppContext3, so every caller depends on that host type.
        return (AppContext3)host;
    }

    private void OnLayoutScroll(object sender, ScrollEventArgs e)
    {
        // Only vertical thumb drags are handled; while dragging, the content is moved to the thumb
        // position at once instead of after the drag ends, and the horizontal position is kept.
        if (e.Type == ScrollEventType.ThumbTrack && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
        {
            if (e.NewValue != layoutPanelMain.AutoScrollPosition.Y)
            {
                layoutPanelMain.AutoScrollPosition = new Point(layoutPanelMain.AutoScrollPosition.X, e.NewValue);
            }
        }
    }

    private void OnComboEditorType(object sender, EventArgs e)
    {
        try
        {
            // Index 0 is the primary entry added by LoadPresets, and a suspended panel means the
            // selection was set from code, so neither case loads a file.
            if (isSuspended || widgetComboEditorType.SelectedIndex < 1)
            {
                return;
            }

            if (widgetComboEditorType.SelectedItem == null || !(widgetComboEditorType.SelectedItem is ProfileItem))
            {
                return;
            }

            string filePath = (widgetComboEditorType.SelectedItem as ProfileItem).FilePath;
            LayoutSettings3 settings = new LayoutSettings3();

            // If the file cannot be read, the method returns and the current titles stay as they
            // were.
            if (!settings.LoadSection(filePath))
            {
                return;
            }

            // Only the titles are replaced here; the widgets still show the old values until
            // OnActivated runs again, for example through OnDeactivated.
            GetHost().Workspace.Layout.Titles.CopyFrom(settings);
            // The notification uses arguments 2 and 0, which differ from the 1 and null sent by
            // ApplyValues for single edits.
            Publish(this, 2, 0);
        }
        catch
        {
            // IGNORED
        }
    }

    private void OnButtonSaveClick(object sender, EventArgs e)
    {
        LayoutSettings3 preset = new LayoutSettings3();

        if (saveConfigDialog == null)
        {
            // The filter's extension comes from TypeKey, the same key LoadPresets uses to list
            // files, so saved presets show up in the combo.
            saveConfigDialog = new SaveFileDialog
            {
                Title = "FCTB_ConfDiag",
                Filter = "FCTB_ConfDiagFltr|*" + preset.TypeKey()
            };
        }

        // The preset folder is set as the starting directory only when EnsureDirectory reports
        // success; otherwise the dialog opens wherever it last was.
        if (FileHelper.EnsureDirectory(GetHost().Folders.GetPresetFolder()))
        {
            saveConfigDialog.InitialDirectory = GetHost().Folders.GetPresetFolder();
        }

        if (saveConfigDialog.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        // A failed write shows a translated warning and leaves the preset list unchanged.
        if (!GetHost().Workspace.Layout.Titles.SaveSection(saveConfigDialog.FileName))
        {
            string caption = TranslateText("FCTB_ConfDiag", "FCTB_SaveErrTitle");
            string message = TranslateText("FCTB_SaveErrMsg", "FCTB_SaveErrInfo");

            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        // The list is rebuilt so the new file appears, and it is selected by its name without
        // extension. FindString picks the first item whose text starts with that name.
        LoadPresets(Path.GetFileNameWithoutExtension(saveConfigDialog.FileName));
    }

    private void OnSwapMainColors(object sender, EventArgs e)
    {
        // Both colours are read before either is set, so the second SetColor does not see the
        // value just written; ApplyValues then stores the exchanged pair.
        Color holdFore = widgetColorMainFore.GetColor();
        Color holdBack = widgetColorMainBack.GetColor();
        widgetColorMainBack.SetColor(holdFore);
        widgetColorMainFore.SetColor(holdBack);
        ApplyValues();
    }

    private void OnSwapNormalColors(object sender, EventArgs e)
    {
        Color holdFore = widgetColorNormalFore.GetColor();
        Color holdBack = widgetColorNormalBack.GetColor();
        widgetColorNormalBack.SetColor(holdFore);
        widgetColorNormalFore.SetColor(holdBack);
        ApplyValues();
    }

    private void OnSwapSelectedColors(object sender, EventArgs e)
    {
        Color holdFore = widgetColorSelectedFore.GetColor();
        Color holdBack = widgetColorSelectedBack.GetColor();
        widgetColorSelectedBack.SetColor(holdFore);
        widgetColorSelectedFore.SetColor(holdBack);
        ApplyValues();
    }

    private void OnValueChanged(object sender, EventArgs e)
    {
        ApplyValues();
    }

    public override void LoadState(SelectionManager manager, string name)
    {
        base.LoadState(manager, name);
    }

    public override void ResetState()
    {
    }

    public override void OnDeactivated()
    {
        // After deactivation the preset combo is reset to the primary entry, and the widgets are
        // reloaded from whatever the titles now hold.
        base.OnDeactivated();
        LoadPresets(string.Empty);
        OnActivated();
    }

    public override void OnActivated()
    {
        TitleStyle subTitle = GetHost().Workspace.Layout.Titles.SubTitle;
        TitleStyle mainTitle = GetHost().Workspace.Layout.Titles.MainTitle;
        // Kept true for the whole refill so that the ValueChanged and colour handlers fired by
        // these setters return early in ApplyValues.
        isSuspended = true;
        // NumericUpDown throws ArgumentOutOfRangeException for values outside its range. A stored
        // weight or opacity must therefore fit each box; the spacing boxes reject anything below
        // 1.
        widgetNumberMainWidth.Value = (int)mainTitle.normalStyle.GetWeight();
        widgetComboMainPattern.SelectByNumber(mainTitle.normalStyle.GetStyle(), 1);
        widgetColorMainFore.SetColor(mainTitle.normalStyle.GetForeColor());
        widgetColorMainBack.SetColor(mainTitle.normalStyle.GetBackColor());
        widgetComboMainFill.SelectByNumber(mainTitle.normalStyle.GetAngle(), 1);
        widgetNumberMainSpacing.Value = (int)mainTitle.normalStyle.GetOpacity();
        widgetColorMainText.SetColor(mainTitle.normalStyle.GetHighlightColor());
        widgetNumberNormalWidth.Value = (int)subTitle.normalStyle.GetWeight();
        widgetComboNormalPattern.SelectByNumber(subTitle.normalStyle.GetStyle(), 1);
        widgetColorNormalFore.SetColor(subTitle.normalStyle.GetForeColor());
        widgetColorNormalBack.SetColor(subTitle.normalStyle.GetBackColor());
        widgetComboNormalFill.SelectByNumber(subTitle.normalStyle.GetAngle(), 1);
        widgetNumberNormalSpacing.Value = (int)subTitle.normalStyle.GetOpacity();
        widgetColorNormalText.SetColor(subTitle.normalStyle.GetHighlightColor());
        widgetFontNormal.SetSelectedFont(subTitle.normalStyle.CreateFont());
        // The main title has no font or accent widgets, so only the two sub title styles carry
        // those values.
        widgetColorNormalAccent.SetColor(subTitle.normalStyle.AccentColor);
        widgetNumberSelectedWidth.Value = (int)subTitle.selectedStyle.GetWeight();
        widgetComboSelectedPattern.SelectByNumber(subTitle.selectedStyle.GetStyle(), 1);
        widgetColorSelectedFore.SetColor(subTitle.selectedStyle.GetForeColor());
        widgetColorSelectedBack.SetColor(subTitle.selectedStyle.GetBackColor());
        widgetComboSelectedFill.SelectByNumber(subTitle.selectedStyle.GetAngle(), 1);
        widgetNumberSelectedSpacing.Value = (int)subTitle.selectedStyle.GetOpacity();
        widgetColorSelectedText.SetColor(subTitle.selectedStyle.GetHighlightColor());
        widgetFontSelected.SetSelectedFont(subTitle.selectedStyle.CreateFont());
        widgetColorSelectedAccent.SetColor(subTitle.selectedStyle.AccentColor);
        isSuspended = false;
    }

    public void SelectFirstPreset()
    {
        // The flag keeps OnComboEditorType from acting on this selection; it does nothing when the
        // list is empty.
        if (widgetComboEditorType.Items.Count > 0)
        {
            isSuspended = true;
            widgetComboEditorType.SelectedIndex = 0;
            isSuspended = false;
        }
    }

    private void LoadPresets(string selectTarget)
    {
        widgetComboEditorType.BeginUpdate();
        widgetComboEditorType.Items.Clear();
        // The primary entry always comes first, so a real preset file is never at index 0.
        widgetComboEditorType.Items.Add(ProfileSet.GetPrimary());

        // If listing the folder fails, the combo keeps just the primary entry and no error is
        // shown.
        try
        {
            LayoutSettings3 preset = new LayoutSettings3();
            List<string> lookupItems = FileListing.GetFiles(GetHost().Folders.GetPresetFolder(), preset.TypeKey(), false);
            // Sorting makes the order of files independent of the order the folder listing returns
            // them.
            lookupItems.Sort();

            foreach (string name in lookupItems)
            {
                widgetComboEditorType.Items.Add(new ProfileItem(name));
            }
        }
        catch
        {
            // IGNORED
        }

        // Suspended so that the selection below does not load a preset file.
        isSuspended = true;
        {
            int targetIndex = -1;

            if (!string.IsNullOrEmpty(selectTarget))
            {
                targetIndex = widgetComboEditorType.FindString(selectTarget);
            }

            // A search miss gives -1 and an empty target skips the search, so both fall back to
            // the primary entry at index 0.
            if (targetIndex >= 0 && targetIndex < widgetComboEditorType.Items.Count)
            {
                widgetComboEditorType.SelectedIndex = targetIndex;
            }
            else
            {
                widgetComboEditorType.SelectedIndex = 0;
            }

            isSuspended = false;
            widgetComboEditorType.EndUpdate();
        }
    }

    private void LoadPatterns(TaggedComboBox source)
    {
        source.BeginUpdate();
        // The current selection is read before clearing so the rebuilt list keeps it. The same
        // default of 1 is used when ApplyValues reads these combos.
        int restore = source.GetSelectedNumber(1);
        source.Items.Clear();
        // Each entry carries a numeric tag, and that tag is what SetStyle receives; for example,
        // choosing the third entry stores 10.
        source.AddItem(TranslateText("FCTB_Go", "go"), 0);
        source.AddItem(TranslateText("FCTB_Down", "down"), 1);
        source.AddItem(TranslateText("FCTB_Up", "up"), 10);
        source.AddItem(TranslateText("FCTB_Right", "right"), 11);
        source.AddItem(TranslateText("FCTB_End", "end"), 14);
        source.AddItem(TranslateText("FCTB_Ins", "ins"), 16);
        source.AddItem(TranslateText("FCTB_PageUp", "pageup"), 21);
        source.AddItem(TranslateText("FCTB_PageDown", "pagedown"), 23);
        source.SelectByNumber(restore, 1);
        source.EndUpdate();
    }

    private void LoadFillModes(TaggedComboBox target)
    {
        target.BeginUpdate();
        int restore = target.GetSelectedNumber(0);
        target.Items.Clear();
        // The first fill entry is tagged -1, so SetAngle can receive -1 as well as 0 through 4.
        target.AddItem(TranslateText("FCTB_None", "none"), -1);
        target.AddItem(TranslateText("FCTB_Bottom", "bottom"), 0);
        target.AddItem(TranslateText("FCTB_Underline", "underline"), 1);
        target.AddItem(TranslateText("FCTB_Vertical", "vertical"), 2);
        target.AddItem(TranslateText("FCTB_Missed", "missed"), 3);
        target.AddItem(TranslateText("FCTB_Highlight", "highlight"), 4);
        target.SelectByNumber(restore, 1);
        target.EndUpdate();
    }

    /// <summary>
    /// Writes every widget into the host styles at once, even when only one widget changed, so the
    /// styles always match the whole panel.
    /// </summary>
    private void ApplyValues()
    {
        // Returns while widgets are being filled from code, so values half-loaded by OnActivated
        // are never written back.
        if (isSuspended)
        {
            return;
        }

        TitleStyle subTitle = GetHost().Workspace.Layout.Titles.SubTitle;
        TitleStyle mainTitle = GetHost().Workspace.Layout.Titles.MainTitle;
        // The decimal is cast to int, which drops any fraction; the boxes keep the default of zero
        // decimal places, so whole numbers are expected.
        mainTitle.normalStyle.SetWeight((int)widgetNumberMainWidth.Value);
        mainTitle.normalStyle.SetStyle(widgetComboMainPattern.GetSelectedNumber(1));
        mainTitle.normalStyle.SetForeColor(widgetColorMainFore.GetColor());
        mainTitle.normalStyle.SetBackColor(widgetColorMainBack.GetColor());
        mainTitle.normalStyle.SetAngle(widgetComboMainFill.GetSelectedNumber(0));
        mainTitle.normalStyle.SetOpacity((int)widgetNumberMainSpacing.Value);
        mainTitle.normalStyle.SetHighlightColor(widgetColorMainText.GetColor());
        subTitle.normalStyle.SetWeight((int)widgetNumberNormalWidth.Value);
        subTitle.normalStyle.SetStyle(widgetComboNormalPattern.GetSelectedNumber(1));
        subTitle.normalStyle.SetForeColor(widgetColorNormalFore.GetColor());
        subTitle.normalStyle.SetBackColor(widgetColorNormalBack.GetColor());
        subTitle.normalStyle.SetAngle(widgetComboNormalFill.GetSelectedNumber(0));
        subTitle.normalStyle.SetOpacity((int)widgetNumberNormalSpacing.Value);
        subTitle.normalStyle.SetHighlightColor(widgetColorNormalText.GetColor());
        // The font object comes from the font button itself, and ApplyFont decides how the style
        // stores it.
        subTitle.normalStyle.ApplyFont(widgetFontNormal.GetSelectedFont());
        subTitle.normalStyle.AccentColor = widgetColorNormalAccent.GetColor();
        subTitle.selectedStyle.SetWeight((int)widgetNumberSelectedWidth.Value);
        subTitle.selectedStyle.SetStyle(widgetComboSelectedPattern.GetSelectedNumber(1));
        subTitle.selectedStyle.SetForeColor(widgetColorSelectedFore.GetColor());
        subTitle.selectedStyle.SetBackColor(widgetColorSelectedBack.GetColor());
        subTitle.selectedStyle.SetAngle(widgetComboSelectedFill.GetSelectedNumber(0));
        subTitle.selectedStyle.SetOpacity((int)widgetNumberSelectedSpacing.Value);
        subTitle.selectedStyle.SetHighlightColor(widgetColorSelectedText.GetColor());
        subTitle.selectedStyle.ApplyFont(widgetFontSelected.GetSelectedFont());
        subTitle.selectedStyle.AccentColor = widgetColorSelectedAccent.GetColor();
        // Sent once after all fields are written, with arguments 1 and null, so listeners see a
        // complete update.
        Publish(this, 1, null);
    }
}
