using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class ExportSettingsPanel : BufferedNotifier
{
	private Label profileLabel;
	private ComboBox profileComboBox;
	private ThemedToolStrip saveToolStrip;
	private ToolStripButton saveProfileButton;
	private Label layoutHeaderLabel;
	private Label layoutSeparator;
	private Label gapLabel;
	private NumericUpDown gapUpDown;
	private Label gapUnitLabel;
	private Label cellHeaderLabel;
	private Label cellSeparator;
	private Label modeLabel;
	private TaggedComboBox modeComboBox;
	private Label countLabel;
	private NumericUpDown countUpDown;
	private Label paddingUnitLabel;
	private NumericUpDown marginUpDown;
	private Label marginUnitLabel;
	private NumericUpDown paddingUpDown;
	private Label paddingLabel;
	private Label marginLabel;
	private Label cellSizeLabel;
	private NumericUpDown cellWidthUpDown;
	private Label cellTimesLabel;
	private NumericUpDown cellHeightUpDown;
	private Label cellUnitLabel;
	private Label fillOrderLabel;
	private TaggedComboBox fillOrderComboBox;
	private Label alignmentLabel;
	private TaggedComboBox alignmentComboBox;
	private Label frameLabel;
	private TaggedComboBox frameComboBox;
	private Label frameWidthLabel;
	private NumericUpDown frameWidthUpDown;
	private Label frameWidthUnitLabel;
	private TableLayoutPanel layoutTable;
	private SaveFileDialog saveDialog;

	public ExportSettingsPanel(AppContext2 context) : base(context)
	{
		InitializeComponent();
		FillModeOptions();
		FillFillOrderOptions();
		FillAlignmentOptions();
		layoutTable.Scroll += new ScrollEventHandler(OnTableScroll);
		profileComboBox.SelectedIndexChanged += new EventHandler(OnProfileSelected);
		saveToolStrip.GetRenderer().cornerRadius = 1;
		saveToolStrip.GetRenderer().drawBackground = false;
		saveToolStrip.GetRenderer().drawBorder = false;
		saveProfileButton.Click += new EventHandler(OnSaveProfileClick);
		marginUpDown.ValueChanged += new EventHandler(OnValueChanged);
		modeComboBox.SelectedIndexChanged += new EventHandler(OnModeChanged);
		countUpDown.ValueChanged += new EventHandler(OnValueChanged);
		gapUpDown.ValueChanged += new EventHandler(OnValueChanged);
		cellWidthUpDown.ValueChanged += new EventHandler(OnValueChanged);
		cellHeightUpDown.ValueChanged += new EventHandler(OnValueChanged);
		paddingUpDown.ValueChanged += new EventHandler(OnValueChanged);
		fillOrderComboBox.SelectedIndexChanged += new EventHandler(OnValueChanged);
		alignmentComboBox.SelectedIndexChanged += new EventHandler(OnValueChanged);
		frameComboBox.SelectedIndexChanged += new EventHandler(OnFrameChanged);
		frameWidthUpDown.ValueChanged += new EventHandler(OnValueChanged);
	}

	private void InitializeComponent()
	{
		this.layoutTable = new TableLayoutPanel();
		this.frameWidthLabel = new Label();
		this.frameLabel = new Label();
		this.frameComboBox = new TaggedComboBox();
		this.paddingLabel = new Label();
		this.profileLabel = new Label();
		this.profileComboBox = new ComboBox();
		this.paddingUpDown = new NumericUpDown();
		this.paddingUnitLabel = new Label();
		this.saveToolStrip = new ThemedToolStrip();
		this.saveProfileButton = new ToolStripButton();
		this.layoutHeaderLabel = new Label();
		this.layoutSeparator = new Label();
		this.gapLabel = new Label();
		this.gapUpDown = new NumericUpDown();
		this.gapUnitLabel = new Label();
		this.cellHeaderLabel = new Label();
		this.cellSeparator = new Label();
		this.cellSizeLabel = new Label();
		this.cellWidthUpDown = new NumericUpDown();
		this.cellHeightUpDown = new NumericUpDown();
		this.cellTimesLabel = new Label();
		this.cellUnitLabel = new Label();
		this.marginLabel = new Label();
		this.marginUpDown = new NumericUpDown();
		this.marginUnitLabel = new Label();
		this.modeLabel = new Label();
		this.modeComboBox = new TaggedComboBox();
		this.countLabel = new Label();
		this.countUpDown = new NumericUpDown();
		this.fillOrderLabel = new Label();
		this.fillOrderComboBox = new TaggedComboBox();
		this.alignmentLabel = new Label();
		this.alignmentComboBox = new TaggedComboBox();
		this.frameWidthUpDown = new NumericUpDown();
		this.frameWidthUnitLabel = new Label();
		this.layoutTable.SuspendLayout();
		((ISupportInitialize)(this.paddingUpDown)).BeginInit();
		this.saveToolStrip.SuspendLayout();
		((ISupportInitialize)(this.gapUpDown)).BeginInit();
		((ISupportInitialize)(this.cellWidthUpDown)).BeginInit();
		((ISupportInitialize)(this.cellHeightUpDown)).BeginInit();
		((ISupportInitialize)(this.marginUpDown)).BeginInit();
		((ISupportInitialize)(this.countUpDown)).BeginInit();
		((ISupportInitialize)(this.frameWidthUpDown)).BeginInit();
		this.SuspendLayout();
		this.layoutTable.AutoScroll = true;
		this.layoutTable.ColumnCount = 5;
		this.layoutTable.ColumnStyles.Add(new ColumnStyle());
		this.layoutTable.ColumnStyles.Add(new ColumnStyle());
		this.layoutTable.ColumnStyles.Add(new ColumnStyle());
		this.layoutTable.ColumnStyles.Add(new ColumnStyle());
		this.layoutTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.layoutTable.Controls.Add(this.frameWidthLabel, 0, 17);
		this.layoutTable.Controls.Add(this.frameLabel, 0, 16);
		this.layoutTable.Controls.Add(this.frameComboBox, 1, 16);
		this.layoutTable.Controls.Add(this.paddingLabel, 0, 13);
		this.layoutTable.Controls.Add(this.profileLabel, 0, 0);
		this.layoutTable.Controls.Add(this.profileComboBox, 1, 0);
		this.layoutTable.Controls.Add(this.paddingUpDown, 1, 13);
		this.layoutTable.Controls.Add(this.paddingUnitLabel, 2, 13);
		this.layoutTable.Controls.Add(this.saveToolStrip, 1, 1);
		this.layoutTable.Controls.Add(this.layoutHeaderLabel, 0, 3);
		this.layoutTable.Controls.Add(this.layoutSeparator, 0, 4);
		this.layoutTable.Controls.Add(this.gapLabel, 0, 8);
		this.layoutTable.Controls.Add(this.gapUpDown, 1, 8);
		this.layoutTable.Controls.Add(this.gapUnitLabel, 2, 8);
		this.layoutTable.Controls.Add(this.cellHeaderLabel, 0, 10);
		this.layoutTable.Controls.Add(this.cellSeparator, 0, 11);
		this.layoutTable.Controls.Add(this.cellSizeLabel, 0, 12);
		this.layoutTable.Controls.Add(this.cellWidthUpDown, 1, 12);
		this.layoutTable.Controls.Add(this.cellHeightUpDown, 3, 12);
		this.layoutTable.Controls.Add(this.cellTimesLabel, 2, 12);
		this.layoutTable.Controls.Add(this.cellUnitLabel, 4, 12);
		this.layoutTable.Controls.Add(this.marginLabel, 0, 5);
		this.layoutTable.Controls.Add(this.marginUpDown, 1, 5);
		this.layoutTable.Controls.Add(this.marginUnitLabel, 2, 5);
		this.layoutTable.Controls.Add(this.modeLabel, 0, 6);
		this.layoutTable.Controls.Add(this.modeComboBox, 1, 6);
		this.layoutTable.Controls.Add(this.countLabel, 0, 7);
		this.layoutTable.Controls.Add(this.countUpDown, 1, 7);
		this.layoutTable.Controls.Add(this.fillOrderLabel, 0, 14);
		this.layoutTable.Controls.Add(this.fillOrderComboBox, 1, 14);
		this.layoutTable.Controls.Add(this.alignmentLabel, 0, 15);
		this.layoutTable.Controls.Add(this.alignmentComboBox, 1, 15);
		this.layoutTable.Controls.Add(this.frameWidthUpDown, 1, 17);
		this.layoutTable.Controls.Add(this.frameWidthUnitLabel, 2, 17);
		this.layoutTable.Dock = DockStyle.Fill;
		this.layoutTable.Location = new Point(0, 0);
		this.layoutTable.Name = StringTable.Get(-300771186);
		this.layoutTable.Padding = new Padding(10);
		this.layoutTable.RowCount = 19;
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle());
		this.layoutTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		this.layoutTable.Size = new Size(349, 481);
		this.layoutTable.TabIndex = 0;
		this.frameWidthLabel.Anchor = AnchorStyles.Left;
		this.frameWidthLabel.AutoSize = true;
		this.frameWidthLabel.Location = new Point(10, 401);
		this.frameWidthLabel.Margin = new Padding(0, 0, 23, 0);
		this.frameWidthLabel.Name = StringTable.Get(-300770647);
		this.frameWidthLabel.Size = new Size(69, 13);
		this.frameWidthLabel.TabIndex = 31;
		this.frameWidthLabel.Text = StringTable.Get(-300770635);
		this.frameLabel.Anchor = AnchorStyles.Left;
		this.frameLabel.AutoSize = true;
		this.frameLabel.Location = new Point(10, 375);
		this.frameLabel.Margin = new Padding(0, 0, 23, 0);
		this.frameLabel.Name = StringTable.Get(-300770599);
		this.frameLabel.Size = new Size(65, 13);
		this.frameLabel.TabIndex = 29;
		this.frameLabel.Text = StringTable.Get(-300770587);
		this.frameComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutTable.SetColumnSpan(this.frameComboBox, 4);
		this.frameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.frameComboBox.FormattingEnabled = true;
		this.frameComboBox.Location = new Point(109, 371);
		this.frameComboBox.Margin = new Padding(3, 3, 0, 3);
		this.frameComboBox.Name = StringTable.Get(-300770569);
		this.frameComboBox.Size = new Size(230, 21);
		this.frameComboBox.TabIndex = 30;
		this.paddingLabel.Anchor = AnchorStyles.Left;
		this.paddingLabel.AutoSize = true;
		this.paddingLabel.Location = new Point(10, 294);
		this.paddingLabel.Margin = new Padding(0, 0, 23, 0);
		this.paddingLabel.Name = StringTable.Get(-300776329);
		this.paddingLabel.Size = new Size(39, 13);
		this.paddingLabel.TabIndex = 22;
		this.paddingLabel.Text = StringTable.Get(-300776291);
		this.profileLabel.Anchor = AnchorStyles.Left;
		this.profileLabel.AutoSize = true;
		this.profileLabel.Location = new Point(10, 15);
		this.profileLabel.Margin = new Padding(0, 0, 23, 0);
		this.profileLabel.Name = StringTable.Get(-300770029);
		this.profileLabel.Size = new Size(73, 13);
		this.profileLabel.TabIndex = 0;
		this.profileLabel.Text = StringTable.Get(-300775914);
		this.profileLabel.TextAlign = ContentAlignment.MiddleLeft;
		this.profileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutTable.SetColumnSpan(this.profileComboBox, 4);
		this.profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.profileComboBox.FormattingEnabled = true;
		this.profileComboBox.Location = new Point(109, 10);
		this.profileComboBox.Margin = new Padding(3, 0, 0, 3);
		this.profileComboBox.Name = StringTable.Get(-300775875);
		this.profileComboBox.Size = new Size(230, 21);
		this.profileComboBox.TabIndex = 1;
		this.paddingUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.paddingUpDown.Location = new Point(109, 291);
		this.paddingUpDown.Name = StringTable.Get(-300775408);
		this.paddingUpDown.Size = new Size(60, 20);
		this.paddingUpDown.TabIndex = 23;
		this.paddingUpDown.TextAlign = HorizontalAlignment.Right;
		this.paddingUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
		this.paddingUnitLabel.Anchor = AnchorStyles.Left;
		this.paddingUnitLabel.AutoSize = true;
		this.paddingUnitLabel.Location = new Point(175, 294);
		this.paddingUnitLabel.Name = StringTable.Get(-300775368);
		this.paddingUnitLabel.Size = new Size(18, 13);
		this.paddingUnitLabel.TabIndex = 24;
		this.paddingUnitLabel.Text = StringTable.Get(-300775692);
		this.saveToolStrip.Anchor = AnchorStyles.Left;
		this.layoutTable.SetColumnSpan(this.saveToolStrip, 4);
		this.saveToolStrip.Dock = DockStyle.None;
		this.saveToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.saveToolStrip.Items.AddRange(new ToolStripItem[] { this.saveProfileButton });
		this.saveToolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
		this.saveToolStrip.Location = new Point(106, 37);
		this.saveToolStrip.Margin = new Padding(0, 3, 0, 3);
		this.saveToolStrip.Name = StringTable.Get(-300775858);
		this.saveToolStrip.Size = new Size(171, 23);
		this.saveToolStrip.TabIndex = 2;
		this.saveProfileButton.Image = AppResources.GetBitmap61();
		this.saveProfileButton.ImageTransparentColor = Color.Magenta;
		this.saveProfileButton.Name = StringTable.Get(-300776603);
		this.saveProfileButton.Size = new Size(170, 20);
		this.saveProfileButton.Text = StringTable.Get(-300775853);
		this.layoutHeaderLabel.Anchor = AnchorStyles.Left;
		this.layoutHeaderLabel.AutoSize = true;
		this.layoutTable.SetColumnSpan(this.layoutHeaderLabel, 4);
		this.layoutHeaderLabel.Location = new Point(10, 83);
		this.layoutHeaderLabel.Margin = new Padding(0, 0, 23, 0);
		this.layoutHeaderLabel.Name = StringTable.Get(-300775510);
		this.layoutHeaderLabel.Size = new Size(73, 13);
		this.layoutHeaderLabel.TabIndex = 3;
		this.layoutHeaderLabel.Text = StringTable.Get(-300775502);
		this.layoutSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutSeparator.BackColor = SystemColors.ControlDark;
		this.layoutTable.SetColumnSpan(this.layoutSeparator, 5);
		this.layoutSeparator.Location = new Point(10, 99);
		this.layoutSeparator.Margin = new Padding(0, 3, 0, 10);
		this.layoutSeparator.Name = StringTable.Get(-300775526);
		this.layoutSeparator.Size = new Size(329, 1);
		this.layoutSeparator.TabIndex = 4;
		this.gapLabel.Anchor = AnchorStyles.Left;
		this.gapLabel.AutoSize = true;
		this.gapLabel.Location = new Point(10, 195);
		this.gapLabel.Margin = new Padding(0, 0, 23, 0);
		this.gapLabel.Name = StringTable.Get(-300774987);
		this.gapLabel.Size = new Size(46, 13);
		this.gapLabel.TabIndex = 12;
		this.gapLabel.Text = StringTable.Get(-300774947);
		this.gapUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.gapUpDown.Location = new Point(109, 192);
		this.gapUpDown.Name = StringTable.Get(-300774933);
		this.gapUpDown.Size = new Size(60, 20);
		this.gapUpDown.TabIndex = 13;
		this.gapUpDown.TextAlign = HorizontalAlignment.Right;
		this.gapUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.gapUnitLabel.Anchor = AnchorStyles.Left;
		this.gapUnitLabel.AutoSize = true;
		this.layoutTable.SetColumnSpan(this.gapUnitLabel, 2);
		this.gapUnitLabel.Location = new Point(175, 195);
		this.gapUnitLabel.Name = StringTable.Get(-300774923);
		this.gapUnitLabel.Size = new Size(18, 13);
		this.gapUnitLabel.TabIndex = 14;
		this.gapUnitLabel.Text = StringTable.Get(-300775692);
		this.cellHeaderLabel.Anchor = AnchorStyles.Left;
		this.cellHeaderLabel.AutoSize = true;
		this.layoutTable.SetColumnSpan(this.cellHeaderLabel, 4);
		this.cellHeaderLabel.Location = new Point(10, 235);
		this.cellHeaderLabel.Margin = new Padding(0, 0, 23, 0);
		this.cellHeaderLabel.Name = StringTable.Get(-300776231);
		this.cellHeaderLabel.Size = new Size(77, 13);
		this.cellHeaderLabel.TabIndex = 15;
		this.cellHeaderLabel.Text = StringTable.Get(-300776209);
		this.cellSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.cellSeparator.BackColor = SystemColors.ControlDark;
		this.layoutTable.SetColumnSpan(this.cellSeparator, 5);
		this.cellSeparator.Location = new Point(10, 251);
		this.cellSeparator.Margin = new Padding(0, 3, 0, 10);
		this.cellSeparator.Name = StringTable.Get(-300776247);
		this.cellSeparator.Size = new Size(329, 1);
		this.cellSeparator.TabIndex = 16;
		this.cellSizeLabel.Anchor = AnchorStyles.Left;
		this.cellSizeLabel.AutoSize = true;
		this.cellSizeLabel.Location = new Point(10, 268);
		this.cellSizeLabel.Margin = new Padding(0, 0, 23, 0);
		this.cellSizeLabel.Name = StringTable.Get(-300776280);
		this.cellSizeLabel.Size = new Size(27, 13);
		this.cellSizeLabel.TabIndex = 17;
		this.cellSizeLabel.Text = StringTable.Get(-300776260);
		this.cellWidthUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.cellWidthUpDown.Location = new Point(109, 265);
		this.cellWidthUpDown.Maximum = new decimal(new int[] { 1920, 0, 0, 0 });
		this.cellWidthUpDown.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
		this.cellWidthUpDown.Name = StringTable.Get(-300775074);
		this.cellWidthUpDown.Size = new Size(60, 20);
		this.cellWidthUpDown.TabIndex = 18;
		this.cellWidthUpDown.TextAlign = HorizontalAlignment.Right;
		this.cellWidthUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
		this.cellHeightUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.cellHeightUpDown.Location = new Point(199, 265);
		this.cellHeightUpDown.Maximum = new decimal(new int[] { 1920, 0, 0, 0 });
		this.cellHeightUpDown.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
		this.cellHeightUpDown.Name = StringTable.Get(-300775038);
		this.cellHeightUpDown.Size = new Size(60, 20);
		this.cellHeightUpDown.TabIndex = 20;
		this.cellHeightUpDown.TextAlign = HorizontalAlignment.Right;
		this.cellHeightUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
		this.cellTimesLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.cellTimesLabel.AutoSize = true;
		this.cellTimesLabel.Location = new Point(175, 268);
		this.cellTimesLabel.Name = StringTable.Get(-300775065);
		this.cellTimesLabel.Size = new Size(18, 13);
		this.cellTimesLabel.TabIndex = 19;
		this.cellTimesLabel.Text = StringTable.Get(-300775030);
		this.cellTimesLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.cellUnitLabel.Anchor = AnchorStyles.Left;
		this.cellUnitLabel.AutoSize = true;
		this.cellUnitLabel.Location = new Point(265, 268);
		this.cellUnitLabel.Name = StringTable.Get(-300774998);
		this.cellUnitLabel.Size = new Size(18, 13);
		this.cellUnitLabel.TabIndex = 21;
		this.cellUnitLabel.Text = StringTable.Get(-300775692);
		this.marginLabel.Anchor = AnchorStyles.Left;
		this.marginLabel.AutoSize = true;
		this.marginLabel.Location = new Point(10, 116);
		this.marginLabel.Margin = new Padding(0, 0, 23, 0);
		this.marginLabel.Name = StringTable.Get(-300775566);
		this.marginLabel.Size = new Size(39, 13);
		this.marginLabel.TabIndex = 5;
		this.marginLabel.Text = StringTable.Get(-300776291);
		this.marginUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.marginUpDown.Location = new Point(109, 113);
		this.marginUpDown.Name = StringTable.Get(-300775729);
		this.marginUpDown.Size = new Size(60, 20);
		this.marginUpDown.TabIndex = 6;
		this.marginUpDown.TextAlign = HorizontalAlignment.Right;
		this.marginUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
		this.marginUnitLabel.Anchor = AnchorStyles.Left;
		this.marginUnitLabel.AutoSize = true;
		this.marginUnitLabel.Location = new Point(175, 116);
		this.marginUnitLabel.Name = StringTable.Get(-300775703);
		this.marginUnitLabel.Size = new Size(18, 13);
		this.marginUnitLabel.TabIndex = 7;
		this.marginUnitLabel.Text = StringTable.Get(-300775692);
		this.modeLabel.Anchor = AnchorStyles.Left;
		this.modeLabel.AutoSize = true;
		this.modeLabel.Location = new Point(10, 143);
		this.modeLabel.Margin = new Padding(0, 0, 23, 0);
		this.modeLabel.Name = StringTable.Get(-300775637);
		this.modeLabel.Size = new Size(58, 13);
		this.modeLabel.TabIndex = 8;
		this.modeLabel.Text = StringTable.Get(-300775626);
		this.modeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutTable.SetColumnSpan(this.modeComboBox, 4);
		this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.modeComboBox.FormattingEnabled = true;
		this.modeComboBox.Location = new Point(109, 139);
		this.modeComboBox.Margin = new Padding(3, 3, 0, 3);
		this.modeComboBox.Name = StringTable.Get(-300775127);
		this.modeComboBox.Size = new Size(230, 21);
		this.modeComboBox.TabIndex = 9;
		this.countLabel.Anchor = AnchorStyles.Left;
		this.countLabel.AutoSize = true;
		this.countLabel.Location = new Point(10, 169);
		this.countLabel.Margin = new Padding(0, 0, 23, 0);
		this.countLabel.Name = StringTable.Get(-300776203);
		this.countLabel.Size = new Size(47, 13);
		this.countLabel.TabIndex = 10;
		this.countLabel.Text = StringTable.Get(-300775651);
		this.countUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.countUpDown.Location = new Point(109, 166);
		this.countUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.countUpDown.Name = StringTable.Get(-300775116);
		this.countUpDown.Size = new Size(60, 20);
		this.countUpDown.TabIndex = 11;
		this.countUpDown.TextAlign = HorizontalAlignment.Right;
		this.countUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.fillOrderLabel.Anchor = AnchorStyles.Left;
		this.fillOrderLabel.AutoSize = true;
		this.fillOrderLabel.Location = new Point(10, 321);
		this.fillOrderLabel.Margin = new Padding(0, 0, 23, 0);
		this.fillOrderLabel.Name = StringTable.Get(-300769989);
		this.fillOrderLabel.Size = new Size(58, 13);
		this.fillOrderLabel.TabIndex = 25;
		this.fillOrderLabel.Text = StringTable.Get(-300775626);
		this.fillOrderComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutTable.SetColumnSpan(this.fillOrderComboBox, 4);
		this.fillOrderComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.fillOrderComboBox.FormattingEnabled = true;
		this.fillOrderComboBox.Location = new Point(109, 317);
		this.fillOrderComboBox.Margin = new Padding(3, 3, 0, 3);
		this.fillOrderComboBox.Name = StringTable.Get(-300769980);
		this.fillOrderComboBox.Size = new Size(230, 21);
		this.fillOrderComboBox.TabIndex = 26;
		this.alignmentLabel.Anchor = AnchorStyles.Left;
		this.alignmentLabel.AutoSize = true;
		this.alignmentLabel.Location = new Point(10, 348);
		this.alignmentLabel.Margin = new Padding(0, 0, 23, 0);
		this.alignmentLabel.Name = StringTable.Get(-300769951);
		this.alignmentLabel.Size = new Size(57, 13);
		this.alignmentLabel.TabIndex = 27;
		this.alignmentLabel.Text = StringTable.Get(-300769912);
		this.alignmentComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.layoutTable.SetColumnSpan(this.alignmentComboBox, 4);
		this.alignmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.alignmentComboBox.FormattingEnabled = true;
		this.alignmentComboBox.Location = new Point(109, 344);
		this.alignmentComboBox.Margin = new Padding(3, 3, 0, 3);
		this.alignmentComboBox.Name = StringTable.Get(-300769896);
		this.alignmentComboBox.Size = new Size(230, 21);
		this.alignmentComboBox.TabIndex = 28;
		this.frameWidthUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.frameWidthUpDown.Location = new Point(109, 398);
		this.frameWidthUpDown.Name = StringTable.Get(-300769885);
		this.frameWidthUpDown.Size = new Size(60, 20);
		this.frameWidthUpDown.TabIndex = 32;
		this.frameWidthUpDown.TextAlign = HorizontalAlignment.Right;
		this.frameWidthUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
		this.frameWidthUnitLabel.Anchor = AnchorStyles.Left;
		this.frameWidthUnitLabel.AutoSize = true;
		this.frameWidthUnitLabel.Location = new Point(175, 401);
		this.frameWidthUnitLabel.Name = StringTable.Get(-300769855);
		this.frameWidthUnitLabel.Size = new Size(18, 13);
		this.frameWidthUnitLabel.TabIndex = 33;
		this.frameWidthUnitLabel.Text = StringTable.Get(-300775692);
		this.BackColor = SystemColors.Window;
		this.Controls.Add(this.layoutTable);
		this.Name = StringTable.Get(-300775256);
		this.Size = new Size(349, 481);
		this.layoutTable.ResumeLayout(false);
		this.layoutTable.PerformLayout();
		((ISupportInitialize)(this.paddingUpDown)).EndInit();
		this.saveToolStrip.ResumeLayout(false);
		this.saveToolStrip.PerformLayout();
		((ISupportInitialize)(this.gapUpDown)).EndInit();
		((ISupportInitialize)(this.cellWidthUpDown)).EndInit();
		((ISupportInitialize)(this.cellHeightUpDown)).EndInit();
		((ISupportInitialize)(this.marginUpDown)).EndInit();
		((ISupportInitialize)(this.countUpDown)).EndInit();
		((ISupportInitialize)(this.frameWidthUpDown)).EndInit();
		this.ResumeLayout(false);
	}

	public Device GetHostContext()
	{
		return (Device)(object)host;
	}

	private void OnTableScroll(object sender, ScrollEventArgs e)
	{
		if (e.Type == ScrollEventType.ThumbTrack && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
		{
			if (e.NewValue != layoutTable.AutoScrollPosition.Y)
			{
				layoutTable.AutoScrollPosition = new Point(layoutTable.AutoScrollPosition.X, e.NewValue);
			}
		}
	}

	private void OnProfileSelected(object sender, EventArgs e)
	{
		try
		{
			if (isSuspended || profileComboBox.SelectedIndex < 1)
			{
				return;
			}
			if (profileComboBox.SelectedItem == null || !(profileComboBox.SelectedItem is ProfileItem))
			{
				return;
			}
			string key = (profileComboBox.SelectedItem as ProfileItem).FilePath;
			ViewSettings settings = new ViewSettings();
			if (!settings.LoadSection(key))
			{
				return;
			}
			GetHostContext().evaluator.Block.Panels.CopyFrom(settings);
			Publish(this, 2, null);
		}
		catch
		{
		}
	}

	private void OnSaveProfileClick(object sender, EventArgs e)
	{
		ViewSettings settings = new ViewSettings();
		if (saveDialog == null)
		{
			saveDialog = new SaveFileDialog();
			saveDialog.Title = StringTable.Get(-300776504);
			saveDialog.Filter = string.Concat(StringTable.Get(-300775244), settings.TypeKey());
		}
		if (FileHelper.EnsureDirectory(GetHostContext().Compiler.GetSettingsFolder()))
		{
			saveDialog.InitialDirectory = GetHostContext().Compiler.GetSettingsFolder();
		}
		if (saveDialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		if (!GetHostContext().evaluator.Block.Panels.SaveSection(saveDialog.FileName))
		{
			string caption = TranslateText(StringTable.Get(-300776452), StringTable.Get(-300776957));
			string message = TranslateText(StringTable.Get(-300776929), StringTable.Get(-300776899));
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		LoadProfiles(Path.GetFileNameWithoutExtension(saveDialog.FileName));
	}

	private void OnModeChanged(object sender, EventArgs e)
	{
		int mode = modeComboBox.GetSelectedNumber(0);
		if (mode == 0)
		{
			countLabel.Text = StringTable.Get(-300775651);
		}
		else
		{
			countLabel.Text = StringTable.Get(-300774555);
		}
		OnValueChanged(sender, e);
	}

	private void OnFrameChanged(object sender, EventArgs e)
	{
		int frame = frameComboBox.GetSelectedNumber(0);
		bool enabled = frame != 0;
		frameWidthLabel.Enabled = frameWidthUnitLabel.Enabled = frameWidthUpDown.Enabled = enabled;
		OnValueChanged(sender, e);
	}

	private void OnValueChanged(object sender, EventArgs e)
	{
		ApplySettings();
	}

	public override void vl()
	{
	}

	public override void OnDeactivated()
	{
		base.OnDeactivated();
		LoadProfiles(string.Empty);
		OnActivated();
	}

	public override void OnActivated()
	{
		isSuspended = true;
		ViewSettings settings = GetHostContext().evaluator.Block.Panels;
		marginUpDown.Value = (decimal)settings.Margin.Left;
		modeComboBox.SelectByNumber(settings.Mode, 0);
		if (settings.Mode == 0)
		{
			countUpDown.Value = (decimal)settings.Columns;
		}
		else
		{
			countUpDown.Value = (decimal)settings.Rows;
		}
		gapUpDown.Value = (decimal)settings.Gap.Width;
		cellWidthUpDown.Value = (decimal)settings.Cell.Width;
		cellHeightUpDown.Value = (decimal)settings.Cell.Height;
		paddingUpDown.Value = (decimal)settings.Padding.Left;
		fillOrderComboBox.SelectByNumber(settings.tileFrame.fillOrder, 0);
		alignmentComboBox.SelectByNumber(settings.tileFrame.alignment, 1);
		frameComboBox.SelectByNumber(settings.tileFrame.frameKind, 2);
		frameWidthUpDown.Value = (decimal)settings.tileFrame.frameWidth;
		isSuspended = false;
	}

	public void SelectDefaultProfile()
	{
		if (profileComboBox.Items.Count > 0)
		{
			isSuspended = true;
			profileComboBox.SelectedIndex = 0;
			isSuspended = false;
		}
	}

	private void LoadProfiles(string selectName)
	{
		profileComboBox.BeginUpdate();
		profileComboBox.Items.Clear();
		profileComboBox.Items.Add(ProfileSet.GetPrimary());
		try
		{
			ViewSettings settings = new ViewSettings();
			List<string> files = FileListing.GetFilesWithExtension(GetHostContext().Compiler.GetSettingsFolder(), settings.TypeKey(), false);
			files.Sort();
			foreach (string file in files)
			{
				profileComboBox.Items.Add(new ProfileItem(file));
			}
		}
		catch
		{
		}
		isSuspended = true;
		int index = -1;
		if (!string.IsNullOrEmpty(selectName))
		{
			index = profileComboBox.FindString(selectName);
		}
		if (index >= 0 && index < profileComboBox.Items.Count)
		{
			profileComboBox.SelectedIndex = index;
		}
		else
		{
			profileComboBox.SelectedIndex = 0;
		}
		isSuspended = false;
		profileComboBox.EndUpdate();
	}

	private void FillModeOptions()
	{
		int selected = modeComboBox.GetSelectedNumber(0);
		modeComboBox.BeginUpdate();
		modeComboBox.Items.Clear();
		modeComboBox.AddItem(StringTable.Get(-300774530), 0);
		modeComboBox.AddItem(StringTable.Get(-300774527), 1);
		modeComboBox.SelectByNumber(selected, 0);
		modeComboBox.EndUpdate();
	}

	private void FillFillOrderOptions()
	{
		int selected = fillOrderComboBox.GetSelectedNumber(0);
		fillOrderComboBox.BeginUpdate();
		fillOrderComboBox.Items.Clear();
		fillOrderComboBox.AddItem(StringTable.Get(-300774530), 0);
		fillOrderComboBox.AddItem(StringTable.Get(-300774527), 1);
		fillOrderComboBox.SelectByNumber(selected, 0);
		fillOrderComboBox.EndUpdate();
	}

	private void FillAlignmentOptions()
	{
		int selected = alignmentComboBox.GetSelectedNumber(1);
		alignmentComboBox.BeginUpdate();
		alignmentComboBox.Items.Clear();
		alignmentComboBox.AddItem(StringTable.Get(-300769824), 0);
		alignmentComboBox.AddItem(StringTable.Get(-300769806), 1);
		alignmentComboBox.AddItem(StringTable.Get(-300770302), 2);
		alignmentComboBox.SelectByNumber(selected, 0);
		alignmentComboBox.EndUpdate();
		selected = frameComboBox.GetSelectedNumber(2);
		frameComboBox.BeginUpdate();
		frameComboBox.Items.Clear();
		frameComboBox.AddItem(StringTable.Get(-300769824), 0);
		frameComboBox.AddItem(StringTable.Get(-300770285), 1);
		frameComboBox.AddItem(StringTable.Get(-300770267), 2);
		frameComboBox.SelectByNumber(selected, 0);
		frameComboBox.EndUpdate();
	}

	private void ApplySettings()
	{
		if (isSuspended)
		{
			return;
		}
		ViewSettings settings = GetHostContext().evaluator.Block.Panels;
		settings.Margin.SetUniform((int)marginUpDown.Value);
		settings.Mode = modeComboBox.GetSelectedNumber(0);
		if (settings.Mode == 0)
		{
			settings.Rows = -1;
			settings.Columns = (int)countUpDown.Value;
		}
		else
		{
			settings.Columns = -1;
			settings.Rows = (int)countUpDown.Value;
		}
		settings.Gap.Width = settings.Gap.Height = (int)gapUpDown.Value;
		settings.Cell.Width = (int)cellWidthUpDown.Value;
		settings.Cell.Height = (int)cellHeightUpDown.Value;
		settings.Padding.SetUniform((int)paddingUpDown.Value);
		settings.tileFrame.fillOrder = fillOrderComboBox.GetSelectedNumber(0);
		settings.tileFrame.alignment = alignmentComboBox.GetSelectedNumber(1);
		settings.tileFrame.frameKind = frameComboBox.GetSelectedNumber(2);
		settings.tileFrame.frameWidth = (int)frameWidthUpDown.Value;
		settings.tileFrame.padding = (int)paddingUpDown.Value;
		Publish(this, 1, null);
	}
}
