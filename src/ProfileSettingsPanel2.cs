using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ProfileSettingsPanel2 : DelayedComponent
{
	private Label lblTarget;
	private CategoryComboBox cmbTarget;
	private Label lblPreset;
	private ComboBox cmbPreset;
	private ThemedToolStrip toolStrip1;
	private ToolStripButton btnSaveAs;
	private ToolStripButton btnApplyToAll;
	private Label lblNormal;
	private Label sepNormal;
	private Label lblNormalRadius;
	private NumericUpDown nudNormalRadius;
	private Label lblNormalRadiusUnit;
	private Label lblNormalCorner;
	private TaggedComboBox cmbNormalCorner;
	private Label lblNormalColors;
	private ColorButton clrNormalStart;
	private Label lblNormalSwap;
	private ColorButton clrNormalEnd;
	private Label lblNormalGradient;
	private TaggedComboBox cmbNormalGradient;
	private Label lblNormalBorderWidth;
	private NumericUpDown nudNormalBorderWidth;
	private Label lblNormalBorderWidthUnit;
	private Label lblNormalBorderColor;
	private ColorButton clrNormalBorder;
	private Label lblHover;
	private Label sepHover;
	private Label lblHoverRadius;
	private NumericUpDown nudHoverRadius;
	private Label lblHoverRadiusUnit;
	private Label lblHoverCorner;
	private TaggedComboBox cmbHoverCorner;
	private Label lblHoverColors;
	private ColorButton clrHoverStart;
	private Label lblHoverSwap;
	private ColorButton clrHoverEnd;
	private Label lblHoverGradient;
	private TaggedComboBox cmbHoverGradient;
	private Label lblHoverBorderWidth;
	private NumericUpDown nudHoverBorderWidth;
	private Label lblHoverBorderWidthUnit;
	private Label lblHoverBorderColor;
	private ColorButton clrHoverBorder;
	private Label lblHoverFont;
	private FontButton fntHover;
	private Label lblHoverForeColor;
	private ColorButton clrHoverFore;
	private Label sepPressed;
	private Label lblPressed;
	private Label lblPressedRadius;
	private NumericUpDown nudPressedRadius;
	private Label lblPressedRadiusUnit;
	private Label lblPressedBorderColor;
	private Label lblPressedGradient;
	private Label lblPressedColors;
	private Label lblPressedCorner;
	private TaggedComboBox cmbPressedCorner;
	private ColorButton clrPressedStart;
	private Label lblPressedSwap;
	private ColorButton clrPressedEnd;
	private TaggedComboBox cmbPressedGradient;
	private ColorButton clrPressedBorder;
	private Label lblPressedBorderWidth;
	private NumericUpDown nudPressedBorderWidth;
	private Label lblPressedForeColor;
	private Label lblPressedFont;
	private Label lblPressedBorderWidthUnit;
	private FontButton fntPressed;
	private ColorButton clrPressedFore;
	private TableLayoutPanel tableLayoutPanel1;
	private SaveFileDialog saveFileDialog1;

	public ProfileSettingsPanel2(Workspace2 workspace)
		: base(workspace)
	{
		InitializeComponent();

		RefreshContent();

		tableLayoutPanel1.Scroll += OnScroll;
		cmbTarget.SelectedIndexChanged += OnSelectedIndexChanged;
		cmbPreset.SelectedIndexChanged += OnSelectedIndexChangedSetting;

		toolStrip1.GetRenderer().CornerRadius = 1;
		toolStrip1.GetRenderer().DrawBackground = false;
		toolStrip1.GetRenderer().DrawBorder = false;

		btnSaveAs.Click += OnSaveAs;
		btnApplyToAll.Click += OnApplyToAll;
		nudNormalRadius.ValueChanged += OnChanged;
		cmbNormalCorner.SelectedIndexChanged += OnChanged;
		clrNormalStart.ColorAChanged += new EventHandler(OnChanged);
		clrNormalStart.Clicked += new EventHandler(OnChanged);
		clrNormalEnd.ColorAChanged += new EventHandler(OnChanged);
		clrNormalEnd.Clicked += new EventHandler(OnChanged);
		cmbNormalGradient.SelectedIndexChanged += OnChanged;
		nudNormalBorderWidth.ValueChanged += OnChanged;
		clrNormalBorder.ColorAChanged += new EventHandler(OnChanged);
		clrNormalBorder.Clicked += new EventHandler(OnChanged);
		lblNormalSwap.Click += OnSwapNormalColors;
		nudHoverRadius.ValueChanged += OnChanged;
		cmbHoverCorner.SelectedIndexChanged += OnChanged;
		clrHoverStart.ColorAChanged += new EventHandler(OnChanged);
		clrHoverStart.Clicked += new EventHandler(OnChanged);
		clrHoverEnd.ColorAChanged += new EventHandler(OnChanged);
		clrHoverEnd.Clicked += new EventHandler(OnChanged);
		cmbHoverGradient.SelectedIndexChanged += OnChanged;
		nudHoverBorderWidth.ValueChanged += OnChanged;
		clrHoverBorder.ColorAChanged += new EventHandler(OnChanged);
		clrHoverBorder.Clicked += new EventHandler(OnChanged);
		lblHoverSwap.Click += OnSwapHoverColors;
		fntHover.SelectedFontChanged += new EventHandler(OnChanged);
		clrHoverFore.ColorAChanged += new EventHandler(OnChanged);
		clrHoverFore.Clicked += new EventHandler(OnChanged);
		nudPressedRadius.ValueChanged += OnChanged;
		cmbPressedCorner.SelectedIndexChanged += OnChanged;
		clrPressedStart.ColorAChanged += new EventHandler(OnChanged);
		clrPressedStart.Clicked += new EventHandler(OnChanged);
		clrPressedEnd.ColorAChanged += new EventHandler(OnChanged);
		clrPressedEnd.Clicked += new EventHandler(OnChanged);
		cmbPressedGradient.SelectedIndexChanged += OnChanged;
		nudPressedBorderWidth.ValueChanged += OnChanged;
		clrPressedBorder.ColorAChanged += new EventHandler(OnChanged);
		clrPressedBorder.Clicked += new EventHandler(OnChanged);
		lblPressedSwap.Click += OnSwapPressedColors;
		fntPressed.SelectedFontChanged += new EventHandler(OnChanged);
		clrPressedFore.ColorAChanged += new EventHandler(OnChanged);
		clrPressedFore.Clicked += new EventHandler(OnChanged);
	}

	private void InitializeComponent()
	{
		tableLayoutPanel1 = new TableLayoutPanel();
		lblPressedForeColor = new Label();
		lblPressedFont = new Label();
		lblPressedBorderColor = new Label();
		lblPressedGradient = new Label();
		lblPressedColors = new Label();
		lblPressedCorner = new Label();
		lblPressedRadius = new Label();
		sepPressed = new Label();
		lblPressed = new Label();
		lblHoverForeColor = new Label();
		lblHoverFont = new Label();
		lblHoverBorderColor = new Label();
		lblHoverBorderWidth = new Label();
		lblHoverGradient = new Label();
		lblHoverColors = new Label();
		lblHoverCorner = new Label();
		lblHoverRadius = new Label();
		sepHover = new Label();
		lblHover = new Label();
		lblNormalBorderColor = new Label();
		lblNormalBorderWidth = new Label();
		lblNormalGradient = new Label();
		lblNormalColors = new Label();
		lblNormalCorner = new Label();
		lblNormalRadius = new Label();
		sepNormal = new Label();
		cmbPreset = new ComboBox();
		lblPreset = new Label();
		lblTarget = new Label();
		cmbTarget = new CategoryComboBox();
		toolStrip1 = new ThemedToolStrip();
		btnSaveAs = new ToolStripButton();
		btnApplyToAll = new ToolStripButton();
		lblNormal = new Label();
		nudNormalRadius = new NumericUpDown();
		lblNormalRadiusUnit = new Label();
		cmbNormalCorner = new TaggedComboBox();
		clrNormalStart = new ColorButton();
		lblNormalSwap = new Label();
		clrNormalEnd = new ColorButton();
		cmbNormalGradient = new TaggedComboBox();
		nudNormalBorderWidth = new NumericUpDown();
		lblNormalBorderWidthUnit = new Label();
		clrNormalBorder = new ColorButton();
		nudHoverRadius = new NumericUpDown();
		lblHoverRadiusUnit = new Label();
		cmbHoverCorner = new TaggedComboBox();
		clrHoverStart = new ColorButton();
		lblHoverSwap = new Label();
		clrHoverEnd = new ColorButton();
		cmbHoverGradient = new TaggedComboBox();
		nudHoverBorderWidth = new NumericUpDown();
		lblHoverBorderWidthUnit = new Label();
		clrHoverBorder = new ColorButton();
		fntHover = new FontButton();
		clrHoverFore = new ColorButton();
		nudPressedRadius = new NumericUpDown();
		lblPressedRadiusUnit = new Label();
		cmbPressedCorner = new TaggedComboBox();
		clrPressedStart = new ColorButton();
		lblPressedSwap = new Label();
		clrPressedEnd = new ColorButton();
		cmbPressedGradient = new TaggedComboBox();
		clrPressedBorder = new ColorButton();
		lblPressedBorderWidth = new Label();
		nudPressedBorderWidth = new NumericUpDown();
		lblPressedBorderWidthUnit = new Label();
		fntPressed = new FontButton();
		clrPressedFore = new ColorButton();
		tableLayoutPanel1.SuspendLayout();
		toolStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)nudNormalRadius).BeginInit();
		((System.ComponentModel.ISupportInitialize)nudNormalBorderWidth).BeginInit();
		((System.ComponentModel.ISupportInitialize)nudHoverRadius).BeginInit();
		((System.ComponentModel.ISupportInitialize)nudHoverBorderWidth).BeginInit();
		((System.ComponentModel.ISupportInitialize)nudPressedRadius).BeginInit();
		((System.ComponentModel.ISupportInitialize)nudPressedBorderWidth).BeginInit();
		SuspendLayout();
		// 
		// tableLayoutPanel1
		// 
		tableLayoutPanel1.AutoScroll = true;
		tableLayoutPanel1.ColumnCount = 4;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tableLayoutPanel1.Controls.Add(lblPressedForeColor, 0, 33);
		tableLayoutPanel1.Controls.Add(lblPressedFont, 0, 32);
		tableLayoutPanel1.Controls.Add(lblPressedBorderColor, 0, 31);
		tableLayoutPanel1.Controls.Add(lblPressedGradient, 0, 29);
		tableLayoutPanel1.Controls.Add(lblPressedColors, 0, 28);
		tableLayoutPanel1.Controls.Add(lblPressedCorner, 0, 27);
		tableLayoutPanel1.Controls.Add(lblPressedRadius, 0, 26);
		tableLayoutPanel1.Controls.Add(sepPressed, 0, 25);
		tableLayoutPanel1.Controls.Add(lblPressed, 0, 24);
		tableLayoutPanel1.Controls.Add(lblHoverForeColor, 0, 22);
		tableLayoutPanel1.Controls.Add(lblHoverFont, 0, 21);
		tableLayoutPanel1.Controls.Add(lblHoverBorderColor, 0, 20);
		tableLayoutPanel1.Controls.Add(lblHoverBorderWidth, 0, 19);
		tableLayoutPanel1.Controls.Add(lblHoverGradient, 0, 18);
		tableLayoutPanel1.Controls.Add(lblHoverColors, 0, 17);
		tableLayoutPanel1.Controls.Add(lblHoverCorner, 0, 16);
		tableLayoutPanel1.Controls.Add(lblHoverRadius, 0, 15);
		tableLayoutPanel1.Controls.Add(sepHover, 0, 14);
		tableLayoutPanel1.Controls.Add(lblHover, 0, 13);
		tableLayoutPanel1.Controls.Add(lblNormalBorderColor, 0, 11);
		tableLayoutPanel1.Controls.Add(lblNormalBorderWidth, 0, 10);
		tableLayoutPanel1.Controls.Add(lblNormalGradient, 0, 9);
		tableLayoutPanel1.Controls.Add(lblNormalColors, 0, 8);
		tableLayoutPanel1.Controls.Add(lblNormalCorner, 0, 7);
		tableLayoutPanel1.Controls.Add(lblNormalRadius, 0, 6);
		tableLayoutPanel1.Controls.Add(sepNormal, 0, 5);
		tableLayoutPanel1.Controls.Add(cmbPreset, 1, 1);
		tableLayoutPanel1.Controls.Add(lblPreset, 0, 1);
		tableLayoutPanel1.Controls.Add(lblTarget, 0, 0);
		tableLayoutPanel1.Controls.Add(cmbTarget, 1, 0);
		tableLayoutPanel1.Controls.Add(toolStrip1, 1, 2);
		tableLayoutPanel1.Controls.Add(lblNormal, 0, 4);
		tableLayoutPanel1.Controls.Add(nudNormalRadius, 1, 6);
		tableLayoutPanel1.Controls.Add(lblNormalRadiusUnit, 2, 6);
		tableLayoutPanel1.Controls.Add(cmbNormalCorner, 1, 7);
		tableLayoutPanel1.Controls.Add(clrNormalStart, 1, 8);
		tableLayoutPanel1.Controls.Add(lblNormalSwap, 2, 8);
		tableLayoutPanel1.Controls.Add(clrNormalEnd, 3, 8);
		tableLayoutPanel1.Controls.Add(cmbNormalGradient, 1, 9);
		tableLayoutPanel1.Controls.Add(nudNormalBorderWidth, 1, 10);
		tableLayoutPanel1.Controls.Add(lblNormalBorderWidthUnit, 2, 10);
		tableLayoutPanel1.Controls.Add(clrNormalBorder, 1, 11);
		tableLayoutPanel1.Controls.Add(nudHoverRadius, 1, 15);
		tableLayoutPanel1.Controls.Add(lblHoverRadiusUnit, 2, 15);
		tableLayoutPanel1.Controls.Add(cmbHoverCorner, 1, 16);
		tableLayoutPanel1.Controls.Add(clrHoverStart, 1, 17);
		tableLayoutPanel1.Controls.Add(lblHoverSwap, 2, 17);
		tableLayoutPanel1.Controls.Add(clrHoverEnd, 3, 17);
		tableLayoutPanel1.Controls.Add(cmbHoverGradient, 1, 18);
		tableLayoutPanel1.Controls.Add(nudHoverBorderWidth, 1, 19);
		tableLayoutPanel1.Controls.Add(lblHoverBorderWidthUnit, 2, 19);
		tableLayoutPanel1.Controls.Add(clrHoverBorder, 1, 20);
		tableLayoutPanel1.Controls.Add(fntHover, 1, 21);
		tableLayoutPanel1.Controls.Add(clrHoverFore, 1, 22);
		tableLayoutPanel1.Controls.Add(nudPressedRadius, 1, 26);
		tableLayoutPanel1.Controls.Add(lblPressedRadiusUnit, 2, 26);
		tableLayoutPanel1.Controls.Add(cmbPressedCorner, 1, 27);
		tableLayoutPanel1.Controls.Add(clrPressedStart, 1, 28);
		tableLayoutPanel1.Controls.Add(lblPressedSwap, 2, 28);
		tableLayoutPanel1.Controls.Add(clrPressedEnd, 3, 28);
		tableLayoutPanel1.Controls.Add(cmbPressedGradient, 1, 29);
		tableLayoutPanel1.Controls.Add(clrPressedBorder, 1, 31);
		tableLayoutPanel1.Controls.Add(lblPressedBorderWidth, 0, 30);
		tableLayoutPanel1.Controls.Add(nudPressedBorderWidth, 1, 30);
		tableLayoutPanel1.Controls.Add(lblPressedBorderWidthUnit, 2, 30);
		tableLayoutPanel1.Controls.Add(fntPressed, 1, 32);
		tableLayoutPanel1.Controls.Add(clrPressedFore, 1, 33);
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Location = new Point(0, 0);
		tableLayoutPanel1.Name = StringTable.Get(-300771186);
		tableLayoutPanel1.Padding = new Padding(10);
		tableLayoutPanel1.RowCount = 35;
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle());
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tableLayoutPanel1.Size = new Size(349, 900);
		tableLayoutPanel1.TabIndex = 0;
		// 
		// lblPressedForeColor
		// 
		lblPressedForeColor.Anchor = AnchorStyles.Left;
		lblPressedForeColor.AutoSize = true;
		lblPressedForeColor.Location = new Point(10, 879);
		lblPressedForeColor.Margin = new Padding(0, 0, 23, 0);
		lblPressedForeColor.Name = StringTable.Get(-300749761);
		lblPressedForeColor.Size = new Size(70, 17);
		lblPressedForeColor.TabIndex = 65;
		lblPressedForeColor.Text = StringTable.Get(-300749729);
		lblPressedForeColor.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedFont
		// 
		lblPressedFont.Anchor = AnchorStyles.Left;
		lblPressedFont.AutoSize = true;
		lblPressedFont.Location = new Point(10, 852);
		lblPressedFont.Margin = new Padding(0, 0, 23, 0);
		lblPressedFont.Name = StringTable.Get(-300749714);
		lblPressedFont.Size = new Size(63, 17);
		lblPressedFont.TabIndex = 63;
		lblPressedFont.Text = StringTable.Get(-300749681);
		lblPressedFont.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedBorderColor
		// 
		lblPressedBorderColor.Anchor = AnchorStyles.Left;
		lblPressedBorderColor.AutoSize = true;
		lblPressedBorderColor.Location = new Point(10, 825);
		lblPressedBorderColor.Margin = new Padding(0, 0, 23, 0);
		lblPressedBorderColor.Name = StringTable.Get(-300749665);
		lblPressedBorderColor.Size = new Size(86, 17);
		lblPressedBorderColor.TabIndex = 61;
		lblPressedBorderColor.Text = StringTable.Get(-300750032);
		lblPressedBorderColor.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedGradient
		// 
		lblPressedGradient.Anchor = AnchorStyles.Left;
		lblPressedGradient.AutoSize = true;
		lblPressedGradient.Location = new Point(10, 768);
		lblPressedGradient.Margin = new Padding(0, 0, 23, 0);
		lblPressedGradient.Name = StringTable.Get(-300749636);
		lblPressedGradient.Size = new Size(84, 17);
		lblPressedGradient.TabIndex = 56;
		lblPressedGradient.Text = StringTable.Get(-300749994);
		lblPressedGradient.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedColors
		// 
		lblPressedColors.Anchor = AnchorStyles.Left;
		lblPressedColors.AutoSize = true;
		lblPressedColors.Location = new Point(10, 739);
		lblPressedColors.Margin = new Padding(0, 0, 23, 0);
		lblPressedColors.Name = StringTable.Get(-300749606);
		lblPressedColors.Size = new Size(60, 17);
		lblPressedColors.TabIndex = 52;
		lblPressedColors.Text = StringTable.Get(-300749571);
		lblPressedColors.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedCorner
		// 
		lblPressedCorner.Anchor = AnchorStyles.Left;
		lblPressedCorner.AutoSize = true;
		lblPressedCorner.Location = new Point(10, 710);
		lblPressedCorner.Margin = new Padding(0, 0, 23, 0);
		lblPressedCorner.Name = StringTable.Get(-300749044);
		lblPressedCorner.Size = new Size(58, 17);
		lblPressedCorner.TabIndex = 50;
		lblPressedCorner.Text = StringTable.Get(-300749012);
		lblPressedCorner.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblPressedRadius
		// 
		lblPressedRadius.Anchor = AnchorStyles.Left;
		lblPressedRadius.AutoSize = true;
		lblPressedRadius.Location = new Point(10, 680);
		lblPressedRadius.Margin = new Padding(0, 0, 23, 0);
		lblPressedRadius.Name = StringTable.Get(-300748993);
		lblPressedRadius.Size = new Size(50, 17);
		lblPressedRadius.TabIndex = 47;
		lblPressedRadius.Text = StringTable.Get(-300748965);
		// 
		// sepPressed
		// 
		sepPressed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		sepPressed.BackColor = SystemColors.ControlDark;
		tableLayoutPanel1.SetColumnSpan(sepPressed, 4);
		sepPressed.Location = new Point(10, 664);
		sepPressed.Margin = new Padding(0, 3, 0, 10);
		sepPressed.Name = StringTable.Get(-300748969);
		sepPressed.Size = new Size(308, 1);
		sepPressed.TabIndex = 46;
		// 
		// lblPressed
		// 
		lblPressed.Anchor = AnchorStyles.Left;
		lblPressed.AutoSize = true;
		tableLayoutPanel1.SetColumnSpan(lblPressed, 4);
		lblPressed.Location = new Point(10, 644);
		lblPressed.Margin = new Padding(0, 0, 23, 0);
		lblPressed.Name = StringTable.Get(-300748953);
		lblPressed.Size = new Size(160, 17);
		lblPressed.TabIndex = 45;
		lblPressed.Text = StringTable.Get(-300748926);
		// 
		// lblHoverForeColor
		// 
		lblHoverForeColor.Anchor = AnchorStyles.Left;
		lblHoverForeColor.AutoSize = true;
		lblHoverForeColor.Location = new Point(10, 602);
		lblHoverForeColor.Margin = new Padding(0, 0, 23, 0);
		lblHoverForeColor.Name = StringTable.Get(-300748893);
		lblHoverForeColor.Size = new Size(70, 17);
		lblHoverForeColor.TabIndex = 43;
		lblHoverForeColor.Text = StringTable.Get(-300749729);
		lblHoverForeColor.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverFont
		// 
		lblHoverFont.Anchor = AnchorStyles.Left;
		lblHoverFont.AutoSize = true;
		lblHoverFont.Location = new Point(10, 575);
		lblHoverFont.Margin = new Padding(0, 0, 23, 0);
		lblHoverFont.Name = StringTable.Get(-300748864);
		lblHoverFont.Size = new Size(63, 17);
		lblHoverFont.TabIndex = 41;
		lblHoverFont.Text = StringTable.Get(-300749681);
		lblHoverFont.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverBorderColor
		// 
		lblHoverBorderColor.Anchor = AnchorStyles.Left;
		lblHoverBorderColor.AutoSize = true;
		lblHoverBorderColor.Location = new Point(10, 548);
		lblHoverBorderColor.Margin = new Padding(0, 0, 23, 0);
		lblHoverBorderColor.Name = StringTable.Get(-300748818);
		lblHoverBorderColor.Size = new Size(86, 17);
		lblHoverBorderColor.TabIndex = 39;
		lblHoverBorderColor.Text = StringTable.Get(-300750032);
		lblHoverBorderColor.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverBorderWidth
		// 
		lblHoverBorderWidth.Anchor = AnchorStyles.Left;
		lblHoverBorderWidth.AutoSize = true;
		lblHoverBorderWidth.Location = new Point(10, 520);
		lblHoverBorderWidth.Margin = new Padding(0, 0, 23, 0);
		lblHoverBorderWidth.Name = StringTable.Get(-300749300);
		lblHoverBorderWidth.Size = new Size(80, 17);
		lblHoverBorderWidth.TabIndex = 36;
		lblHoverBorderWidth.Text = StringTable.Get(-300750600);
		lblHoverBorderWidth.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverGradient
		// 
		lblHoverGradient.Anchor = AnchorStyles.Left;
		lblHoverGradient.AutoSize = true;
		lblHoverGradient.Location = new Point(10, 491);
		lblHoverGradient.Margin = new Padding(0, 0, 23, 0);
		lblHoverGradient.Name = StringTable.Get(-300749269);
		lblHoverGradient.Size = new Size(84, 17);
		lblHoverGradient.TabIndex = 34;
		lblHoverGradient.Text = StringTable.Get(-300749994);
		lblHoverGradient.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverColors
		// 
		lblHoverColors.Anchor = AnchorStyles.Left;
		lblHoverColors.AutoSize = true;
		lblHoverColors.Location = new Point(10, 462);
		lblHoverColors.Margin = new Padding(0, 0, 23, 0);
		lblHoverColors.Name = StringTable.Get(-300749258);
		lblHoverColors.Size = new Size(60, 17);
		lblHoverColors.TabIndex = 30;
		lblHoverColors.Text = StringTable.Get(-300749571);
		lblHoverColors.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverCorner
		// 
		lblHoverCorner.Anchor = AnchorStyles.Left;
		lblHoverCorner.AutoSize = true;
		lblHoverCorner.Location = new Point(10, 433);
		lblHoverCorner.Margin = new Padding(0, 0, 23, 0);
		lblHoverCorner.Name = StringTable.Get(-300749226);
		lblHoverCorner.Size = new Size(58, 17);
		lblHoverCorner.TabIndex = 28;
		lblHoverCorner.Text = StringTable.Get(-300749012);
		lblHoverCorner.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblHoverRadius
		// 
		lblHoverRadius.Anchor = AnchorStyles.Left;
		lblHoverRadius.AutoSize = true;
		lblHoverRadius.Location = new Point(10, 403);
		lblHoverRadius.Margin = new Padding(0, 0, 23, 0);
		lblHoverRadius.Name = StringTable.Get(-300749193);
		lblHoverRadius.Size = new Size(50, 17);
		lblHoverRadius.TabIndex = 25;
		lblHoverRadius.Text = StringTable.Get(-300748965);
		// 
		// sepHover
		// 
		sepHover.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		sepHover.BackColor = SystemColors.ControlDark;
		tableLayoutPanel1.SetColumnSpan(sepHover, 4);
		sepHover.Location = new Point(10, 387);
		sepHover.Margin = new Padding(0, 3, 0, 10);
		sepHover.Name = StringTable.Get(-300776247);
		sepHover.Size = new Size(308, 1);
		sepHover.TabIndex = 24;
		// 
		// lblHover
		// 
		lblHover.Anchor = AnchorStyles.Left;
		lblHover.AutoSize = true;
		tableLayoutPanel1.SetColumnSpan(lblHover, 4);
		lblHover.Location = new Point(10, 367);
		lblHover.Margin = new Padding(0, 0, 23, 0);
		lblHover.Name = StringTable.Get(-300749168);
		lblHover.Size = new Size(102, 17);
		lblHover.TabIndex = 23;
		lblHover.Text = StringTable.Get(-300776209);
		// 
		// lblNormalBorderColor
		// 
		lblNormalBorderColor.Anchor = AnchorStyles.Left;
		lblNormalBorderColor.AutoSize = true;
		lblNormalBorderColor.Location = new Point(10, 325);
		lblNormalBorderColor.Margin = new Padding(0, 0, 23, 0);
		lblNormalBorderColor.Name = StringTable.Get(-300749124);
		lblNormalBorderColor.Size = new Size(86, 17);
		lblNormalBorderColor.TabIndex = 21;
		lblNormalBorderColor.Text = StringTable.Get(-300750032);
		lblNormalBorderColor.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblNormalBorderWidth
		// 
		lblNormalBorderWidth.Anchor = AnchorStyles.Left;
		lblNormalBorderWidth.AutoSize = true;
		lblNormalBorderWidth.Location = new Point(10, 297);
		lblNormalBorderWidth.Margin = new Padding(0, 0, 23, 0);
		lblNormalBorderWidth.Name = StringTable.Get(-300749114);
		lblNormalBorderWidth.Size = new Size(80, 17);
		lblNormalBorderWidth.TabIndex = 18;
		lblNormalBorderWidth.Text = StringTable.Get(-300750600);
		lblNormalBorderWidth.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblNormalGradient
		// 
		lblNormalGradient.Anchor = AnchorStyles.Left;
		lblNormalGradient.AutoSize = true;
		lblNormalGradient.Location = new Point(10, 268);
		lblNormalGradient.Margin = new Padding(0, 0, 23, 0);
		lblNormalGradient.Name = StringTable.Get(-300749087);
		lblNormalGradient.Size = new Size(84, 17);
		lblNormalGradient.TabIndex = 16;
		lblNormalGradient.Text = StringTable.Get(-300749994);
		lblNormalGradient.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblNormalColors
		// 
		lblNormalColors.Anchor = AnchorStyles.Left;
		lblNormalColors.AutoSize = true;
		lblNormalColors.Location = new Point(10, 239);
		lblNormalColors.Margin = new Padding(0, 0, 23, 0);
		lblNormalColors.Name = StringTable.Get(-300748536);
		lblNormalColors.Size = new Size(60, 17);
		lblNormalColors.TabIndex = 12;
		lblNormalColors.Text = StringTable.Get(-300749571);
		lblNormalColors.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblNormalCorner
		// 
		lblNormalCorner.Anchor = AnchorStyles.Left;
		lblNormalCorner.AutoSize = true;
		lblNormalCorner.Location = new Point(10, 210);
		lblNormalCorner.Margin = new Padding(0, 0, 23, 0);
		lblNormalCorner.Name = StringTable.Get(-300748524);
		lblNormalCorner.Size = new Size(58, 17);
		lblNormalCorner.TabIndex = 10;
		lblNormalCorner.Text = StringTable.Get(-300749012);
		lblNormalCorner.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblNormalRadius
		// 
		lblNormalRadius.Anchor = AnchorStyles.Left;
		lblNormalRadius.AutoSize = true;
		lblNormalRadius.Location = new Point(10, 180);
		lblNormalRadius.Margin = new Padding(0, 0, 23, 0);
		lblNormalRadius.Name = StringTable.Get(-300748495);
		lblNormalRadius.Size = new Size(50, 17);
		lblNormalRadius.TabIndex = 7;
		lblNormalRadius.Text = StringTable.Get(-300748965);
		// 
		// sepNormal
		// 
		sepNormal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		sepNormal.BackColor = SystemColors.ControlDark;
		tableLayoutPanel1.SetColumnSpan(sepNormal, 4);
		sepNormal.Location = new Point(10, 164);
		sepNormal.Margin = new Padding(0, 3, 0, 10);
		sepNormal.Name = StringTable.Get(-300775526);
		sepNormal.Size = new Size(308, 1);
		sepNormal.TabIndex = 6;
		// 
		// cmbPreset
		// 
		cmbPreset.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbPreset, 3);
		cmbPreset.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbPreset.FormattingEnabled = true;
		cmbPreset.Location = new Point(135, 36);
		cmbPreset.Margin = new Padding(3, 3, 0, 3);
		cmbPreset.Name = StringTable.Get(-300775875);
		cmbPreset.Size = new Size(183, 24);
		cmbPreset.TabIndex = 3;
		// 
		// lblPreset
		// 
		lblPreset.Anchor = AnchorStyles.Left;
		lblPreset.AutoSize = true;
		lblPreset.Location = new Point(10, 40);
		lblPreset.Margin = new Padding(0, 0, 23, 0);
		lblPreset.Name = StringTable.Get(-300775921);
		lblPreset.Size = new Size(99, 17);
		lblPreset.TabIndex = 2;
		lblPreset.Text = StringTable.Get(-300775914);
		lblPreset.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// lblTarget
		// 
		lblTarget.Anchor = AnchorStyles.Left;
		lblTarget.AutoSize = true;
		lblTarget.Location = new Point(10, 13);
		lblTarget.Margin = new Padding(0, 0, 23, 0);
		lblTarget.Name = StringTable.Get(-300807686);
		lblTarget.Size = new Size(94, 17);
		lblTarget.TabIndex = 0;
		lblTarget.Text = StringTable.Get(-300775448);
		lblTarget.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// cmbTarget
		// 
		cmbTarget.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbTarget, 3);
		cmbTarget.DrawMode = DrawMode.OwnerDrawFixed;
		cmbTarget.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbTarget.FormattingEnabled = true;
		cmbTarget.Location = new Point(135, 10);
		cmbTarget.Margin = new Padding(3, 0, 0, 0);
		cmbTarget.Name = StringTable.Get(-300775428);
		cmbTarget.Size = new Size(183, 23);
		cmbTarget.TabIndex = 1;
		// 
		// toolStrip1
		// 
		toolStrip1.Anchor = AnchorStyles.Left;
		tableLayoutPanel1.SetColumnSpan(toolStrip1, 3);
		toolStrip1.Dock = DockStyle.None;
		toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
		toolStrip1.Items.AddRange(new ToolStripItem[] { btnSaveAs, btnApplyToAll });
		toolStrip1.LayoutStyle = ToolStripLayoutStyle.Table;
		toolStrip1.Location = new Point(132, 67);
		toolStrip1.Margin = new Padding(0, 3, 0, 3);
		toolStrip1.Name = StringTable.Get(-300775858);
		toolStrip1.Size = new Size(186, 54);
		toolStrip1.TabIndex = 4;
		// 
		// btnSaveAs
		// 
		btnSaveAs.Image = AppResources.GetBitmap61();
		btnSaveAs.ImageTransparentColor = Color.Magenta;
		btnSaveAs.Name = StringTable.Get(-300776603);
		btnSaveAs.Size = new Size(244, 24);
		btnSaveAs.Text = StringTable.Get(-300748474);
		// 
		// btnApplyToAll
		// 
		btnApplyToAll.Image = AppResources.GetBitmap73();
		btnApplyToAll.ImageTransparentColor = Color.Magenta;
		btnApplyToAll.Name = StringTable.Get(-300775818);
		btnApplyToAll.Size = new Size(294, 24);
		btnApplyToAll.Text = StringTable.Get(-300808190);
		// 
		// lblNormal
		// 
		lblNormal.Anchor = AnchorStyles.Left;
		lblNormal.AutoSize = true;
		tableLayoutPanel1.SetColumnSpan(lblNormal, 4);
		lblNormal.Location = new Point(10, 144);
		lblNormal.Margin = new Padding(0, 0, 23, 0);
		lblNormal.Name = StringTable.Get(-300775510);
		lblNormal.Size = new Size(97, 17);
		lblNormal.TabIndex = 5;
		lblNormal.Text = StringTable.Get(-300775502);
		// 
		// nudNormalRadius
		// 
		nudNormalRadius.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		nudNormalRadius.Location = new Point(135, 178);
		nudNormalRadius.Name = StringTable.Get(-300748409);
		nudNormalRadius.Size = new Size(60, 22);
		nudNormalRadius.TabIndex = 8;
		nudNormalRadius.TextAlign = HorizontalAlignment.Right;
		// 
		// lblNormalRadiusUnit
		// 
		lblNormalRadiusUnit.Anchor = AnchorStyles.Left;
		lblNormalRadiusUnit.AutoSize = true;
		lblNormalRadiusUnit.Location = new Point(201, 180);
		lblNormalRadiusUnit.Name = StringTable.Get(-300748370);
		lblNormalRadiusUnit.Size = new Size(22, 17);
		lblNormalRadiusUnit.TabIndex = 9;
		lblNormalRadiusUnit.Text = StringTable.Get(-300775692);
		// 
		// cmbNormalCorner
		// 
		cmbNormalCorner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbNormalCorner, 3);
		cmbNormalCorner.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbNormalCorner.FormattingEnabled = true;
		cmbNormalCorner.Location = new Point(135, 206);
		cmbNormalCorner.Margin = new Padding(3, 3, 0, 3);
		cmbNormalCorner.Name = StringTable.Get(-300748342);
		cmbNormalCorner.Size = new Size(183, 24);
		cmbNormalCorner.TabIndex = 11;
		// 
		// clrNormalStart
		// 
		clrNormalStart.AllowDrop = true;
		clrNormalStart.Anchor = AnchorStyles.Left;
		clrNormalStart.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrNormalStart.Cursor = Cursors.Hand;
		clrNormalStart.Location = new Point(135, 237);
		clrNormalStart.Name = StringTable.Get(-300748329);
		clrNormalStart.ColorA = Color.Black;
		clrNormalStart.Size = new Size(60, 21);
		clrNormalStart.TabIndex = 13;
		clrNormalStart.TabStop = false;
		clrNormalStart.Text = StringTable.Get(-300757156);
		// 
		// lblNormalSwap
		// 
		lblNormalSwap.Anchor = AnchorStyles.Left;
		lblNormalSwap.Image = AppResources.GetBitmap72();
		lblNormalSwap.Location = new Point(201, 237);
		lblNormalSwap.Name = StringTable.Get(-300748289);
		lblNormalSwap.Size = new Size(16, 21);
		lblNormalSwap.TabIndex = 14;
		lblNormalSwap.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// clrNormalEnd
		// 
		clrNormalEnd.AllowDrop = true;
		clrNormalEnd.Anchor = AnchorStyles.Left;
		clrNormalEnd.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrNormalEnd.Cursor = Cursors.Hand;
		clrNormalEnd.Location = new Point(229, 237);
		clrNormalEnd.Name = StringTable.Get(-300748769);
		clrNormalEnd.ColorA = Color.Black;
		clrNormalEnd.Size = new Size(60, 21);
		clrNormalEnd.TabIndex = 15;
		clrNormalEnd.TabStop = false;
		clrNormalEnd.Text = StringTable.Get(-300757156);
		// 
		// cmbNormalGradient
		// 
		cmbNormalGradient.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbNormalGradient, 3);
		cmbNormalGradient.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbNormalGradient.FormattingEnabled = true;
		cmbNormalGradient.Location = new Point(135, 264);
		cmbNormalGradient.Margin = new Padding(3, 3, 0, 3);
		cmbNormalGradient.Name = StringTable.Get(-300748761);
		cmbNormalGradient.Size = new Size(183, 24);
		cmbNormalGradient.TabIndex = 17;
		// 
		// nudNormalBorderWidth
		// 
		nudNormalBorderWidth.Anchor = AnchorStyles.Left;
		nudNormalBorderWidth.Location = new Point(135, 295);
		nudNormalBorderWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		nudNormalBorderWidth.Name = StringTable.Get(-300748722);
		nudNormalBorderWidth.Size = new Size(60, 22);
		nudNormalBorderWidth.TabIndex = 19;
		nudNormalBorderWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
		// 
		// lblNormalBorderWidthUnit
		// 
		lblNormalBorderWidthUnit.Anchor = AnchorStyles.Left;
		lblNormalBorderWidthUnit.AutoSize = true;
		lblNormalBorderWidthUnit.Location = new Point(201, 297);
		lblNormalBorderWidthUnit.Name = StringTable.Get(-300748693);
		lblNormalBorderWidthUnit.Size = new Size(22, 17);
		lblNormalBorderWidthUnit.TabIndex = 20;
		lblNormalBorderWidthUnit.Text = StringTable.Get(-300775692);
		lblNormalBorderWidthUnit.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// clrNormalBorder
		// 
		clrNormalBorder.AllowDrop = true;
		clrNormalBorder.Anchor = AnchorStyles.Left;
		clrNormalBorder.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrNormalBorder.Cursor = Cursors.Hand;
		clrNormalBorder.Location = new Point(135, 323);
		clrNormalBorder.Name = StringTable.Get(-300748663);
		clrNormalBorder.ColorA = Color.Black;
		clrNormalBorder.Size = new Size(60, 21);
		clrNormalBorder.TabIndex = 22;
		clrNormalBorder.TabStop = false;
		clrNormalBorder.Text = StringTable.Get(-300757156);
		// 
		// nudHoverRadius
		// 
		nudHoverRadius.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		nudHoverRadius.Location = new Point(135, 401);
		nudHoverRadius.Name = StringTable.Get(-300748641);
		nudHoverRadius.Size = new Size(60, 22);
		nudHoverRadius.TabIndex = 26;
		nudHoverRadius.TextAlign = HorizontalAlignment.Right;
		// 
		// lblHoverRadiusUnit
		// 
		lblHoverRadiusUnit.Anchor = AnchorStyles.Left;
		lblHoverRadiusUnit.AutoSize = true;
		lblHoverRadiusUnit.Location = new Point(201, 403);
		lblHoverRadiusUnit.Name = StringTable.Get(-300748614);
		lblHoverRadiusUnit.Size = new Size(22, 17);
		lblHoverRadiusUnit.TabIndex = 27;
		lblHoverRadiusUnit.Text = StringTable.Get(-300775692);
		// 
		// cmbHoverCorner
		// 
		cmbHoverCorner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbHoverCorner, 3);
		cmbHoverCorner.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbHoverCorner.FormattingEnabled = true;
		cmbHoverCorner.Location = new Point(135, 429);
		cmbHoverCorner.Margin = new Padding(3, 3, 0, 3);
		cmbHoverCorner.Name = StringTable.Get(-300747418);
		cmbHoverCorner.Size = new Size(183, 24);
		cmbHoverCorner.TabIndex = 29;
		// 
		// clrHoverStart
		// 
		clrHoverStart.AllowDrop = true;
		clrHoverStart.Anchor = AnchorStyles.Left;
		clrHoverStart.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrHoverStart.Cursor = Cursors.Hand;
		clrHoverStart.Location = new Point(135, 460);
		clrHoverStart.Name = StringTable.Get(-300748582);
		clrHoverStart.ColorA = Color.Black;
		clrHoverStart.Size = new Size(60, 21);
		clrHoverStart.TabIndex = 31;
		clrHoverStart.TabStop = false;
		clrHoverStart.Text = StringTable.Get(-300757156);
		// 
		// lblHoverSwap
		// 
		lblHoverSwap.Anchor = AnchorStyles.Left;
		lblHoverSwap.Image = AppResources.GetBitmap72();
		lblHoverSwap.Location = new Point(201, 460);
		lblHoverSwap.Name = StringTable.Get(-300748570);
		lblHoverSwap.Size = new Size(16, 21);
		lblHoverSwap.TabIndex = 32;
		lblHoverSwap.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// clrHoverEnd
		// 
		clrHoverEnd.AllowDrop = true;
		clrHoverEnd.Anchor = AnchorStyles.Left;
		clrHoverEnd.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrHoverEnd.Cursor = Cursors.Hand;
		clrHoverEnd.Location = new Point(229, 460);
		clrHoverEnd.Name = StringTable.Get(-300748006);
		clrHoverEnd.ColorA = Color.Black;
		clrHoverEnd.Size = new Size(60, 21);
		clrHoverEnd.TabIndex = 33;
		clrHoverEnd.TabStop = false;
		clrHoverEnd.Text = StringTable.Get(-300757156);
		// 
		// cmbHoverGradient
		// 
		cmbHoverGradient.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbHoverGradient, 3);
		cmbHoverGradient.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbHoverGradient.FormattingEnabled = true;
		cmbHoverGradient.Location = new Point(135, 487);
		cmbHoverGradient.Margin = new Padding(3, 3, 0, 3);
		cmbHoverGradient.Name = StringTable.Get(-300747994);
		cmbHoverGradient.Size = new Size(183, 24);
		cmbHoverGradient.TabIndex = 35;
		// 
		// nudHoverBorderWidth
		// 
		nudHoverBorderWidth.Anchor = AnchorStyles.Left;
		nudHoverBorderWidth.Location = new Point(135, 518);
		nudHoverBorderWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		nudHoverBorderWidth.Name = StringTable.Get(-300747963);
		nudHoverBorderWidth.Size = new Size(60, 22);
		nudHoverBorderWidth.TabIndex = 37;
		nudHoverBorderWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
		// 
		// lblHoverBorderWidthUnit
		// 
		lblHoverBorderWidthUnit.Anchor = AnchorStyles.Left;
		lblHoverBorderWidthUnit.AutoSize = true;
		lblHoverBorderWidthUnit.Location = new Point(201, 520);
		lblHoverBorderWidthUnit.Name = StringTable.Get(-300747934);
		lblHoverBorderWidthUnit.Size = new Size(22, 17);
		lblHoverBorderWidthUnit.TabIndex = 38;
		lblHoverBorderWidthUnit.Text = StringTable.Get(-300775692);
		lblHoverBorderWidthUnit.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// clrHoverBorder
		// 
		clrHoverBorder.AllowDrop = true;
		clrHoverBorder.Anchor = AnchorStyles.Left;
		clrHoverBorder.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrHoverBorder.Cursor = Cursors.Hand;
		clrHoverBorder.Location = new Point(135, 546);
		clrHoverBorder.Name = StringTable.Get(-300747900);
		clrHoverBorder.ColorA = Color.Black;
		clrHoverBorder.Size = new Size(60, 21);
		clrHoverBorder.TabIndex = 40;
		clrHoverBorder.TabStop = false;
		clrHoverBorder.Text = StringTable.Get(-300757156);
		// 
		// fntHover
		// 
		fntHover.AllowDrop = true;
		fntHover.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		fntHover.BorderStyle = BorderStyle.Fixed3D;
		tableLayoutPanel1.SetColumnSpan(fntHover, 3);
		fntHover.Font = new Font(StringTable.Get(-300777138), 8.25F);
		fntHover.Location = new Point(135, 573);
		fntHover.Margin = new Padding(3);
		fntHover.Name = StringTable.Get(-300747858);
		fntHover.SelectedFont = new Font(StringTable.Get(-300777138), 8.25F);
		fntHover.ShowPreview = false;
		fntHover.Size = new Size(180, 21);
		fntHover.TabIndex = 42;
		fntHover.Text = StringTable.Get(-300756009);
		fntHover.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// clrHoverFore
		// 
		clrHoverFore.AllowDrop = true;
		clrHoverFore.Anchor = AnchorStyles.Left;
		clrHoverFore.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrHoverFore.Cursor = Cursors.Hand;
		clrHoverFore.Location = new Point(135, 600);
		clrHoverFore.Name = StringTable.Get(-300747830);
		clrHoverFore.ColorA = Color.Black;
		clrHoverFore.Size = new Size(60, 21);
		clrHoverFore.TabIndex = 44;
		clrHoverFore.TabStop = false;
		clrHoverFore.Text = StringTable.Get(-300757156);
		// 
		// nudPressedRadius
		// 
		nudPressedRadius.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		nudPressedRadius.Location = new Point(135, 678);
		nudPressedRadius.Name = StringTable.Get(-300747817);
		nudPressedRadius.Size = new Size(60, 22);
		nudPressedRadius.TabIndex = 48;
		nudPressedRadius.TextAlign = HorizontalAlignment.Right;
		// 
		// lblPressedRadiusUnit
		// 
		lblPressedRadiusUnit.Anchor = AnchorStyles.Left;
		lblPressedRadiusUnit.AutoSize = true;
		lblPressedRadiusUnit.Location = new Point(201, 680);
		lblPressedRadiusUnit.Name = StringTable.Get(-300747787);
		lblPressedRadiusUnit.Size = new Size(22, 17);
		lblPressedRadiusUnit.TabIndex = 49;
		lblPressedRadiusUnit.Text = StringTable.Get(-300775692);
		// 
		// cmbPressedCorner
		// 
		cmbPressedCorner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbPressedCorner, 3);
		cmbPressedCorner.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbPressedCorner.FormattingEnabled = true;
		cmbPressedCorner.Location = new Point(135, 706);
		cmbPressedCorner.Margin = new Padding(3, 3, 0, 3);
		cmbPressedCorner.Name = StringTable.Get(-300748268);
		cmbPressedCorner.Size = new Size(183, 24);
		cmbPressedCorner.TabIndex = 51;
		// 
		// clrPressedStart
		// 
		clrPressedStart.AllowDrop = true;
		clrPressedStart.Anchor = AnchorStyles.Left;
		clrPressedStart.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrPressedStart.Cursor = Cursors.Hand;
		clrPressedStart.Location = new Point(135, 737);
		clrPressedStart.Name = StringTable.Get(-300748236);
		clrPressedStart.ColorA = Color.Black;
		clrPressedStart.Size = new Size(60, 21);
		clrPressedStart.TabIndex = 53;
		clrPressedStart.TabStop = false;
		clrPressedStart.Text = StringTable.Get(-300757156);
		// 
		// lblPressedSwap
		// 
		lblPressedSwap.Anchor = AnchorStyles.Left;
		lblPressedSwap.Image = AppResources.GetBitmap72();
		lblPressedSwap.Location = new Point(201, 737);
		lblPressedSwap.Name = StringTable.Get(-300748205);
		lblPressedSwap.Size = new Size(16, 21);
		lblPressedSwap.TabIndex = 54;
		lblPressedSwap.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// clrPressedEnd
		// 
		clrPressedEnd.AllowDrop = true;
		clrPressedEnd.Anchor = AnchorStyles.Left;
		clrPressedEnd.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrPressedEnd.Cursor = Cursors.Hand;
		clrPressedEnd.Location = new Point(229, 737);
		clrPressedEnd.Name = StringTable.Get(-300748170);
		clrPressedEnd.ColorA = Color.Black;
		clrPressedEnd.Size = new Size(60, 21);
		clrPressedEnd.TabIndex = 55;
		clrPressedEnd.TabStop = false;
		clrPressedEnd.Text = StringTable.Get(-300757156);
		// 
		// cmbPressedGradient
		// 
		cmbPressedGradient.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel1.SetColumnSpan(cmbPressedGradient, 3);
		cmbPressedGradient.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbPressedGradient.FormattingEnabled = true;
		cmbPressedGradient.Location = new Point(135, 764);
		cmbPressedGradient.Margin = new Padding(3, 3, 0, 3);
		cmbPressedGradient.Name = StringTable.Get(-300748139);
		cmbPressedGradient.Size = new Size(183, 24);
		cmbPressedGradient.TabIndex = 57;
		// 
		// clrPressedBorder
		// 
		clrPressedBorder.AllowDrop = true;
		clrPressedBorder.Anchor = AnchorStyles.Left;
		clrPressedBorder.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrPressedBorder.Cursor = Cursors.Hand;
		clrPressedBorder.Location = new Point(135, 823);
		clrPressedBorder.Name = StringTable.Get(-300748109);
		clrPressedBorder.ColorA = Color.Black;
		clrPressedBorder.Size = new Size(60, 21);
		clrPressedBorder.TabIndex = 62;
		clrPressedBorder.TabStop = false;
		clrPressedBorder.Text = StringTable.Get(-300757156);
		// 
		// lblPressedBorderWidth
		// 
		lblPressedBorderWidth.Anchor = AnchorStyles.Left;
		lblPressedBorderWidth.AutoSize = true;
		lblPressedBorderWidth.Location = new Point(10, 797);
		lblPressedBorderWidth.Margin = new Padding(0, 0, 23, 0);
		lblPressedBorderWidth.Name = StringTable.Get(-300748068);
		lblPressedBorderWidth.Size = new Size(80, 17);
		lblPressedBorderWidth.TabIndex = 58;
		lblPressedBorderWidth.Text = StringTable.Get(-300750600);
		lblPressedBorderWidth.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// nudPressedBorderWidth
		// 
		nudPressedBorderWidth.Anchor = AnchorStyles.Left;
		nudPressedBorderWidth.Location = new Point(135, 795);
		nudPressedBorderWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		nudPressedBorderWidth.Name = StringTable.Get(-300748038);
		nudPressedBorderWidth.Size = new Size(60, 22);
		nudPressedBorderWidth.TabIndex = 59;
		nudPressedBorderWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
		// 
		// lblPressedBorderWidthUnit
		// 
		lblPressedBorderWidthUnit.Anchor = AnchorStyles.Left;
		lblPressedBorderWidthUnit.AutoSize = true;
		lblPressedBorderWidthUnit.Location = new Point(201, 797);
		lblPressedBorderWidthUnit.Name = StringTable.Get(-300747494);
		lblPressedBorderWidthUnit.Size = new Size(22, 17);
		lblPressedBorderWidthUnit.TabIndex = 60;
		lblPressedBorderWidthUnit.Text = StringTable.Get(-300775692);
		lblPressedBorderWidthUnit.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// fntPressed
		// 
		fntPressed.AllowDrop = true;
		fntPressed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		fntPressed.BorderStyle = BorderStyle.Fixed3D;
		tableLayoutPanel1.SetColumnSpan(fntPressed, 3);
		fntPressed.Font = new Font(StringTable.Get(-300777138), 8.25F);
		fntPressed.Location = new Point(135, 850);
		fntPressed.Margin = new Padding(3);
		fntPressed.Name = StringTable.Get(-300747457);
		fntPressed.SelectedFont = new Font(StringTable.Get(-300777138), 8.25F);
		fntPressed.ShowPreview = false;
		fntPressed.Size = new Size(180, 21);
		fntPressed.TabIndex = 64;
		fntPressed.Text = StringTable.Get(-300756009);
		fntPressed.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// clrPressedFore
		// 
		clrPressedFore.AllowDrop = true;
		clrPressedFore.Anchor = AnchorStyles.Left;
		clrPressedFore.BorderStyle3D = Border3DStyle.SunkenOuter;
		clrPressedFore.Cursor = Cursors.Hand;
		clrPressedFore.Location = new Point(135, 877);
		clrPressedFore.Name = StringTable.Get(-300747430);
		clrPressedFore.ColorA = Color.Black;
		clrPressedFore.Size = new Size(60, 21);
		clrPressedFore.TabIndex = 66;
		clrPressedFore.TabStop = false;
		clrPressedFore.Text = StringTable.Get(-300757156);
		// 
		// ProfileSettingsPanel2
		// 
		BackColor = SystemColors.Window;
		Controls.Add(tableLayoutPanel1);
		Name = StringTable.Get(-300747385);
		Size = new Size(349, 900);
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		toolStrip1.ResumeLayout(false);
		toolStrip1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)nudNormalRadius).EndInit();
		((System.ComponentModel.ISupportInitialize)nudNormalBorderWidth).EndInit();
		((System.ComponentModel.ISupportInitialize)nudHoverRadius).EndInit();
		((System.ComponentModel.ISupportInitialize)nudHoverBorderWidth).EndInit();
		((System.ComponentModel.ISupportInitialize)nudPressedRadius).EndInit();
		((System.ComponentModel.ISupportInitialize)nudPressedBorderWidth).EndInit();
		ResumeLayout(false);
	}

	private void OnScroll(object sender, ScrollEventArgs e)
	{
		if (e.Type == ScrollEventType.ThumbTrack && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
		{
			if (e.NewValue != tableLayoutPanel1.AutoScrollPosition.Y)
			{
				tableLayoutPanel1.AutoScrollPosition = new System.Drawing.Point(
					tableLayoutPanel1.AutoScrollPosition.X, e.NewValue);
			}
		}
	}

	private void OnSelectedIndexChanged(object sender, EventArgs e)
	{
		RefreshFromModel();
		SelectFirstPreset();
	}

	private void OnSelectedIndexChangedSetting(object sender, EventArgs e)
	{
		try
		{
			if (isBusy || cmbPreset.SelectedIndex < 1) return;
			if (cmbPreset.SelectedItem == null || (!(cmbPreset.SelectedItem is ControlTheme))) return;

			AppSettings settings = CurrentSettings();
			if (settings == null) return;

			ControlTheme cs = (ControlTheme)cmbPreset.SelectedItem;
			settings.Display.Theme.CopyFrom(cs);
			SetCurrentValuesToSystem(2, 0);
		}
		catch { }
	}

	private void OnSaveAs(object sender, EventArgs e)
	{
		AppSettings settings = CurrentSettings();
		if (settings == null) return;

		if (saveFileDialog1 == null)
		{
			ControlTheme cs = new ControlTheme();
			saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog1.Title = StringTable.Get(-300776504);
			saveFileDialog1.Filter = StringTable.Get(-300775244) + cs.TypeKey();
		}

		try
		{
			if (!System.IO.Directory.Exists(Host.Compiler.GetSettingsFolder()))
				System.IO.Directory.CreateDirectory(Host.Compiler.GetSettingsFolder());

			saveFileDialog1.InitialDirectory = Host.Compiler.GetSettingsFolder();
		}
		catch
		{
		}

		if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
		{
			if (!settings.Display.Theme.SaveSection(saveFileDialog1.FileName))
			{
				String sTitle = TranslateText(StringTable.Get(-300776452), StringTable.Get(-300776957));
				String sMessage = TranslateText(StringTable.Get(-300776929), StringTable.Get(-300776899));
				MessageBox.Show(sMessage, sTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				return;
			}

			RefreshSetting(saveFileDialog1.FileName);
		}
	}

	private void OnApplyToAll(object sender, EventArgs e)
	{
		if (Host == null || Host.Tabs.Count < 2) return;

		AppSettings current = CurrentSettings();
		if (current == null) return;

		int iCurrent = CurrentSettingsIndex();
		if (iCurrent < 0) return;

		String sMessage = StringTable.Get(-300808142);
		String sTitle = StringTable.Get(-300774576);
		if (MessageBox.Show(this, sMessage, sTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes) return;

		for (int i = 0; i < Host.Tabs.Count; i++)
		{
			if (i != iCurrent)
			{
				Host.Tabs[i].Display.Theme.CopyFrom(current.Display.Theme);
				Host.View.SettingPanels[i].RefreshSetting();
			}
		}
	}

	private void OnSwapNormalColors(object sender, EventArgs e)
	{
		Color cA = clrNormalStart.ColorA;
		Color cB = clrNormalEnd.ColorA;
		clrNormalEnd.ColorA = cA;
		clrNormalStart.ColorA = cB;
		SetCurrentValuesToSystem();
	}

	private void OnSwapHoverColors(object sender, EventArgs e)
	{
		Color cA = clrHoverStart.ColorA;
		Color cB = clrHoverEnd.ColorA;
		clrHoverEnd.ColorA = cA;
		clrHoverStart.ColorA = cB;
		SetCurrentValuesToSystem();
	}

	private void OnSwapPressedColors(object sender, EventArgs e)
	{
		Color cA = clrPressedStart.ColorA;
		Color cB = clrPressedEnd.ColorA;
		clrPressedEnd.ColorA = cA;
		clrPressedStart.ColorA = cB;
		SetCurrentValuesToSystem();
	}

	private void OnChanged(object sender, EventArgs e)
	{
		SetCurrentValuesToSystem();
	}

	public override void Bind(SelectionManager manager, String name)
	{
		base.Bind(manager, name);
	}

	// The choices of the combos, taken again when the language changes.
	public override void RefreshContent()
	{
		isBusy = true;
		InitCornerComboBox(cmbNormalCorner);
		InitCornerComboBox(cmbHoverCorner);
		InitCornerComboBox(cmbPressedCorner);
		InitGradientComboBox(cmbNormalGradient);
		InitGradientComboBox(cmbHoverGradient);
		InitGradientComboBox(cmbPressedGradient);
		isBusy = false;
	}

	public override void ClearState()
	{
	}

	public override void OnProgress(int i)
	{
		RefreshSettingItem();

		if (i >= 0 && i < cmbTarget.Items.Count)
			cmbTarget.SelectedIndex = i;
	}

	public override void Reload()
	{
		base.Reload();
		RefreshSettingItem();
		RefreshSetting(string.Empty);
		RefreshFromModel();
	}

	public override void RefreshFromModel()
	{
		AppSettings settings = CurrentSettings();
		if (settings == null) return;

		ControlTheme theme = settings.Display.Theme;

		isBusy = true;

		nudNormalRadius.Value = (decimal)(int)theme.NormalStyle.CornerRadius;
		cmbNormalCorner.SelectByNumber(theme.NormalStyle.CornerStyle, 1);
		clrNormalStart.ColorA = theme.NormalStyle.StartColor;
		clrNormalEnd.ColorA = theme.NormalStyle.EndColor;
		cmbNormalGradient.SelectByNumber(theme.NormalStyle.GradientMode, 1);
		nudNormalBorderWidth.Value = (decimal)(int)theme.NormalStyle.BorderWidth;
		clrNormalBorder.ColorA = theme.NormalStyle.BorderColor;

		nudHoverRadius.Value = (decimal)(int)theme.HoverStyle.CornerRadius;
		cmbHoverCorner.SelectByNumber(theme.HoverStyle.CornerStyle, 1);
		clrHoverStart.ColorA = theme.HoverStyle.StartColor;
		clrHoverEnd.ColorA = theme.HoverStyle.EndColor;
		cmbHoverGradient.SelectByNumber(theme.HoverStyle.GradientMode, 1);
		nudHoverBorderWidth.Value = (decimal)(int)theme.HoverStyle.BorderWidth;
		clrHoverBorder.ColorA = theme.HoverStyle.BorderColor;
		fntHover.SelectedFont = theme.HoverStyle.Font;
		clrHoverFore.ColorA = theme.HoverStyle.ForeColor;

		nudPressedRadius.Value = (decimal)(int)theme.PressedStyle.CornerRadius;
		cmbPressedCorner.SelectByNumber(theme.PressedStyle.CornerStyle, 1);
		clrPressedStart.ColorA = theme.PressedStyle.StartColor;
		clrPressedEnd.ColorA = theme.PressedStyle.EndColor;
		cmbPressedGradient.SelectByNumber(theme.PressedStyle.GradientMode, 1);
		nudPressedBorderWidth.Value = (decimal)(int)theme.PressedStyle.BorderWidth;
		clrPressedBorder.ColorA = theme.PressedStyle.BorderColor;
		fntPressed.SelectedFont = theme.PressedStyle.Font;
		clrPressedFore.ColorA = theme.PressedStyle.ForeColor;

		isBusy = false;
	}

	public void SelectFirstPreset()
	{
		if (cmbPreset.Items.Count > 0)
		{
			isBusy = true;
			cmbPreset.SelectedIndex = 0;
			isBusy = false;
		}
	}

	private void RefreshSetting(string fileName)
	{
		if (Host == null) return;

		cmbPreset.BeginUpdate();
		cmbPreset.Items.Clear();
		cmbPreset.Items.Add(ConfigLocation.GetInstance());

		ProfileList presets = new ProfileList();
		presets.Load(Host.Compiler.GetSettingsFolder());
		if (presets.Count > 0)
			cmbPreset.Items.AddRange(presets.ToArray());

		isBusy = true;

		int index = -1;
		if (!string.IsNullOrEmpty(fileName))
			index = presets.IndexOfFile(fileName);

		if (index >= 0 && 1 + index < cmbPreset.Items.Count)
			cmbPreset.SelectedIndex = 1 + index;
		else
			cmbPreset.SelectedIndex = 0;

		isBusy = false;
		cmbPreset.EndUpdate();
	}

	private void RefreshSettingItem()
	{
		if (Host == null) return;

		cmbTarget.Populate(Host);
		tableLayoutPanel1.Enabled = cmbTarget.Items.Count > 0;
	}

	private void InitCornerComboBox(TaggedComboBox combo)
	{
		combo.BeginUpdate();
		int selected = combo.GetSelectedNumber(1);
		combo.Items.Clear();
		combo.AddItem(TranslateText(StringTable.Get(-300747353), StringTable.Get(-300747315)), 0);
		combo.AddItem(TranslateText(StringTable.Get(-300747322), StringTable.Get(-300749827)), 1);
		combo.AddItem(TranslateText(StringTable.Get(-300747281), StringTable.Get(-300747773)), 10);
		combo.AddItem(TranslateText(StringTable.Get(-300747731), StringTable.Get(-300747697)), 11);
		combo.AddItem(TranslateText(StringTable.Get(-300747689), StringTable.Get(-300747640)), 14);
		combo.AddItem(TranslateText(StringTable.Get(-300747630), StringTable.Get(-300747593)), 16);
		combo.AddItem(TranslateText(StringTable.Get(-300747567), StringTable.Get(-300747523)), 21);
		combo.AddItem(TranslateText(StringTable.Get(-300746980), StringTable.Get(-300746949)), 23);
		combo.SelectByNumber(selected, 1);
		combo.EndUpdate();
	}

	private void InitGradientComboBox(TaggedComboBox combo)
	{
		combo.BeginUpdate();
		int selected = combo.GetSelectedNumber(0);
		combo.Items.Clear();
		combo.AddItem(TranslateText(StringTable.Get(-300746918), StringTable.Get(-300747315)), -1);
		combo.AddItem(TranslateText(StringTable.Get(-300749866), StringTable.Get(-300749827)), 0);
		combo.AddItem(TranslateText(StringTable.Get(-300750327), StringTable.Get(-300750307)), 1);
		combo.AddItem(TranslateText(StringTable.Get(-300750314), StringTable.Get(-300750277)), 2);
		combo.AddItem(TranslateText(StringTable.Get(-300750283), StringTable.Get(-300750246)), 3);
		combo.AddItem(TranslateText(StringTable.Get(-300750229), StringTable.Get(-300750219)), 4);
		combo.SelectByNumber(selected, 1);
		combo.EndUpdate();
	}

	private void SetCurrentValuesToSystem()
	{
		if (isBusy) return;

		AppSettings settings = CurrentSettings();
		if (settings == null) return;

		ControlTheme theme = settings.Display.Theme;

		theme.NormalStyle.CornerRadius = (double)(int)nudNormalRadius.Value;
		theme.NormalStyle.CornerStyle = cmbNormalCorner.GetSelectedNumber(1);
		theme.NormalStyle.StartColor = clrNormalStart.ColorA;
		theme.NormalStyle.EndColor = clrNormalEnd.ColorA;
		theme.NormalStyle.GradientMode = cmbNormalGradient.GetSelectedNumber(0);
		theme.NormalStyle.BorderWidth = (double)(int)nudNormalBorderWidth.Value;
		theme.NormalStyle.BorderColor = clrNormalBorder.ColorA;

		theme.HoverStyle.CornerRadius = (double)(int)nudHoverRadius.Value;
		theme.HoverStyle.CornerStyle = cmbHoverCorner.GetSelectedNumber(1);
		theme.HoverStyle.StartColor = clrHoverStart.ColorA;
		theme.HoverStyle.EndColor = clrHoverEnd.ColorA;
		theme.HoverStyle.GradientMode = cmbHoverGradient.GetSelectedNumber(0);
		theme.HoverStyle.BorderWidth = (double)(int)nudHoverBorderWidth.Value;
		theme.HoverStyle.BorderColor = clrHoverBorder.ColorA;
		theme.HoverStyle.Font = fntHover.SelectedFont;
		theme.HoverStyle.ForeColor = clrHoverFore.ColorA;

		theme.PressedStyle.CornerRadius = (double)(int)nudPressedRadius.Value;
		theme.PressedStyle.CornerStyle = cmbPressedCorner.GetSelectedNumber(1);
		theme.PressedStyle.StartColor = clrPressedStart.ColorA;
		theme.PressedStyle.EndColor = clrPressedEnd.ColorA;
		theme.PressedStyle.GradientMode = cmbPressedGradient.GetSelectedNumber(0);
		theme.PressedStyle.BorderWidth = (double)(int)nudPressedBorderWidth.Value;
		theme.PressedStyle.BorderColor = clrPressedBorder.ColorA;
		theme.PressedStyle.Font = fntPressed.SelectedFont;
		theme.PressedStyle.ForeColor = clrPressedFore.ColorA;

		this.SetCurrentValuesToSystem(new System.Drawing.Point(1, CurrentSettingsIndex()));
	}

	// Returns -1 when the index is not valid.
	private int CurrentSettingsIndex()
	{
		int i = cmbTarget.SelectedIndex;

		if (Host == null || i < 0 || i >= Host.Tabs.Count)
			return -1;

		return i;
	}

	private AppSettings CurrentSettings()
	{
		int i = CurrentSettingsIndex();
		if (i < 0)
			return null;

		return Host.Tabs[i];
	}
}
