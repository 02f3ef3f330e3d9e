/*
 * Edits a theme object reached through GetHost().evaluator.Block.Layout, with controls in four
 * groups: session (Primary.First), logged in (Secondary.First), logged out (Secondary.Second) and
 * association (Highlight). OnActivated copies the theme into the controls. Every control event
 * then goes through OnValueChanged or a swap handler to ApplyChanges, which writes all controls
 * back into the theme and calls Publish with code 1. A profile combo lists theme files from the
 * settings folder: choosing one loads it into the theme and publishes code 2, and the save button
 * writes the theme to a new file. The shared isSuspended flag stops control updates made by code
 * from being written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class PaletteSettingsPanel : BufferedNotifier
{
	private System.Windows.Forms.Label activeProfileLabel;
	private System.Windows.Forms.ComboBox profileComboBox;
	private ThemedToolStrip profileToolStrip;
	private System.Windows.Forms.ToolStripButton saveProfileButton;
	private System.Windows.Forms.Label sessionHeaderLabel;
	private System.Windows.Forms.Label sessionSeparator;
	private System.Windows.Forms.Label sessionWidthLabel;
	private System.Windows.Forms.NumericUpDown sessionWidthUpDown;
	private System.Windows.Forms.Label sessionWidthUnitLabel;
	private System.Windows.Forms.Label sessionMarginLabel;
	private TaggedComboBox sessionMarginComboBox;
	private System.Windows.Forms.Label sessionOutlineLabel;
	private ColorButton sessionOutlineColor1;
	private System.Windows.Forms.Label sessionSwapLabel;
	private ColorButton sessionOutlineColor2;
	private System.Windows.Forms.Label sessionBackgroundLabel;
	private TaggedComboBox sessionBackgroundComboBox;
	private System.Windows.Forms.Label sessionHorizontalLabel;
	private System.Windows.Forms.NumericUpDown sessionHorizontalUpDown;
	private System.Windows.Forms.Label sessionHorizontalUnitLabel;
	private System.Windows.Forms.Label sessionImageLabel;
	private ColorButton sessionImageColor;
	private System.Windows.Forms.Label loggedInHeaderLabel;
	private System.Windows.Forms.Label loggedInSeparator;
	private System.Windows.Forms.Label loggedInWidthLabel;
	private System.Windows.Forms.NumericUpDown loggedInWidthUpDown;
	private System.Windows.Forms.Label loggedInWidthUnitLabel;
	private System.Windows.Forms.Label loggedInMarginLabel;
	private TaggedComboBox loggedInMarginComboBox;
	private System.Windows.Forms.Label loggedInOutlineLabel;
	private ColorButton loggedInOutlineColor1;
	private System.Windows.Forms.Label loggedInSwapLabel;
	private ColorButton loggedInOutlineColor2;
	private System.Windows.Forms.Label loggedInBackgroundLabel;
	private TaggedComboBox loggedInBackgroundComboBox;
	private System.Windows.Forms.Label loggedInHorizontalLabel;
	private System.Windows.Forms.NumericUpDown loggedInHorizontalUpDown;
	private System.Windows.Forms.Label loggedInHorizontalUnitLabel;
	private System.Windows.Forms.Label loggedInImageLabel;
	private ColorButton loggedInImageColor;
	private System.Windows.Forms.Label loggedInPositionLabel;
	private FontButton loggedInFontButton;
	private System.Windows.Forms.Label loggedInPreviewLabel;
	private ColorButton loggedInPreviewColor;
	private System.Windows.Forms.Label loggedOutSeparator;
	private System.Windows.Forms.Label loggedOutHeaderLabel;
	private System.Windows.Forms.Label loggedOutWidthLabel;
	private System.Windows.Forms.NumericUpDown loggedOutWidthUpDown;
	private System.Windows.Forms.Label loggedOutWidthUnitLabel;
	private System.Windows.Forms.Label loggedOutImageLabel;
	private System.Windows.Forms.Label loggedOutBackgroundLabel;
	private System.Windows.Forms.Label loggedOutOutlineLabel;
	private System.Windows.Forms.Label loggedOutMarginLabel;
	private TaggedComboBox loggedOutMarginComboBox;
	private ColorButton loggedOutOutlineColor1;
	private System.Windows.Forms.Label loggedOutSwapLabel;
	private ColorButton loggedOutOutlineColor2;
	private TaggedComboBox loggedOutBackgroundComboBox;
	private ColorButton loggedOutImageColor;
	private System.Windows.Forms.Label loggedOutHorizontalLabel;
	private System.Windows.Forms.NumericUpDown loggedOutHorizontalUpDown;
	private System.Windows.Forms.Label loggedOutPreviewLabel;
	private System.Windows.Forms.Label loggedOutPositionLabel;
	private System.Windows.Forms.Label loggedOutHorizontalUnitLabel;
	private FontButton loggedOutFontButton;
	private ColorButton loggedOutPreviewColor;
	private System.Windows.Forms.Label settingsLabel;
	private System.Windows.Forms.ComboBox settingsComboBox;
	private System.Windows.Forms.Label associationHeaderLabel;
	private System.Windows.Forms.Label associationSeparator;
	private System.Windows.Forms.Label associationOutlineLabel;
	private ColorButton associationOutlineColor1;
	private System.Windows.Forms.Label associationSwapLabel;
	private ColorButton associationOutlineColor2;
	private System.Windows.Forms.Label associationImageLabel;
	private ColorButton associationImageColor;
	/// <summary>
	/// Four columns: labels in column 0, the main editor in column 1, a unit label or swap icon in
	/// column 2, and the second outline color in column 3. The last column takes all remaining
	/// width.
	/// </summary>
	private System.Windows.Forms.TableLayoutPanel layoutPanel;
	/// <summary>
	/// Created on the first save click and reused afterwards; its filter and title are set only at
	/// creation.
	/// </summary>
	private System.Windows.Forms.SaveFileDialog saveDialog;

	/// <summary>
	/// InitializeComponent must run before RefreshContent, because the fill methods need the combo
	/// boxes. Handlers are attached only after the combos are filled, so that first fill raises
	/// nothing here.
	/// </summary>
	public PaletteSettingsPanel(AppContext2 context) : base(context)
	{
		InitializeComponent();
		RefreshContent();
		this.layoutPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.OnLayoutScroll);
		this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.OnProfileSelected);
		this.settingsComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSettingsSelected);
		// Draws the tool strip with no background or border and a corner radius of 1, so the save
		// button sits flat on the panel.
		this.profileToolStrip.GetRenderer().cornerRadius = 1;
		this.profileToolStrip.GetRenderer().drawBackground = false;
		this.profileToolStrip.GetRenderer().drawBorder = false;
		this.saveProfileButton.Click += new System.EventHandler(this.OnSaveProfileClick);
		// Every editor shares OnValueChanged. Color buttons register both a changed and a click
		// handler, so a click alone also rewrites the whole theme.
		this.sessionWidthUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.sessionMarginComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.sessionOutlineColor1.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.sessionOutlineColor1.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.sessionOutlineColor2.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.sessionOutlineColor2.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.sessionBackgroundComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.sessionHorizontalUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.sessionImageColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.sessionImageColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		// Each swap icon is a plain label with a click handler that exchanges that group's two
		// outline colors.
		this.sessionSwapLabel.Click += new System.EventHandler(this.OnSwapSessionOutlines);
		this.loggedInWidthUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedInMarginComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedInOutlineColor1.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInOutlineColor1.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInOutlineColor2.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInOutlineColor2.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInBackgroundComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedInHorizontalUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedInImageColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInImageColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInSwapLabel.Click += new System.EventHandler(this.OnSwapLoggedInOutlines);
		this.loggedInFontButton.AddFontChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInPreviewColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedInPreviewColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutWidthUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedOutMarginComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedOutOutlineColor1.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutOutlineColor1.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutOutlineColor2.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutOutlineColor2.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutBackgroundComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedOutHorizontalUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
		this.loggedOutImageColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutImageColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutSwapLabel.Click += new System.EventHandler(this.OnSwapLoggedOutOutlines);
		this.loggedOutFontButton.AddFontChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutPreviewColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.loggedOutPreviewColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.associationOutlineColor1.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.associationOutlineColor1.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.associationOutlineColor2.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.associationOutlineColor2.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.associationImageColor.AddChangedHandler(new System.EventHandler(this.OnValueChanged));
		this.associationImageColor.AddClickHandler(new System.EventHandler(this.OnValueChanged));
		this.associationSwapLabel.Click += new System.EventHandler(this.OnSwapAssociationOutlines);
	}
	/// <summary>
	/// Builds a 41-row table. Rows 2, 4, 13, 24, 35 and 40 are fixed 20 px gaps around the profile
	/// rows and between sections; all other rows size to their content. Headers and separators span
	/// all four columns.
	/// </summary>
	private void InitializeComponent()
	{
		this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
		this.loggedOutPreviewLabel = new System.Windows.Forms.Label();
		this.loggedOutPositionLabel = new System.Windows.Forms.Label();
		this.loggedOutImageLabel = new System.Windows.Forms.Label();
		this.loggedOutBackgroundLabel = new System.Windows.Forms.Label();
		this.loggedOutOutlineLabel = new System.Windows.Forms.Label();
		this.loggedOutMarginLabel = new System.Windows.Forms.Label();
		this.loggedOutWidthLabel = new System.Windows.Forms.Label();
		this.loggedOutSeparator = new System.Windows.Forms.Label();
		this.loggedOutHeaderLabel = new System.Windows.Forms.Label();
		this.loggedInPreviewLabel = new System.Windows.Forms.Label();
		this.loggedInPositionLabel = new System.Windows.Forms.Label();
		this.loggedInImageLabel = new System.Windows.Forms.Label();
		this.loggedInHorizontalLabel = new System.Windows.Forms.Label();
		this.loggedInBackgroundLabel = new System.Windows.Forms.Label();
		this.loggedInOutlineLabel = new System.Windows.Forms.Label();
		this.loggedInMarginLabel = new System.Windows.Forms.Label();
		this.loggedInWidthLabel = new System.Windows.Forms.Label();
		this.loggedInSeparator = new System.Windows.Forms.Label();
		this.loggedInHeaderLabel = new System.Windows.Forms.Label();
		this.sessionImageLabel = new System.Windows.Forms.Label();
		this.sessionHorizontalLabel = new System.Windows.Forms.Label();
		this.sessionBackgroundLabel = new System.Windows.Forms.Label();
		this.sessionOutlineLabel = new System.Windows.Forms.Label();
		this.sessionMarginLabel = new System.Windows.Forms.Label();
		this.sessionWidthLabel = new System.Windows.Forms.Label();
		this.sessionSeparator = new System.Windows.Forms.Label();
		this.profileComboBox = new System.Windows.Forms.ComboBox();
		this.activeProfileLabel = new System.Windows.Forms.Label();
		this.profileToolStrip = new ThemedToolStrip();
		this.saveProfileButton = new System.Windows.Forms.ToolStripButton();
		this.sessionHeaderLabel = new System.Windows.Forms.Label();
		this.sessionWidthUpDown = new System.Windows.Forms.NumericUpDown();
		this.sessionWidthUnitLabel = new System.Windows.Forms.Label();
		this.sessionMarginComboBox = new TaggedComboBox();
		this.sessionOutlineColor1 = new ColorButton();
		this.sessionSwapLabel = new System.Windows.Forms.Label();
		this.sessionOutlineColor2 = new ColorButton();
		this.sessionBackgroundComboBox = new TaggedComboBox();
		this.sessionHorizontalUpDown = new System.Windows.Forms.NumericUpDown();
		this.sessionHorizontalUnitLabel = new System.Windows.Forms.Label();
		this.sessionImageColor = new ColorButton();
		this.loggedInWidthUpDown = new System.Windows.Forms.NumericUpDown();
		this.loggedInWidthUnitLabel = new System.Windows.Forms.Label();
		this.loggedInOutlineColor1 = new ColorButton();
		this.loggedInSwapLabel = new System.Windows.Forms.Label();
		this.loggedInOutlineColor2 = new ColorButton();
		this.loggedInBackgroundComboBox = new TaggedComboBox();
		this.loggedInHorizontalUpDown = new System.Windows.Forms.NumericUpDown();
		this.loggedInHorizontalUnitLabel = new System.Windows.Forms.Label();
		this.loggedInImageColor = new ColorButton();
		this.loggedInFontButton = new FontButton();
		this.loggedInPreviewColor = new ColorButton();
		this.loggedOutWidthUpDown = new System.Windows.Forms.NumericUpDown();
		this.loggedOutWidthUnitLabel = new System.Windows.Forms.Label();
		this.loggedOutMarginComboBox = new TaggedComboBox();
		this.loggedOutOutlineColor1 = new ColorButton();
		this.loggedOutSwapLabel = new System.Windows.Forms.Label();
		this.loggedOutOutlineColor2 = new ColorButton();
		this.loggedOutBackgroundComboBox = new TaggedComboBox();
		this.loggedOutImageColor = new ColorButton();
		this.loggedOutHorizontalLabel = new System.Windows.Forms.Label();
		this.loggedOutHorizontalUpDown = new System.Windows.Forms.NumericUpDown();
		this.loggedOutHorizontalUnitLabel = new System.Windows.Forms.Label();
		this.loggedOutFontButton = new FontButton();
		this.loggedOutPreviewColor = new ColorButton();
		this.settingsLabel = new System.Windows.Forms.Label();
		this.settingsComboBox = new System.Windows.Forms.ComboBox();
		this.loggedInMarginComboBox = new TaggedComboBox();
		this.associationHeaderLabel = new System.Windows.Forms.Label();
		this.associationSeparator = new System.Windows.Forms.Label();
		this.associationOutlineLabel = new System.Windows.Forms.Label();
		this.associationOutlineColor1 = new ColorButton();
		this.associationSwapLabel = new System.Windows.Forms.Label();
		this.associationOutlineColor2 = new ColorButton();
		this.associationImageLabel = new System.Windows.Forms.Label();
		this.associationImageColor = new ColorButton();
		this.layoutPanel.SuspendLayout();
		this.profileToolStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.sessionWidthUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.sessionHorizontalUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedInWidthUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedInHorizontalUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedOutWidthUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedOutHorizontalUpDown)).BeginInit();
		base.SuspendLayout();
		this.layoutPanel.AutoScroll = true;
		this.layoutPanel.ColumnCount = 4;
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		this.layoutPanel.Controls.Add(this.loggedOutPreviewLabel, 0, 34);
		this.layoutPanel.Controls.Add(this.loggedOutPositionLabel, 0, 33);
		this.layoutPanel.Controls.Add(this.loggedOutImageLabel, 0, 32);
		this.layoutPanel.Controls.Add(this.loggedOutBackgroundLabel, 0, 30);
		this.layoutPanel.Controls.Add(this.loggedOutOutlineLabel, 0, 29);
		this.layoutPanel.Controls.Add(this.loggedOutMarginLabel, 0, 28);
		this.layoutPanel.Controls.Add(this.loggedOutWidthLabel, 0, 27);
		this.layoutPanel.Controls.Add(this.loggedOutSeparator, 0, 26);
		this.layoutPanel.Controls.Add(this.loggedOutHeaderLabel, 0, 25);
		this.layoutPanel.Controls.Add(this.loggedInPreviewLabel, 0, 23);
		this.layoutPanel.Controls.Add(this.loggedInPositionLabel, 0, 22);
		this.layoutPanel.Controls.Add(this.loggedInImageLabel, 0, 21);
		this.layoutPanel.Controls.Add(this.loggedInHorizontalLabel, 0, 20);
		this.layoutPanel.Controls.Add(this.loggedInBackgroundLabel, 0, 19);
		this.layoutPanel.Controls.Add(this.loggedInOutlineLabel, 0, 18);
		this.layoutPanel.Controls.Add(this.loggedInMarginLabel, 0, 17);
		this.layoutPanel.Controls.Add(this.loggedInWidthLabel, 0, 16);
		this.layoutPanel.Controls.Add(this.loggedInSeparator, 0, 15);
		this.layoutPanel.Controls.Add(this.loggedInHeaderLabel, 0, 14);
		this.layoutPanel.Controls.Add(this.sessionImageLabel, 0, 12);
		this.layoutPanel.Controls.Add(this.sessionHorizontalLabel, 0, 11);
		this.layoutPanel.Controls.Add(this.sessionBackgroundLabel, 0, 10);
		this.layoutPanel.Controls.Add(this.sessionOutlineLabel, 0, 9);
		this.layoutPanel.Controls.Add(this.sessionMarginLabel, 0, 8);
		this.layoutPanel.Controls.Add(this.sessionWidthLabel, 0, 7);
		this.layoutPanel.Controls.Add(this.sessionSeparator, 0, 6);
		this.layoutPanel.Controls.Add(this.profileComboBox, 1, 0);
		this.layoutPanel.Controls.Add(this.activeProfileLabel, 0, 0);
		this.layoutPanel.Controls.Add(this.profileToolStrip, 1, 1);
		this.layoutPanel.Controls.Add(this.sessionHeaderLabel, 0, 5);
		this.layoutPanel.Controls.Add(this.sessionWidthUpDown, 1, 7);
		this.layoutPanel.Controls.Add(this.sessionWidthUnitLabel, 2, 7);
		this.layoutPanel.Controls.Add(this.sessionMarginComboBox, 1, 8);
		this.layoutPanel.Controls.Add(this.sessionOutlineColor1, 1, 9);
		this.layoutPanel.Controls.Add(this.sessionSwapLabel, 2, 9);
		this.layoutPanel.Controls.Add(this.sessionOutlineColor2, 3, 9);
		this.layoutPanel.Controls.Add(this.sessionBackgroundComboBox, 1, 10);
		this.layoutPanel.Controls.Add(this.sessionHorizontalUpDown, 1, 11);
		this.layoutPanel.Controls.Add(this.sessionHorizontalUnitLabel, 2, 11);
		this.layoutPanel.Controls.Add(this.sessionImageColor, 1, 12);
		this.layoutPanel.Controls.Add(this.loggedInWidthUpDown, 1, 16);
		this.layoutPanel.Controls.Add(this.loggedInWidthUnitLabel, 2, 16);
		this.layoutPanel.Controls.Add(this.loggedInOutlineColor1, 1, 18);
		this.layoutPanel.Controls.Add(this.loggedInSwapLabel, 2, 18);
		this.layoutPanel.Controls.Add(this.loggedInOutlineColor2, 3, 18);
		this.layoutPanel.Controls.Add(this.loggedInBackgroundComboBox, 1, 19);
		this.layoutPanel.Controls.Add(this.loggedInHorizontalUpDown, 1, 20);
		this.layoutPanel.Controls.Add(this.loggedInHorizontalUnitLabel, 2, 20);
		this.layoutPanel.Controls.Add(this.loggedInImageColor, 1, 21);
		this.layoutPanel.Controls.Add(this.loggedInFontButton, 1, 22);
		this.layoutPanel.Controls.Add(this.loggedInPreviewColor, 1, 23);
		this.layoutPanel.Controls.Add(this.loggedOutWidthUpDown, 1, 27);
		this.layoutPanel.Controls.Add(this.loggedOutWidthUnitLabel, 2, 27);
		this.layoutPanel.Controls.Add(this.loggedOutMarginComboBox, 1, 28);
		this.layoutPanel.Controls.Add(this.loggedOutOutlineColor1, 1, 29);
		this.layoutPanel.Controls.Add(this.loggedOutSwapLabel, 2, 29);
		this.layoutPanel.Controls.Add(this.loggedOutOutlineColor2, 3, 29);
		this.layoutPanel.Controls.Add(this.loggedOutBackgroundComboBox, 1, 30);
		this.layoutPanel.Controls.Add(this.loggedOutImageColor, 1, 32);
		this.layoutPanel.Controls.Add(this.loggedOutHorizontalLabel, 0, 31);
		this.layoutPanel.Controls.Add(this.loggedOutHorizontalUpDown, 1, 31);
		this.layoutPanel.Controls.Add(this.loggedOutHorizontalUnitLabel, 2, 31);
		this.layoutPanel.Controls.Add(this.loggedOutFontButton, 1, 33);
		this.layoutPanel.Controls.Add(this.loggedOutPreviewColor, 1, 34);
		this.layoutPanel.Controls.Add(this.settingsLabel, 0, 3);
		this.layoutPanel.Controls.Add(this.settingsComboBox, 1, 3);
		this.layoutPanel.Controls.Add(this.loggedInMarginComboBox, 1, 17);
		this.layoutPanel.Controls.Add(this.associationHeaderLabel, 0, 36);
		this.layoutPanel.Controls.Add(this.associationSeparator, 0, 37);
		this.layoutPanel.Controls.Add(this.associationOutlineLabel, 0, 38);
		this.layoutPanel.Controls.Add(this.associationOutlineColor1, 1, 38);
		this.layoutPanel.Controls.Add(this.associationSwapLabel, 2, 38);
		this.layoutPanel.Controls.Add(this.associationOutlineColor2, 3, 38);
		this.layoutPanel.Controls.Add(this.associationImageLabel, 0, 39);
		this.layoutPanel.Controls.Add(this.associationImageColor, 1, 39);
		this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.layoutPanel.Location = new System.Drawing.Point(0, 0);
		this.layoutPanel.Name = "flowLayoutPanel1";
		this.layoutPanel.Padding = new System.Windows.Forms.Padding(10);
		this.layoutPanel.RowCount = 41;
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		this.layoutPanel.Size = new System.Drawing.Size(349, 974);
		this.layoutPanel.TabIndex = 0;
		this.loggedOutPreviewLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutPreviewLabel.AutoSize = true;
		this.loggedOutPreviewLabel.Location = new System.Drawing.Point(10, 819);
		this.loggedOutPreviewLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutPreviewLabel.Name = "label81";
		this.loggedOutPreviewLabel.Size = new System.Drawing.Size(54, 13);
		this.loggedOutPreviewLabel.TabIndex = 65;
		this.loggedOutPreviewLabel.Text = "Preview1";
		this.loggedOutPreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutPositionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutPositionLabel.AutoSize = true;
		this.loggedOutPositionLabel.Location = new System.Drawing.Point(10, 792);
		this.loggedOutPositionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutPositionLabel.Name = "label79";
		this.loggedOutPositionLabel.Size = new System.Drawing.Size(49, 13);
		this.loggedOutPositionLabel.TabIndex = 63;
		this.loggedOutPositionLabel.Text = "Position:";
		this.loggedOutPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutImageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutImageLabel.AutoSize = true;
		this.loggedOutImageLabel.Location = new System.Drawing.Point(10, 765);
		this.loggedOutImageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutImageLabel.Name = "label82";
		this.loggedOutImageLabel.Size = new System.Drawing.Size(64, 13);
		this.loggedOutImageLabel.TabIndex = 61;
		this.loggedOutImageLabel.Text = "Image URL:";
		this.loggedOutImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutBackgroundLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutBackgroundLabel.AutoSize = true;
		this.loggedOutBackgroundLabel.Location = new System.Drawing.Point(10, 712);
		this.loggedOutBackgroundLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutBackgroundLabel.Name = "label92";
		this.loggedOutBackgroundLabel.Size = new System.Drawing.Size(62, 13);
		this.loggedOutBackgroundLabel.TabIndex = 56;
		this.loggedOutBackgroundLabel.Text = "Background:";
		this.loggedOutBackgroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutOutlineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutOutlineLabel.AutoSize = true;
		this.loggedOutOutlineLabel.Location = new System.Drawing.Point(10, 685);
		this.loggedOutOutlineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutOutlineLabel.Name = "label64";
		this.loggedOutOutlineLabel.Size = new System.Drawing.Size(45, 13);
		this.loggedOutOutlineLabel.TabIndex = 52;
		this.loggedOutOutlineLabel.Text = "Outlines";
		this.loggedOutOutlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutMarginLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutMarginLabel.AutoSize = true;
		this.loggedOutMarginLabel.Location = new System.Drawing.Point(10, 658);
		this.loggedOutMarginLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutMarginLabel.Name = "label5";
		this.loggedOutMarginLabel.Size = new System.Drawing.Size(43, 13);
		this.loggedOutMarginLabel.TabIndex = 50;
		this.loggedOutMarginLabel.Text = "Margin:";
		this.loggedOutMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutWidthLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutWidthLabel.AutoSize = true;
		this.loggedOutWidthLabel.Location = new System.Drawing.Point(10, 631);
		this.loggedOutWidthLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutWidthLabel.Name = "label34";
		this.loggedOutWidthLabel.Size = new System.Drawing.Size(39, 13);
		this.loggedOutWidthLabel.TabIndex = 47;
		this.loggedOutWidthLabel.Text = "Width:";
		this.loggedOutSeparator.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedOutSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.layoutPanel.SetColumnSpan(this.loggedOutSeparator, 4);
		this.loggedOutSeparator.Location = new System.Drawing.Point(10, 614);
		this.loggedOutSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.loggedOutSeparator.Name = "label35";
		this.loggedOutSeparator.Size = new System.Drawing.Size(329, 1);
		this.loggedOutSeparator.TabIndex = 46;
		this.loggedOutHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutHeaderLabel.AutoSize = true;
		this.layoutPanel.SetColumnSpan(this.loggedOutHeaderLabel, 4);
		this.loggedOutHeaderLabel.Location = new System.Drawing.Point(10, 598);
		this.loggedOutHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutHeaderLabel.Name = "label56";
		this.loggedOutHeaderLabel.Size = new System.Drawing.Size(121, 13);
		this.loggedOutHeaderLabel.TabIndex = 45;
		this.loggedOutHeaderLabel.Text = "Logged Out Settings";
		this.loggedInPreviewLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInPreviewLabel.AutoSize = true;
		this.loggedInPreviewLabel.Location = new System.Drawing.Point(10, 558);
		this.loggedInPreviewLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInPreviewLabel.Name = "label8";
		this.loggedInPreviewLabel.Size = new System.Drawing.Size(54, 13);
		this.loggedInPreviewLabel.TabIndex = 43;
		this.loggedInPreviewLabel.Text = "Preview1";
		this.loggedInPreviewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInPositionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInPositionLabel.AutoSize = true;
		this.loggedInPositionLabel.Location = new System.Drawing.Point(10, 531);
		this.loggedInPositionLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInPositionLabel.Name = "label36";
		this.loggedInPositionLabel.Size = new System.Drawing.Size(49, 13);
		this.loggedInPositionLabel.TabIndex = 41;
		this.loggedInPositionLabel.Text = "Position:";
		this.loggedInPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInImageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInImageLabel.AutoSize = true;
		this.loggedInImageLabel.Location = new System.Drawing.Point(10, 504);
		this.loggedInImageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInImageLabel.Name = "label33";
		this.loggedInImageLabel.Size = new System.Drawing.Size(64, 13);
		this.loggedInImageLabel.TabIndex = 39;
		this.loggedInImageLabel.Text = "Image URL:";
		this.loggedInImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInHorizontalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInHorizontalLabel.AutoSize = true;
		this.loggedInHorizontalLabel.Location = new System.Drawing.Point(10, 477);
		this.loggedInHorizontalLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInHorizontalLabel.Name = "label7";
		this.loggedInHorizontalLabel.Size = new System.Drawing.Size(59, 13);
		this.loggedInHorizontalLabel.TabIndex = 36;
		this.loggedInHorizontalLabel.Text = "Horizontal:";
		this.loggedInHorizontalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInBackgroundLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInBackgroundLabel.AutoSize = true;
		this.loggedInBackgroundLabel.Location = new System.Drawing.Point(10, 451);
		this.loggedInBackgroundLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInBackgroundLabel.Name = "label12";
		this.loggedInBackgroundLabel.Size = new System.Drawing.Size(62, 13);
		this.loggedInBackgroundLabel.TabIndex = 34;
		this.loggedInBackgroundLabel.Text = "Background:";
		this.loggedInBackgroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInOutlineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInOutlineLabel.AutoSize = true;
		this.loggedInOutlineLabel.Location = new System.Drawing.Point(10, 424);
		this.loggedInOutlineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInOutlineLabel.Name = "label46";
		this.loggedInOutlineLabel.Size = new System.Drawing.Size(45, 13);
		this.loggedInOutlineLabel.TabIndex = 30;
		this.loggedInOutlineLabel.Text = "Outlines";
		this.loggedInOutlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInMarginLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInMarginLabel.AutoSize = true;
		this.loggedInMarginLabel.Location = new System.Drawing.Point(10, 397);
		this.loggedInMarginLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInMarginLabel.Name = "label26";
		this.loggedInMarginLabel.Size = new System.Drawing.Size(43, 13);
		this.loggedInMarginLabel.TabIndex = 28;
		this.loggedInMarginLabel.Text = "Margin:";
		this.loggedInMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInWidthLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInWidthLabel.AutoSize = true;
		this.loggedInWidthLabel.Location = new System.Drawing.Point(10, 370);
		this.loggedInWidthLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInWidthLabel.Name = "label24";
		this.loggedInWidthLabel.Size = new System.Drawing.Size(39, 13);
		this.loggedInWidthLabel.TabIndex = 25;
		this.loggedInWidthLabel.Text = "Width:";
		this.loggedInSeparator.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedInSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.layoutPanel.SetColumnSpan(this.loggedInSeparator, 4);
		this.loggedInSeparator.Location = new System.Drawing.Point(10, 353);
		this.loggedInSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.loggedInSeparator.Name = "label81";
		this.loggedInSeparator.Size = new System.Drawing.Size(329, 1);
		this.loggedInSeparator.TabIndex = 24;
		this.loggedInHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInHeaderLabel.AutoSize = true;
		this.layoutPanel.SetColumnSpan(this.loggedInHeaderLabel, 4);
		this.loggedInHeaderLabel.Location = new System.Drawing.Point(10, 337);
		this.loggedInHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedInHeaderLabel.Name = "label73";
		this.loggedInHeaderLabel.Size = new System.Drawing.Size(77, 13);
		this.loggedInHeaderLabel.TabIndex = 23;
		this.loggedInHeaderLabel.Text = "Logged In Settings";
		this.sessionImageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionImageLabel.AutoSize = true;
		this.sessionImageLabel.Location = new System.Drawing.Point(10, 297);
		this.sessionImageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionImageLabel.Name = "label75";
		this.sessionImageLabel.Size = new System.Drawing.Size(64, 13);
		this.sessionImageLabel.TabIndex = 21;
		this.sessionImageLabel.Text = "Image URL:";
		this.sessionImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionHorizontalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionHorizontalLabel.AutoSize = true;
		this.sessionHorizontalLabel.Location = new System.Drawing.Point(10, 270);
		this.sessionHorizontalLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionHorizontalLabel.Name = "label9";
		this.sessionHorizontalLabel.Size = new System.Drawing.Size(59, 13);
		this.sessionHorizontalLabel.TabIndex = 18;
		this.sessionHorizontalLabel.Text = "Horizontal:";
		this.sessionHorizontalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionBackgroundLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionBackgroundLabel.AutoSize = true;
		this.sessionBackgroundLabel.Location = new System.Drawing.Point(10, 244);
		this.sessionBackgroundLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionBackgroundLabel.Name = "label74";
		this.sessionBackgroundLabel.Size = new System.Drawing.Size(62, 13);
		this.sessionBackgroundLabel.TabIndex = 16;
		this.sessionBackgroundLabel.Text = "Background:";
		this.sessionBackgroundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionOutlineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionOutlineLabel.AutoSize = true;
		this.sessionOutlineLabel.Location = new System.Drawing.Point(10, 217);
		this.sessionOutlineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionOutlineLabel.Name = "label64";
		this.sessionOutlineLabel.Size = new System.Drawing.Size(45, 13);
		this.sessionOutlineLabel.TabIndex = 12;
		this.sessionOutlineLabel.Text = "Outlines";
		this.sessionOutlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionMarginLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionMarginLabel.AutoSize = true;
		this.sessionMarginLabel.Location = new System.Drawing.Point(10, 190);
		this.sessionMarginLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionMarginLabel.Name = "label68";
		this.sessionMarginLabel.Size = new System.Drawing.Size(43, 13);
		this.sessionMarginLabel.TabIndex = 10;
		this.sessionMarginLabel.Text = "Margin:";
		this.sessionMarginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionWidthLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionWidthLabel.AutoSize = true;
		this.sessionWidthLabel.Location = new System.Drawing.Point(10, 163);
		this.sessionWidthLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionWidthLabel.Name = "label3";
		this.sessionWidthLabel.Size = new System.Drawing.Size(39, 13);
		this.sessionWidthLabel.TabIndex = 7;
		this.sessionWidthLabel.Text = "Width:";
		this.sessionSeparator.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.sessionSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.layoutPanel.SetColumnSpan(this.sessionSeparator, 4);
		this.sessionSeparator.Location = new System.Drawing.Point(10, 146);
		this.sessionSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.sessionSeparator.Name = "label78";
		this.sessionSeparator.Size = new System.Drawing.Size(329, 1);
		this.sessionSeparator.TabIndex = 6;
		this.profileComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.profileComboBox, 3);
		this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.profileComboBox.FormattingEnabled = true;
		this.profileComboBox.Location = new System.Drawing.Point(109, 10);
		this.profileComboBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
		this.profileComboBox.Name = "comboBox4";
		this.profileComboBox.Size = new System.Drawing.Size(230, 21);
		this.profileComboBox.TabIndex = 1;
		this.activeProfileLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.activeProfileLabel.AutoSize = true;
		this.activeProfileLabel.Location = new System.Drawing.Point(10, 15);
		this.activeProfileLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.activeProfileLabel.Name = "label15";
		this.activeProfileLabel.Size = new System.Drawing.Size(73, 13);
		this.activeProfileLabel.TabIndex = 0;
		this.activeProfileLabel.Text = "Active Profile:";
		this.activeProfileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.profileToolStrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.layoutPanel.SetColumnSpan(this.profileToolStrip, 3);
		this.profileToolStrip.Dock = System.Windows.Forms.DockStyle.None;
		this.profileToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.profileToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
		{
			this.saveProfileButton
		});
		this.profileToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
		this.profileToolStrip.Location = new System.Drawing.Point(106, 37);
		this.profileToolStrip.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
		this.profileToolStrip.Name = "toolStrip1";
		this.profileToolStrip.Size = new System.Drawing.Size(199, 23);
		this.profileToolStrip.TabIndex = 2;
		this.saveProfileButton.Image = AppResources.GetBitmap61();
		this.saveProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.saveProfileButton.Name = "toolStripButton1";
		this.saveProfileButton.Size = new System.Drawing.Size(198, 20);
		this.saveProfileButton.Text = "Save As New Profile";
		this.sessionHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionHeaderLabel.AutoSize = true;
		this.layoutPanel.SetColumnSpan(this.sessionHeaderLabel, 4);
		this.sessionHeaderLabel.Location = new System.Drawing.Point(10, 130);
		this.sessionHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.sessionHeaderLabel.Name = "label76";
		this.sessionHeaderLabel.Size = new System.Drawing.Size(85, 13);
		this.sessionHeaderLabel.TabIndex = 5;
		this.sessionHeaderLabel.Text = "Session Settings";
		this.sessionWidthUpDown.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.sessionWidthUpDown.Location = new System.Drawing.Point(109, 160);
		this.sessionWidthUpDown.Name = "numericUpDown8";
		this.sessionWidthUpDown.Size = new System.Drawing.Size(60, 20);
		this.sessionWidthUpDown.TabIndex = 8;
		this.sessionWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.sessionWidthUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionWidthUnitLabel.AutoSize = true;
		this.sessionWidthUnitLabel.Location = new System.Drawing.Point(175, 163);
		this.sessionWidthUnitLabel.Name = "label55";
		this.sessionWidthUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.sessionWidthUnitLabel.TabIndex = 9;
		this.sessionWidthUnitLabel.Text = "px";
		this.sessionMarginComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.sessionMarginComboBox, 3);
		this.sessionMarginComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.sessionMarginComboBox.FormattingEnabled = true;
		this.sessionMarginComboBox.Location = new System.Drawing.Point(109, 186);
		this.sessionMarginComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.sessionMarginComboBox.Name = "comboBox16";
		this.sessionMarginComboBox.Size = new System.Drawing.Size(230, 21);
		this.sessionMarginComboBox.TabIndex = 11;
		this.sessionOutlineColor1.AllowDrop = true;
		this.sessionOutlineColor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionOutlineColor1.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.sessionOutlineColor1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.sessionOutlineColor1.Location = new System.Drawing.Point(109, 213);
		this.sessionOutlineColor1.Name = "pictureBox4";
		this.sessionOutlineColor1.SetColor(System.Drawing.Color.Black);
		this.sessionOutlineColor1.Size = new System.Drawing.Size(60, 21);
		this.sessionOutlineColor1.TabIndex = 13;
		this.sessionOutlineColor1.TabStop = false;
		this.sessionOutlineColor1.Text = "pictureBox1";
		this.sessionSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionSwapLabel.Image = AppResources.GetBitmap72();
		this.sessionSwapLabel.Location = new System.Drawing.Point(175, 213);
		this.sessionSwapLabel.Name = "label29";
		this.sessionSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.sessionSwapLabel.TabIndex = 14;
		this.sessionSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionOutlineColor2.AllowDrop = true;
		this.sessionOutlineColor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionOutlineColor2.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.sessionOutlineColor2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.sessionOutlineColor2.Location = new System.Drawing.Point(199, 213);
		this.sessionOutlineColor2.Name = "pictureBox14";
		this.sessionOutlineColor2.SetColor(System.Drawing.Color.Black);
		this.sessionOutlineColor2.Size = new System.Drawing.Size(60, 21);
		this.sessionOutlineColor2.TabIndex = 15;
		this.sessionOutlineColor2.TabStop = false;
		this.sessionOutlineColor2.Text = "pictureBox1";
		this.sessionBackgroundComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.sessionBackgroundComboBox, 3);
		this.sessionBackgroundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.sessionBackgroundComboBox.FormattingEnabled = true;
		this.sessionBackgroundComboBox.Location = new System.Drawing.Point(109, 240);
		this.sessionBackgroundComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.sessionBackgroundComboBox.Name = "comboBox23";
		this.sessionBackgroundComboBox.Size = new System.Drawing.Size(230, 21);
		this.sessionBackgroundComboBox.TabIndex = 17;
		this.sessionHorizontalUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionHorizontalUpDown.Location = new System.Drawing.Point(109, 267);
		this.sessionHorizontalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.sessionHorizontalUpDown.Name = "numericUpDown24";
		this.sessionHorizontalUpDown.Size = new System.Drawing.Size(60, 20);
		this.sessionHorizontalUpDown.TabIndex = 19;
		this.sessionHorizontalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.sessionHorizontalUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionHorizontalUnitLabel.AutoSize = true;
		this.sessionHorizontalUnitLabel.Location = new System.Drawing.Point(175, 270);
		this.sessionHorizontalUnitLabel.Name = "label80";
		this.sessionHorizontalUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.sessionHorizontalUnitLabel.TabIndex = 20;
		this.sessionHorizontalUnitLabel.Text = "px";
		this.sessionHorizontalUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.sessionImageColor.AllowDrop = true;
		this.sessionImageColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.sessionImageColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.sessionImageColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.sessionImageColor.Location = new System.Drawing.Point(109, 293);
		this.sessionImageColor.Name = "pictureBox4";
		this.sessionImageColor.SetColor(System.Drawing.Color.Black);
		this.sessionImageColor.Size = new System.Drawing.Size(60, 21);
		this.sessionImageColor.TabIndex = 22;
		this.sessionImageColor.TabStop = false;
		this.sessionImageColor.Text = "pictureBox1";
		this.loggedInWidthUpDown.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedInWidthUpDown.Location = new System.Drawing.Point(109, 367);
		this.loggedInWidthUpDown.Name = "numericUpDown25";
		this.loggedInWidthUpDown.Size = new System.Drawing.Size(60, 20);
		this.loggedInWidthUpDown.TabIndex = 26;
		this.loggedInWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.loggedInWidthUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInWidthUnitLabel.AutoSize = true;
		this.loggedInWidthUnitLabel.Location = new System.Drawing.Point(175, 370);
		this.loggedInWidthUnitLabel.Name = "label23";
		this.loggedInWidthUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.loggedInWidthUnitLabel.TabIndex = 27;
		this.loggedInWidthUnitLabel.Text = "px";
		this.loggedInOutlineColor1.AllowDrop = true;
		this.loggedInOutlineColor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInOutlineColor1.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedInOutlineColor1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedInOutlineColor1.Location = new System.Drawing.Point(109, 420);
		this.loggedInOutlineColor1.Name = "pictureBox1";
		this.loggedInOutlineColor1.SetColor(System.Drawing.Color.Black);
		this.loggedInOutlineColor1.Size = new System.Drawing.Size(60, 21);
		this.loggedInOutlineColor1.TabIndex = 31;
		this.loggedInOutlineColor1.TabStop = false;
		this.loggedInOutlineColor1.Text = "pictureBox1";
		this.loggedInSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInSwapLabel.Image = AppResources.GetBitmap72();
		this.loggedInSwapLabel.Location = new System.Drawing.Point(175, 420);
		this.loggedInSwapLabel.Name = "label51";
		this.loggedInSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.loggedInSwapLabel.TabIndex = 32;
		this.loggedInSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInOutlineColor2.AllowDrop = true;
		this.loggedInOutlineColor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInOutlineColor2.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedInOutlineColor2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedInOutlineColor2.Location = new System.Drawing.Point(199, 420);
		this.loggedInOutlineColor2.Name = "pictureBox3";
		this.loggedInOutlineColor2.SetColor(System.Drawing.Color.Black);
		this.loggedInOutlineColor2.Size = new System.Drawing.Size(60, 21);
		this.loggedInOutlineColor2.TabIndex = 33;
		this.loggedInOutlineColor2.TabStop = false;
		this.loggedInOutlineColor2.Text = "pictureBox1";
		this.loggedInBackgroundComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.loggedInBackgroundComboBox, 3);
		this.loggedInBackgroundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.loggedInBackgroundComboBox.FormattingEnabled = true;
		this.loggedInBackgroundComboBox.Location = new System.Drawing.Point(109, 447);
		this.loggedInBackgroundComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.loggedInBackgroundComboBox.Name = "comboBox3";
		this.loggedInBackgroundComboBox.Size = new System.Drawing.Size(230, 21);
		this.loggedInBackgroundComboBox.TabIndex = 35;
		this.loggedInHorizontalUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInHorizontalUpDown.Location = new System.Drawing.Point(109, 474);
		this.loggedInHorizontalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.loggedInHorizontalUpDown.Name = "numericUpDown26";
		this.loggedInHorizontalUpDown.Size = new System.Drawing.Size(60, 20);
		this.loggedInHorizontalUpDown.TabIndex = 37;
		this.loggedInHorizontalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.loggedInHorizontalUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInHorizontalUnitLabel.AutoSize = true;
		this.loggedInHorizontalUnitLabel.Location = new System.Drawing.Point(175, 477);
		this.loggedInHorizontalUnitLabel.Name = "label72";
		this.loggedInHorizontalUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.loggedInHorizontalUnitLabel.TabIndex = 38;
		this.loggedInHorizontalUnitLabel.Text = "px";
		this.loggedInHorizontalUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedInImageColor.AllowDrop = true;
		this.loggedInImageColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInImageColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedInImageColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedInImageColor.Location = new System.Drawing.Point(109, 500);
		this.loggedInImageColor.Name = "pictureBox3";
		this.loggedInImageColor.SetColor(System.Drawing.Color.Black);
		this.loggedInImageColor.Size = new System.Drawing.Size(60, 21);
		this.loggedInImageColor.TabIndex = 40;
		this.loggedInImageColor.TabStop = false;
		this.loggedInImageColor.Text = "pictureBox1";
		this.loggedInFontButton.AllowDrop = true;
		this.loggedInFontButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedInFontButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.layoutPanel.SetColumnSpan(this.loggedInFontButton, 3);
		this.loggedInFontButton.Font = new System.Drawing.Font("Verdana", 8.25f);
		this.loggedInFontButton.Location = new System.Drawing.Point(109, 527);
		this.loggedInFontButton.Margin = new System.Windows.Forms.Padding(3);
		this.loggedInFontButton.Name = "textBox25";
		this.loggedInFontButton.SetSelectedFont(new System.Drawing.Font("Verdana", 8.25f));
		this.loggedInFontButton.SetShowPreview(false);
		this.loggedInFontButton.Size = new System.Drawing.Size(227, 21);
		this.loggedInFontButton.TabIndex = 42;
		this.loggedInFontButton.Text = "-4125# 999px";
		this.loggedInFontButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.loggedInPreviewColor.AllowDrop = true;
		this.loggedInPreviewColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedInPreviewColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedInPreviewColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedInPreviewColor.Location = new System.Drawing.Point(109, 554);
		this.loggedInPreviewColor.Name = "pictureBox2";
		this.loggedInPreviewColor.SetColor(System.Drawing.Color.Black);
		this.loggedInPreviewColor.Size = new System.Drawing.Size(60, 21);
		this.loggedInPreviewColor.TabIndex = 44;
		this.loggedInPreviewColor.TabStop = false;
		this.loggedInPreviewColor.Text = "pictureBox1";
		this.loggedOutWidthUpDown.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedOutWidthUpDown.Location = new System.Drawing.Point(109, 628);
		this.loggedOutWidthUpDown.Name = "numericUpDown6";
		this.loggedOutWidthUpDown.Size = new System.Drawing.Size(60, 20);
		this.loggedOutWidthUpDown.TabIndex = 48;
		this.loggedOutWidthUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.loggedOutWidthUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutWidthUnitLabel.AutoSize = true;
		this.loggedOutWidthUnitLabel.Location = new System.Drawing.Point(175, 631);
		this.loggedOutWidthUnitLabel.Name = "label27";
		this.loggedOutWidthUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.loggedOutWidthUnitLabel.TabIndex = 49;
		this.loggedOutWidthUnitLabel.Text = "px";
		this.loggedOutMarginComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.loggedOutMarginComboBox, 3);
		this.loggedOutMarginComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.loggedOutMarginComboBox.FormattingEnabled = true;
		this.loggedOutMarginComboBox.Location = new System.Drawing.Point(109, 654);
		this.loggedOutMarginComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.loggedOutMarginComboBox.Name = "comboBox1";
		this.loggedOutMarginComboBox.Size = new System.Drawing.Size(230, 21);
		this.loggedOutMarginComboBox.TabIndex = 51;
		this.loggedOutOutlineColor1.AllowDrop = true;
		this.loggedOutOutlineColor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutOutlineColor1.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedOutOutlineColor1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedOutOutlineColor1.Location = new System.Drawing.Point(109, 681);
		this.loggedOutOutlineColor1.Name = "pictureBox4";
		this.loggedOutOutlineColor1.SetColor(System.Drawing.Color.Black);
		this.loggedOutOutlineColor1.Size = new System.Drawing.Size(60, 21);
		this.loggedOutOutlineColor1.TabIndex = 53;
		this.loggedOutOutlineColor1.TabStop = false;
		this.loggedOutOutlineColor1.Text = "pictureBox1";
		this.loggedOutSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutSwapLabel.Image = AppResources.GetBitmap72();
		this.loggedOutSwapLabel.Location = new System.Drawing.Point(175, 681);
		this.loggedOutSwapLabel.Name = "label20";
		this.loggedOutSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.loggedOutSwapLabel.TabIndex = 54;
		this.loggedOutSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutOutlineColor2.AllowDrop = true;
		this.loggedOutOutlineColor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutOutlineColor2.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedOutOutlineColor2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedOutOutlineColor2.Location = new System.Drawing.Point(199, 681);
		this.loggedOutOutlineColor2.Name = "pictureBox12";
		this.loggedOutOutlineColor2.SetColor(System.Drawing.Color.Black);
		this.loggedOutOutlineColor2.Size = new System.Drawing.Size(60, 21);
		this.loggedOutOutlineColor2.TabIndex = 55;
		this.loggedOutOutlineColor2.TabStop = false;
		this.loggedOutOutlineColor2.Text = "pictureBox1";
		this.loggedOutBackgroundComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.loggedOutBackgroundComboBox, 3);
		this.loggedOutBackgroundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.loggedOutBackgroundComboBox.FormattingEnabled = true;
		this.loggedOutBackgroundComboBox.Location = new System.Drawing.Point(109, 708);
		this.loggedOutBackgroundComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.loggedOutBackgroundComboBox.Name = "comboBox3";
		this.loggedOutBackgroundComboBox.Size = new System.Drawing.Size(230, 21);
		this.loggedOutBackgroundComboBox.TabIndex = 57;
		this.loggedOutImageColor.AllowDrop = true;
		this.loggedOutImageColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutImageColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedOutImageColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedOutImageColor.Location = new System.Drawing.Point(109, 761);
		this.loggedOutImageColor.Name = "pictureBox2";
		this.loggedOutImageColor.SetColor(System.Drawing.Color.Black);
		this.loggedOutImageColor.Size = new System.Drawing.Size(60, 21);
		this.loggedOutImageColor.TabIndex = 62;
		this.loggedOutImageColor.TabStop = false;
		this.loggedOutImageColor.Text = "pictureBox1";
		this.loggedOutHorizontalLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutHorizontalLabel.AutoSize = true;
		this.loggedOutHorizontalLabel.Location = new System.Drawing.Point(10, 738);
		this.loggedOutHorizontalLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.loggedOutHorizontalLabel.Name = "label10";
		this.loggedOutHorizontalLabel.Size = new System.Drawing.Size(59, 13);
		this.loggedOutHorizontalLabel.TabIndex = 58;
		this.loggedOutHorizontalLabel.Text = "Horizontal:";
		this.loggedOutHorizontalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutHorizontalUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutHorizontalUpDown.Location = new System.Drawing.Point(109, 735);
		this.loggedOutHorizontalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
		this.loggedOutHorizontalUpDown.Name = "numericUpDown7";
		this.loggedOutHorizontalUpDown.Size = new System.Drawing.Size(60, 20);
		this.loggedOutHorizontalUpDown.TabIndex = 59;
		this.loggedOutHorizontalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
		this.loggedOutHorizontalUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutHorizontalUnitLabel.AutoSize = true;
		this.loggedOutHorizontalUnitLabel.Location = new System.Drawing.Point(175, 738);
		this.loggedOutHorizontalUnitLabel.Name = "label54";
		this.loggedOutHorizontalUnitLabel.Size = new System.Drawing.Size(18, 13);
		this.loggedOutHorizontalUnitLabel.TabIndex = 60;
		this.loggedOutHorizontalUnitLabel.Text = "px";
		this.loggedOutHorizontalUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.loggedOutFontButton.AllowDrop = true;
		this.loggedOutFontButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.loggedOutFontButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.layoutPanel.SetColumnSpan(this.loggedOutFontButton, 3);
		this.loggedOutFontButton.Font = new System.Drawing.Font("Verdana", 8.25f);
		this.loggedOutFontButton.Location = new System.Drawing.Point(109, 788);
		this.loggedOutFontButton.Margin = new System.Windows.Forms.Padding(3);
		this.loggedOutFontButton.Name = "textBox14";
		this.loggedOutFontButton.SetSelectedFont(new System.Drawing.Font("Verdana", 8.25f));
		this.loggedOutFontButton.SetShowPreview(false);
		this.loggedOutFontButton.Size = new System.Drawing.Size(227, 21);
		this.loggedOutFontButton.TabIndex = 64;
		this.loggedOutFontButton.Text = "-4125# 999px";
		this.loggedOutFontButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.loggedOutPreviewColor.AllowDrop = true;
		this.loggedOutPreviewColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.loggedOutPreviewColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.loggedOutPreviewColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.loggedOutPreviewColor.Location = new System.Drawing.Point(109, 815);
		this.loggedOutPreviewColor.Name = "pictureBox8";
		this.loggedOutPreviewColor.SetColor(System.Drawing.Color.Black);
		this.loggedOutPreviewColor.Size = new System.Drawing.Size(60, 21);
		this.loggedOutPreviewColor.TabIndex = 66;
		this.loggedOutPreviewColor.TabStop = false;
		this.loggedOutPreviewColor.Text = "pictureBox1";
		this.settingsLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.settingsLabel.AutoSize = true;
		this.settingsLabel.Location = new System.Drawing.Point(10, 90);
		this.settingsLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.settingsLabel.Name = "label19";
		this.settingsLabel.Size = new System.Drawing.Size(53, 13);
		this.settingsLabel.TabIndex = 3;
		this.settingsLabel.Text = "Settings:";
		this.settingsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.settingsComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.settingsComboBox, 3);
		this.settingsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.settingsComboBox.FormattingEnabled = true;
		this.settingsComboBox.Location = new System.Drawing.Point(109, 86);
		this.settingsComboBox.Name = "comboBox8";
		this.settingsComboBox.Size = new System.Drawing.Size(227, 21);
		this.settingsComboBox.TabIndex = 4;
		this.loggedInMarginComboBox.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.layoutPanel.SetColumnSpan(this.loggedInMarginComboBox, 3);
		this.loggedInMarginComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.loggedInMarginComboBox.FormattingEnabled = true;
		this.loggedInMarginComboBox.Location = new System.Drawing.Point(109, 393);
		this.loggedInMarginComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.loggedInMarginComboBox.Name = "comboBox7";
		this.loggedInMarginComboBox.Size = new System.Drawing.Size(230, 21);
		this.loggedInMarginComboBox.TabIndex = 29;
		this.associationHeaderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationHeaderLabel.AutoSize = true;
		this.layoutPanel.SetColumnSpan(this.associationHeaderLabel, 4);
		this.associationHeaderLabel.Location = new System.Drawing.Point(10, 859);
		this.associationHeaderLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.associationHeaderLabel.Name = "label18";
		this.associationHeaderLabel.Size = new System.Drawing.Size(76, 13);
		this.associationHeaderLabel.TabIndex = 67;
		this.associationHeaderLabel.Text = "Setting Association";
		this.associationSeparator.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.associationSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.layoutPanel.SetColumnSpan(this.associationSeparator, 4);
		this.associationSeparator.Location = new System.Drawing.Point(10, 875);
		this.associationSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.associationSeparator.Name = "label17";
		this.associationSeparator.Size = new System.Drawing.Size(329, 1);
		this.associationSeparator.TabIndex = 68;
		this.associationOutlineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationOutlineLabel.AutoSize = true;
		this.associationOutlineLabel.Location = new System.Drawing.Point(10, 893);
		this.associationOutlineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.associationOutlineLabel.Name = "label64";
		this.associationOutlineLabel.Size = new System.Drawing.Size(45, 13);
		this.associationOutlineLabel.TabIndex = 69;
		this.associationOutlineLabel.Text = "Outlines";
		this.associationOutlineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.associationOutlineColor1.AllowDrop = true;
		this.associationOutlineColor1.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationOutlineColor1.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.associationOutlineColor1.Cursor = System.Windows.Forms.Cursors.Hand;
		this.associationOutlineColor1.Location = new System.Drawing.Point(109, 889);
		this.associationOutlineColor1.Name = "pictureBox2";
		this.associationOutlineColor1.SetColor(System.Drawing.Color.Black);
		this.associationOutlineColor1.Size = new System.Drawing.Size(60, 21);
		this.associationOutlineColor1.TabIndex = 70;
		this.associationOutlineColor1.TabStop = false;
		this.associationOutlineColor1.Text = "pictureBox1";
		this.associationSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationSwapLabel.Image = AppResources.GetBitmap72();
		this.associationSwapLabel.Location = new System.Drawing.Point(175, 889);
		this.associationSwapLabel.Name = "label4";
		this.associationSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.associationSwapLabel.TabIndex = 71;
		this.associationSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.associationOutlineColor2.AllowDrop = true;
		this.associationOutlineColor2.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationOutlineColor2.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.associationOutlineColor2.Cursor = System.Windows.Forms.Cursors.Hand;
		this.associationOutlineColor2.Location = new System.Drawing.Point(199, 889);
		this.associationOutlineColor2.Name = "pictureBox1";
		this.associationOutlineColor2.SetColor(System.Drawing.Color.Black);
		this.associationOutlineColor2.Size = new System.Drawing.Size(60, 21);
		this.associationOutlineColor2.TabIndex = 72;
		this.associationOutlineColor2.TabStop = false;
		this.associationOutlineColor2.Text = "pictureBox1";
		this.associationImageLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationImageLabel.AutoSize = true;
		this.associationImageLabel.Location = new System.Drawing.Point(10, 920);
		this.associationImageLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.associationImageLabel.Name = "label76";
		this.associationImageLabel.Size = new System.Drawing.Size(64, 13);
		this.associationImageLabel.TabIndex = 73;
		this.associationImageLabel.Text = "Image URL:";
		this.associationImageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.associationImageColor.AllowDrop = true;
		this.associationImageColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.associationImageColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.associationImageColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.associationImageColor.Location = new System.Drawing.Point(109, 916);
		this.associationImageColor.Name = "pictureBox5";
		this.associationImageColor.SetColor(System.Drawing.Color.Black);
		this.associationImageColor.Size = new System.Drawing.Size(60, 21);
		this.associationImageColor.TabIndex = 74;
		this.associationImageColor.TabStop = false;
		this.associationImageColor.Text = "pictureBox1";
		this.BackColor = System.Drawing.SystemColors.Window;
		base.Controls.Add(this.layoutPanel);
		this.Name = "BrandingOptionsPage";
		base.Size = new System.Drawing.Size(349, 974);
		this.layoutPanel.ResumeLayout(false);
		this.layoutPanel.PerformLayout();
		this.profileToolStrip.ResumeLayout(false);
		this.profileToolStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.sessionWidthUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.sessionHorizontalUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedInWidthUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedInHorizontalUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedOutWidthUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.loggedOutHorizontalUpDown)).EndInit();
		base.ResumeLayout(false);
	}
	/// <summary>
	/// Every read and write of the theme goes through this cast. A null host gives null, and a host
	/// of another type throws InvalidCastException.
	/// </summary>
	public Device GetHost()
	{
		return (Device)this.host;
	}
	private void OnLayoutScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
	{
	}
	/// <summary>
	/// Loads the chosen profile file into the live theme. Index 0 is the primary entry that
	/// LoadProfiles always adds first, so only later entries act, and nothing happens while
	/// isSuspended is set.
	/// </summary>
	private void OnProfileSelected(object sender, System.EventArgs e)
	{
		try
		{
			if (!this.isSuspended && this.profileComboBox.SelectedIndex >= 1)
			{
				if (this.profileComboBox.SelectedItem != null)
				{
					if (this.profileComboBox.SelectedItem is ProfileItem)
					{
						string fileName = (this.profileComboBox.SelectedItem as ProfileItem).FilePath;
						// The file is read into a fresh ButtonTheme first, so a failed LoadSection
						// leaves the live layout untouched and publishes nothing.
						ButtonTheme buttonTheme = new ButtonTheme();
						if (buttonTheme.LoadSection(fileName))
						{
							// The live layout is filled from the loaded theme, and code 2 is
							// published rather than the code 1 that edits use. The controls are
							// not re-read here.
							this.GetHost().evaluator.Block.Layout.CopyFrom(buttonTheme);
							this.Publish(this, 2, null);
						}
					}
				}
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Turns the settings combo choice into the layout Caption. LoadSettingsFolders puts the
	/// primary entry at 0, the secondary at 1 and folder names from 2. OnActivated calls that fill
	/// with isSuspended set, so the refill does not come back here.
	/// </summary>
	private void OnSettingsSelected(object sender, System.EventArgs e)
	{
		try
		{
			if (!this.isSuspended && this.settingsComboBox.SelectedIndex >= 1)
			{
				if (this.settingsComboBox.SelectedItem != null)
				{
					if (this.settingsComboBox.SelectedItem != (object)ProfileSet.GetPrimary())
					{
						if (this.settingsComboBox.SelectedItem == (object)ProfileSet.GetSecondary())
						{
							// The secondary entry stands for an empty Caption. LoadSettingsFolders
							// maps an empty Caption back to index 1, so the round trip holds.
							this.GetHost().evaluator.Block.Layout.Caption = string.Empty;
						}
						else
						{
							if (this.settingsComboBox.SelectedItem is string)
							{
								this.GetHost().evaluator.Block.Layout.Caption = (string)this.settingsComboBox.SelectedItem;
							}
						}
						// Publishes code 1 whenever the secondary entry or a folder entry is
						// chosen. A non-string item other than the secondary changes nothing but
						// is still published.
						this.Publish(this, 1, null);
					}
				}
			}
		}
		catch
		{
		}
	}
	/// <summary>
	/// Asks for a file name and writes a copy of the current layout there. On success it rebuilds
	/// the profile list and selects the new file.
	/// </summary>
	private void OnSaveProfileClick(object sender, System.EventArgs e)
	{
		ButtonTheme buttonTheme = new ButtonTheme();
		if (this.saveDialog == null)
		{
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.saveDialog.Title = "Save Settings";
			// The filter's extension comes from the section type key, which matches the keys
			// LoadProfiles uses to find profile files.
			this.saveDialog.Filter = "VNC Client Options file|*" + ((NamedSection)buttonTheme).TypeKey();
		}
		// The initial folder is set only if the settings folder exists or could be created;
		// otherwise the dialog opens where it last was.
		if (FileHelper.EnsureDirectory(this.GetHost().Compiler.GetSettingsFolder()))
		{
			this.saveDialog.InitialDirectory = this.GetHost().Compiler.GetSettingsFolder();
		}
		if (this.saveDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
		{
			return;
		}
		// The copy is taken only after the user confirms, so cancelling writes nothing and leaves
		// the list as it was.
		buttonTheme.CopyFrom(this.GetHost().evaluator.Block.Layout);
		if (!buttonTheme.SaveSection(this.saveDialog.FileName))
		{
			string caption = this.TranslateText("Save Settings Error", "Cannot Save Settings");
			// The error text is built from translated strings; the dialog stays open for another
			// try only if the user clicks save again.
			string text = this.TranslateText("A problem occurred trying to save:\r\n", "\r\nPlease ensure that you have the proper permissions to save to this directory.");
			System.Windows.Forms.MessageBox.Show(text, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			return;
		}
		// FindString matches by prefix without regard to case. With isSuspended set while
		// selecting, the file just written is selected but not loaded again.
		this.LoadProfiles(System.IO.Path.GetFileNameWithoutExtension(this.saveDialog.FileName));
	}
	/// <summary>
	/// Both colors are read before either is set, so the exchange never loses a value. ApplyChanges
	/// then writes both swapped colors in one pass.
	/// </summary>
	private void OnSwapSessionOutlines(object sender, System.EventArgs e)
	{
		System.Drawing.Color color = this.sessionOutlineColor1.GetColor();
		System.Drawing.Color color2 = this.sessionOutlineColor2.GetColor();
		this.sessionOutlineColor2.SetColor(color);
		this.sessionOutlineColor1.SetColor(color2);
		this.ApplyChanges();
	}
	private void OnSwapLoggedInOutlines(object sender, System.EventArgs e)
	{
		System.Drawing.Color color = this.loggedInOutlineColor1.GetColor();
		System.Drawing.Color color2 = this.loggedInOutlineColor2.GetColor();
		this.loggedInOutlineColor2.SetColor(color);
		this.loggedInOutlineColor1.SetColor(color2);
		this.ApplyChanges();
	}
	private void OnSwapLoggedOutOutlines(object sender, System.EventArgs e)
	{
		System.Drawing.Color color = this.loggedOutOutlineColor1.GetColor();
		System.Drawing.Color color2 = this.loggedOutOutlineColor2.GetColor();
		this.loggedOutOutlineColor2.SetColor(color);
		this.loggedOutOutlineColor1.SetColor(color2);
		this.ApplyChanges();
	}
	/// <summary>
	/// The association group stores its swapped pair in Highlight's back and fore colors through
	/// the same ApplyChanges pass.
	/// </summary>
	private void OnSwapAssociationOutlines(object sender, System.EventArgs e)
	{
		System.Drawing.Color color = this.associationOutlineColor1.GetColor();
		System.Drawing.Color color2 = this.associationOutlineColor2.GetColor();
		this.associationOutlineColor2.SetColor(color);
		this.associationOutlineColor1.SetColor(color2);
		this.ApplyChanges();
	}
	/// <summary>
	/// The sender is ignored: any change rewrites every theme field from every control, not just
	/// the one that changed.
	/// </summary>
	private void OnValueChanged(object sender, System.EventArgs e)
	{
		this.ApplyChanges();
	}
	public override void LoadState(SelectionManager selection, string name)
	{
		base.LoadState(selection, name);
	}
	// The choices of the combos, taken again when the language changes.
	public override void RefreshContent()
	{
		// Clearing and refilling a combo raises SelectedIndexChanged. The flag stops those events
		// from writing partly filled choices into the theme through ApplyChanges.
		this.isSuspended = true;
		FillMarginChoices(this.sessionMarginComboBox);
		FillMarginChoices(this.loggedInMarginComboBox);
		FillMarginChoices(this.loggedOutMarginComboBox);
		FillBackgroundChoices(this.sessionBackgroundComboBox);
		FillBackgroundChoices(this.loggedInBackgroundComboBox);
		FillBackgroundChoices(this.loggedOutBackgroundComboBox);
		this.isSuspended = false;
	}
	public override void ResetState()
	{
	}
	/// <summary>
	/// On leaving the panel, the profile list is rebuilt with no name, so index 0 is selected. The
	/// controls are then reloaded from the theme, discarding any unpublished control state.
	/// </summary>
	public override void OnDeactivated()
	{
		base.OnDeactivated();
		this.LoadProfiles(string.Empty);
		this.OnActivated();
	}
	/// <summary>
	/// Copies the theme into the controls, using the same field pairs ApplyChanges writes: weight
	/// to width, style to margin, back and fore colors to the two outlines, angle to background,
	/// opacity to horizontal, highlight color to image.
	/// </summary>
	public override void OnActivated()
	{
		// Set while values are assigned, so the change events they raise do not write a
		// half-loaded state back through ApplyChanges.
		this.isSuspended = true;
		ButtonTheme theme = this.GetHost().evaluator.Block.Layout;
		this.LoadSettingsFolders(theme.Caption);
		// Weights are truncated to int before display, so 2.7 shows as 2, and ApplyChanges would
		// then store 2. Values must also fit the control range: 0 to 100 for width, 1 to 100 for
		// horizontal, or the Value setter throws.
		this.sessionWidthUpDown.Value = (decimal)(int)theme.Primary.First.GetWeight();
		this.sessionMarginComboBox.SelectByNumber(theme.Primary.First.GetStyle(), 1);
		this.sessionOutlineColor1.SetColor(theme.Primary.First.GetBackColor());
		this.sessionOutlineColor2.SetColor(theme.Primary.First.GetForeColor());
		this.sessionBackgroundComboBox.SelectByNumber(theme.Primary.First.GetAngle(), 1);
		this.sessionHorizontalUpDown.Value = (decimal)(int)theme.Primary.First.GetOpacity();
		this.sessionImageColor.SetColor(theme.Primary.First.GetHighlightColor());
		this.loggedInWidthUpDown.Value = (decimal)(int)theme.Secondary.First.GetWeight();
		this.loggedInMarginComboBox.SelectByNumber(theme.Secondary.First.GetStyle(), 1);
		this.loggedInOutlineColor1.SetColor(theme.Secondary.First.GetBackColor());
		this.loggedInOutlineColor2.SetColor(theme.Secondary.First.GetForeColor());
		this.loggedInBackgroundComboBox.SelectByNumber(theme.Secondary.First.GetAngle(), 1);
		this.loggedInHorizontalUpDown.Value = (decimal)(int)theme.Secondary.First.GetOpacity();
		this.loggedInImageColor.SetColor(theme.Secondary.First.GetHighlightColor());
		this.loggedInFontButton.SetSelectedFont(theme.Secondary.First.CreateFont());
		// The preview color maps to the ForeColor property, separate from the GetForeColor value
		// shown in outline color 2.
		this.loggedInPreviewColor.SetColor(theme.Secondary.First.ForeColor);
		this.loggedOutWidthUpDown.Value = (decimal)(int)theme.Secondary.Second.GetWeight();
		this.loggedOutMarginComboBox.SelectByNumber(theme.Secondary.Second.GetStyle(), 1);
		this.loggedOutOutlineColor1.SetColor(theme.Secondary.Second.GetBackColor());
		this.loggedOutOutlineColor2.SetColor(theme.Secondary.Second.GetForeColor());
		this.loggedOutBackgroundComboBox.SelectByNumber(theme.Secondary.Second.GetAngle(), 1);
		this.loggedOutHorizontalUpDown.Value = (decimal)(int)theme.Secondary.Second.GetOpacity();
		this.loggedOutImageColor.SetColor(theme.Secondary.Second.GetHighlightColor());
		this.loggedOutFontButton.SetSelectedFont(theme.Secondary.Second.CreateFont());
		this.loggedOutPreviewColor.SetColor(theme.Secondary.Second.ForeColor);
		this.associationOutlineColor1.SetColor(theme.Highlight.GetBackColor());
		this.associationOutlineColor2.SetColor(theme.Highlight.GetForeColor());
		this.associationImageColor.SetColor(theme.Highlight.GetHighlightColor());
		this.isSuspended = false;
	}
	/// <summary>
	/// Selects the primary entry without loading anything; does nothing when the list is empty.
	/// </summary>
	public void SelectDefaultProfile()
	{
		if (this.profileComboBox.Items.Count > 0)
		{
			this.isSuspended = true;
			this.profileComboBox.SelectedIndex = 0;
			this.isSuspended = false;
		}
	}
	/// <summary>
	/// Rebuilds the profile combo: the primary entry first, then the sorted profile file paths
	/// found in the settings folder. If listing fails, only the primary entry remains.
	/// </summary>
	private void LoadProfiles(string selectedName)
	{
		this.profileComboBox.BeginUpdate();
		this.profileComboBox.Items.Clear();
		this.profileComboBox.Items.Add(ProfileSet.GetPrimary());
		try
		{
			ButtonTheme buttonTheme = new ButtonTheme();
			System.Collections.Generic.List<string> list = FileListing.GetFilesWithExtensions(this.GetHost().Compiler.GetSettingsFolder(), ((NamedSection)buttonTheme).TypeKeys(), false);
			list.Sort();
			foreach (string current in list)
			{
				this.profileComboBox.Items.Add(new ProfileItem(current));
			}
		}
		catch
		{
		}
		// Set so the selection below does not trigger OnProfileSelected and reload a file.
		this.isSuspended = true;
		int num = -1;
		if (!string.IsNullOrEmpty(selectedName))
		{
			num = this.profileComboBox.FindString(selectedName);
		}
		// For example, a name found at index 3 selects 3. An empty or unmatched name selects 0,
		// the primary entry.
		if (num >= 0 && num < this.profileComboBox.Items.Count)
		{
			this.profileComboBox.SelectedIndex = num;
		}
		else
		{
			this.profileComboBox.SelectedIndex = 0;
		}
		this.isSuspended = false;
		this.profileComboBox.EndUpdate();
	}
	/// <summary>
	/// Rebuilds the settings combo: primary, secondary, then sorted folder names from the themes
	/// folder. With no host it returns and leaves the combo as it was.
	/// </summary>
	private void LoadSettingsFolders(string selectedName)
	{
		if (this.host == null)
		{
			return;
		}
		this.settingsComboBox.BeginUpdate();
		this.settingsComboBox.Items.Clear();
		this.settingsComboBox.Items.Add(ProfileSet.GetPrimary());
		this.settingsComboBox.Items.Add(ProfileSet.GetSecondary());
		try
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			string[] directories = System.IO.Directory.GetDirectories(this.GetHost().Compiler.GetThemesFolder());
			for (int i = 0; i < directories.Length; i++)
			{
				string path = directories[i];
				list.Add(System.IO.Path.GetFileName(path));
			}
			list.Sort();
			foreach (string current in list)
			{
				this.settingsComboBox.Items.Add(current);
			}
		}
		catch
		{
		}
		// An empty name, or one not found, selects index 1. For example, Caption "Dark" with
		// folders Dark and Light gives index 2.
		int num = -1;
		if (string.IsNullOrEmpty(selectedName))
		{
			num = 1;
		}
		else
		{
			num = this.settingsComboBox.FindString(selectedName);
		}
		if (num < 0 || num >= this.settingsComboBox.Items.Count)
		{
			num = 1;
		}
		// This method does not set isSuspended itself; the caller must set it, or this assignment
		// runs OnSettingsSelected.
		this.settingsComboBox.SelectedIndex = num;
		this.settingsComboBox.EndUpdate();
	}
	/// <summary>
	/// Refills a margin combo in the current language and keeps the choice. The selected number is
	/// read before clearing and chosen again afterwards, so tag 14 stays selected even though its
	/// text changed.
	/// </summary>
	private void FillMarginChoices(TaggedComboBox comboBox)
	{
		comboBox.BeginUpdate();
		int num = comboBox.GetSelectedNumber(1);
		comboBox.Items.Clear();
		// The stored value is the tag, not the list index: tags 0, 1, 10, 11, 14, 16, 21, 23 go
		// into SetStyle through ApplyChanges.
		comboBox.AddItem(this.TranslateText("Far Away", "right, please"), 0);
		comboBox.AddItem(this.TranslateText("Conservative", "attleship green"), 1);
		comboBox.AddItem(this.TranslateText("Left to Right", "far form other individuals"), 10);
		comboBox.AddItem(this.TranslateText("Moderately Left to Right", "generally moderate left to right use"), 11);
		comboBox.AddItem(this.TranslateText("Strongly Left to Right", "very much far west"), 14);
		comboBox.AddItem(this.TranslateText("Classical Progressive", "progressive into the past"), 16);
		comboBox.AddItem(this.TranslateText("Classical Liberal", "liberal into the past"), 21);
		comboBox.AddItem(this.TranslateText("Sane Independent", "sanity over zealotry in all things"), 23);
		comboBox.SelectByNumber(num, 1);
		comboBox.EndUpdate();
	}
	/// <summary>
	/// Works the same way for background choices. Their tags, from -1 to 4, are what SetAngle
	/// stores, and the current tag is read with GetSelectedNumber(0), as ApplyChanges does.
	/// </summary>
	private void FillBackgroundChoices(TaggedComboBox comboBox)
	{
		comboBox.BeginUpdate();
		int num = comboBox.GetSelectedNumber(0);
		comboBox.Items.Clear();
		comboBox.AddItem(this.TranslateText("Bottom Right", "right, please"), -1);
		comboBox.AddItem(this.TranslateText("Inheret", "attleship green"), 0);
		comboBox.AddItem(this.TranslateText("Fadeout and Stretch", "like a rectangle only different"), 1);
		comboBox.AddItem(this.TranslateText("Stretch", "snap to rectangle"), 2);
		comboBox.AddItem(this.TranslateText("Fadeout", "like almost everything else in nature"), 3);
		comboBox.AddItem(this.TranslateText("Logout", "the forum beckons"), 4);
		comboBox.SelectByNumber(num, 1);
		comboBox.EndUpdate();
	}
	/// <summary>
	/// Writes every control into the theme in place, then publishes code 1. It is skipped while
	/// isSuspended is set, so loads and refills never feed their own changes back.
	/// </summary>
	private void ApplyChanges()
	{
		if (this.isSuspended)
		{
			return;
		}
		ButtonTheme theme = this.GetHost().evaluator.Block.Layout;
		// Decimal control values become doubles here, the reverse of the int truncation in
		// OnActivated.
		theme.Primary.First.SetWeight((double)this.sessionWidthUpDown.Value);
		theme.Primary.First.SetStyle(this.sessionMarginComboBox.GetSelectedNumber(1));
		theme.Primary.First.SetBackColor(this.sessionOutlineColor1.GetColor());
		theme.Primary.First.SetForeColor(this.sessionOutlineColor2.GetColor());
		theme.Primary.First.SetAngle(this.sessionBackgroundComboBox.GetSelectedNumber(0));
		theme.Primary.First.SetOpacity((double)this.sessionHorizontalUpDown.Value);
		theme.Primary.First.SetHighlightColor(this.sessionImageColor.GetColor());
		theme.Secondary.First.SetWeight((double)this.loggedInWidthUpDown.Value);
		theme.Secondary.First.SetStyle(this.loggedInMarginComboBox.GetSelectedNumber(1));
		theme.Secondary.First.SetBackColor(this.loggedInOutlineColor1.GetColor());
		theme.Secondary.First.SetForeColor(this.loggedInOutlineColor2.GetColor());
		theme.Secondary.First.SetAngle(this.loggedInBackgroundComboBox.GetSelectedNumber(0));
		theme.Secondary.First.SetOpacity((double)this.loggedInHorizontalUpDown.Value);
		theme.Secondary.First.SetHighlightColor(this.loggedInImageColor.GetColor());
		theme.Secondary.First.SetFont(this.loggedInFontButton.GetSelectedFont());
		theme.Secondary.First.ForeColor = this.loggedInPreviewColor.GetColor();
		theme.Secondary.Second.SetWeight((double)this.loggedOutWidthUpDown.Value);
		theme.Secondary.Second.SetStyle(this.loggedOutMarginComboBox.GetSelectedNumber(1));
		theme.Secondary.Second.SetBackColor(this.loggedOutOutlineColor1.GetColor());
		theme.Secondary.Second.SetForeColor(this.loggedOutOutlineColor2.GetColor());
		theme.Secondary.Second.SetAngle(this.loggedOutBackgroundComboBox.GetSelectedNumber(0));
		theme.Secondary.Second.SetOpacity((double)this.loggedOutHorizontalUpDown.Value);
		theme.Secondary.Second.SetHighlightColor(this.loggedOutImageColor.GetColor());
		theme.Secondary.Second.SetFont(this.loggedOutFontButton.GetSelectedFont());
		theme.Secondary.Second.ForeColor = this.loggedOutPreviewColor.GetColor();
		theme.Highlight.SetBackColor(this.associationOutlineColor1.GetColor());
		theme.Highlight.SetForeColor(this.associationOutlineColor2.GetColor());
		theme.Highlight.SetHighlightColor(this.associationImageColor.GetColor());
		// Published once, after all fields are written, so listeners see the full set of values
		// from one pass.
		this.Publish(this, 1, null);
	}
}
