/*
 * Edits the shared layout settings held by the app shell (margin, arrangement mode, count, gap,
 * cell size and padding) and lets the user save them as a profile file or load one back. Each
 * control change goes through ApplyToSettings, which writes every control into the shell's layout
 * and publishes code 1. Choosing a saved profile copies that file into the same layout and
 * publishes code 2. OnActivated copies the layout back into the controls. It sets the inherited
 * isSuspended flag first, so those assignments do not write back.
 */
using System.Windows.Forms;

public sealed class ProfileSettingsPanel : BufferedNotifier
{

    #region Window Components

    private Label profileLabel;
    private ComboBox profileComboBox;
    private ThemedToolStrip profileToolStrip;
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
    private TableLayoutPanel layoutPanel;
    private SaveFileDialog saveProfileDialog;

    #endregion Window Components

    #region Constructors

    public ProfileSettingsPanel(AppContext2 context)
        : base(context)
    {
        InitializeComponent();
        // FillModes runs before SelectedIndexChanged is hooked, so its initial selection does not
        // reach OnModeChanged. The same goes for the Value assignments in InitializeComponent,
        // which run before any ValueChanged handler is attached.
        FillModes();

        layoutPanel.Scroll += OnLayoutPanelScroll;
        profileComboBox.SelectedIndexChanged += OnProfileSelected;

        profileToolStrip.GetRenderer().CornerRadius = 1;
        profileToolStrip.GetRenderer().DrawBackground = false;
        profileToolStrip.GetRenderer().DrawBorder = false;

        saveProfileButton.Click += OnSaveProfileClick;

        marginUpDown.ValueChanged += OnValueChanged;
        modeComboBox.SelectedIndexChanged += OnModeChanged;
        countUpDown.ValueChanged += OnValueChanged;
        gapUpDown.ValueChanged += OnValueChanged;
        cellWidthUpDown.ValueChanged += OnValueChanged;
        cellHeightUpDown.ValueChanged += OnValueChanged;
        paddingUpDown.ValueChanged += OnValueChanged;
    }

    #endregion Constructors

    #region Methods

    #region Protected

    /// <summary>
    /// Places the controls in a 5-column, 15-row table. Rows 2 and 9 are fixed 20-pixel spacers,
    /// and the last row takes the remaining height. The cell size boxes accept 8 to 1920, and the
    /// count box has a minimum of 1. The save dialog is not created here.
    /// </summary>
    private void InitializeComponent()
    {
        layoutPanel = new TableLayoutPanel();
        paddingLabel = new Label();
        profileLabel = new Label();
        profileComboBox = new ComboBox();
        paddingUpDown = new NumericUpDown();
        paddingUnitLabel = new Label();
        profileToolStrip = new ThemedToolStrip();
        saveProfileButton = new ToolStripButton();
        layoutHeaderLabel = new Label();
        layoutSeparator = new Label();
        gapLabel = new Label();
        gapUpDown = new NumericUpDown();
        gapUnitLabel = new Label();
        cellHeaderLabel = new Label();
        cellSeparator = new Label();
        cellSizeLabel = new Label();
        cellWidthUpDown = new NumericUpDown();
        cellHeightUpDown = new NumericUpDown();
        cellTimesLabel = new Label();
        cellUnitLabel = new Label();
        marginLabel = new Label();
        marginUpDown = new NumericUpDown();
        marginUnitLabel = new Label();
        modeLabel = new Label();
        modeComboBox = new TaggedComboBox();
        countLabel = new Label();
        countUpDown = new NumericUpDown();
        layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(paddingUpDown)).BeginInit();
        profileToolStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(gapUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cellWidthUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(cellHeightUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(marginUpDown)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(countUpDown)).BeginInit();
        SuspendLayout();
        //
        // layoutPanel
        //
        layoutPanel.AutoScroll = true;
        layoutPanel.ColumnCount = 5;
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle());
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        layoutPanel.Controls.Add(paddingLabel, 0, 13);
        layoutPanel.Controls.Add(profileLabel, 0, 0);
        layoutPanel.Controls.Add(profileComboBox, 1, 0);
        layoutPanel.Controls.Add(paddingUpDown, 1, 13);
        layoutPanel.Controls.Add(paddingUnitLabel, 2, 13);
        layoutPanel.Controls.Add(profileToolStrip, 1, 1);
        layoutPanel.Controls.Add(layoutHeaderLabel, 0, 3);
        layoutPanel.Controls.Add(layoutSeparator, 0, 4);
        layoutPanel.Controls.Add(gapLabel, 0, 8);
        layoutPanel.Controls.Add(gapUpDown, 1, 8);
        layoutPanel.Controls.Add(gapUnitLabel, 2, 8);
        layoutPanel.Controls.Add(cellHeaderLabel, 0, 10);
        layoutPanel.Controls.Add(cellSeparator, 0, 11);
        layoutPanel.Controls.Add(cellSizeLabel, 0, 12);
        layoutPanel.Controls.Add(cellWidthUpDown, 1, 12);
        layoutPanel.Controls.Add(cellHeightUpDown, 3, 12);
        layoutPanel.Controls.Add(cellTimesLabel, 2, 12);
        layoutPanel.Controls.Add(cellUnitLabel, 4, 12);
        layoutPanel.Controls.Add(marginLabel, 0, 5);
        layoutPanel.Controls.Add(marginUpDown, 1, 5);
        layoutPanel.Controls.Add(marginUnitLabel, 2, 5);
        layoutPanel.Controls.Add(modeLabel, 0, 6);
        layoutPanel.Controls.Add(modeComboBox, 1, 6);
        layoutPanel.Controls.Add(countLabel, 0, 7);
        layoutPanel.Controls.Add(countUpDown, 1, 7);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new System.Drawing.Point(0, 0);
        layoutPanel.Name = StringTable.Get(-300771186);
        layoutPanel.Padding = new Padding(10);
        layoutPanel.RowCount = 15;
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle());
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        layoutPanel.Size = new System.Drawing.Size(349, 418);
        layoutPanel.TabIndex = 0;
        //
        // paddingLabel
        //
        paddingLabel.Anchor = AnchorStyles.Left;
        paddingLabel.AutoSize = true;
        paddingLabel.Location = new System.Drawing.Point(10, 319);
        paddingLabel.Margin = new Padding(0, 0, 23, 0);
        paddingLabel.Name = StringTable.Get(-300776329);
        paddingLabel.Size = new System.Drawing.Size(51, 17);
        paddingLabel.TabIndex = 22;
        paddingLabel.Text = StringTable.Get(-300776291);
        //
        // profileLabel
        //
        profileLabel.Anchor = AnchorStyles.Left;
        profileLabel.AutoSize = true;
        profileLabel.Location = new System.Drawing.Point(10, 15);
        profileLabel.Margin = new Padding(0, 0, 23, 0);
        profileLabel.Name = StringTable.Get(-300770029);
        profileLabel.Size = new System.Drawing.Size(99, 17);
        profileLabel.TabIndex = 0;
        profileLabel.Text = StringTable.Get(-300775914);
        profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //
        // profileComboBox
        //
        profileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanel.SetColumnSpan(profileComboBox, 4);
        profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        profileComboBox.FormattingEnabled = true;
        profileComboBox.Location = new System.Drawing.Point(135, 10);
        profileComboBox.Margin = new Padding(3, 0, 0, 3);
        profileComboBox.Name = StringTable.Get(-300775875);
        profileComboBox.Size = new System.Drawing.Size(204, 24);
        profileComboBox.TabIndex = 1;
        //
        // paddingUpDown
        //
        paddingUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        paddingUpDown.Location = new System.Drawing.Point(135, 317);
        paddingUpDown.Name = StringTable.Get(-300775408);
        paddingUpDown.Size = new System.Drawing.Size(60, 22);
        paddingUpDown.TabIndex = 23;
        paddingUpDown.TextAlign = HorizontalAlignment.Right;
        paddingUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
        //
        // paddingUnitLabel
        //
        paddingUnitLabel.Anchor = AnchorStyles.Left;
        paddingUnitLabel.AutoSize = true;
        paddingUnitLabel.Location = new System.Drawing.Point(201, 319);
        paddingUnitLabel.Name = StringTable.Get(-300775368);
        paddingUnitLabel.Size = new System.Drawing.Size(22, 17);
        paddingUnitLabel.TabIndex = 24;
        paddingUnitLabel.Text = StringTable.Get(-300775692);
        //
        // profileToolStrip
        //
        profileToolStrip.Anchor = AnchorStyles.Left;
        layoutPanel.SetColumnSpan(profileToolStrip, 4);
        profileToolStrip.Dock = DockStyle.None;
        profileToolStrip.GripStyle = ToolStripGripStyle.Hidden;
        profileToolStrip.Items.AddRange(new ToolStripItem[] { saveProfileButton });
        profileToolStrip.LayoutStyle = ToolStripLayoutStyle.Table;
        profileToolStrip.Location = new System.Drawing.Point(132, 40);
        profileToolStrip.Margin = new Padding(0, 3, 0, 3);
        profileToolStrip.Name = StringTable.Get(-300775858);
        profileToolStrip.Size = new System.Drawing.Size(207, 27);
        profileToolStrip.TabIndex = 2;
        //
        // saveProfileButton
        //
        saveProfileButton.Image = AppResources.GetBitmap61();
        saveProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        saveProfileButton.Name = StringTable.Get(-300776603);
        saveProfileButton.Size = new System.Drawing.Size(207, 24);
        saveProfileButton.Text = StringTable.Get(-300775853);
        //
        // layoutHeaderLabel
        //
        layoutHeaderLabel.Anchor = AnchorStyles.Left;
        layoutHeaderLabel.AutoSize = true;
        layoutPanel.SetColumnSpan(layoutHeaderLabel, 4);
        layoutHeaderLabel.Location = new System.Drawing.Point(10, 90);
        layoutHeaderLabel.Margin = new Padding(0, 0, 23, 0);
        layoutHeaderLabel.Name = StringTable.Get(-300775510);
        layoutHeaderLabel.Size = new System.Drawing.Size(97, 17);
        layoutHeaderLabel.TabIndex = 3;
        layoutHeaderLabel.Text = StringTable.Get(-300775502);
        //
        // layoutSeparator
        //
        layoutSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
        layoutPanel.SetColumnSpan(layoutSeparator, 5);
        layoutSeparator.Location = new System.Drawing.Point(10, 110);
        layoutSeparator.Margin = new Padding(0, 3, 0, 10);
        layoutSeparator.Name = StringTable.Get(-300775526);
        layoutSeparator.Size = new System.Drawing.Size(329, 1);
        layoutSeparator.TabIndex = 4;
        //
        // gapLabel
        //
        gapLabel.Anchor = AnchorStyles.Left;
        gapLabel.AutoSize = true;
        gapLabel.Location = new System.Drawing.Point(10, 212);
        gapLabel.Margin = new Padding(0, 0, 23, 0);
        gapLabel.Name = StringTable.Get(-300774987);
        gapLabel.Size = new System.Drawing.Size(59, 17);
        gapLabel.TabIndex = 12;
        gapLabel.Text = StringTable.Get(-300774947);
        //
        // gapUpDown
        //
        gapUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        gapUpDown.Location = new System.Drawing.Point(135, 210);
        gapUpDown.Name = StringTable.Get(-300774933);
        gapUpDown.Size = new System.Drawing.Size(60, 22);
        gapUpDown.TabIndex = 13;
        gapUpDown.TextAlign = HorizontalAlignment.Right;
        gapUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        //
        // gapUnitLabel
        //
        gapUnitLabel.Anchor = AnchorStyles.Left;
        gapUnitLabel.AutoSize = true;
        layoutPanel.SetColumnSpan(gapUnitLabel, 2);
        gapUnitLabel.Location = new System.Drawing.Point(201, 212);
        gapUnitLabel.Name = StringTable.Get(-300774923);
        gapUnitLabel.Size = new System.Drawing.Size(22, 17);
        gapUnitLabel.TabIndex = 14;
        gapUnitLabel.Text = StringTable.Get(-300775692);
        //
        // cellHeaderLabel
        //
        cellHeaderLabel.Anchor = AnchorStyles.Left;
        cellHeaderLabel.AutoSize = true;
        layoutPanel.SetColumnSpan(cellHeaderLabel, 4);
        cellHeaderLabel.Location = new System.Drawing.Point(10, 255);
        cellHeaderLabel.Margin = new Padding(0, 0, 23, 0);
        cellHeaderLabel.Name = StringTable.Get(-300776231);
        cellHeaderLabel.Size = new System.Drawing.Size(102, 17);
        cellHeaderLabel.TabIndex = 15;
        cellHeaderLabel.Text = StringTable.Get(-300776209);
        //
        // cellSeparator
        //
        cellSeparator.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        cellSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
        layoutPanel.SetColumnSpan(cellSeparator, 5);
        cellSeparator.Location = new System.Drawing.Point(10, 275);
        cellSeparator.Margin = new Padding(0, 3, 0, 10);
        cellSeparator.Name = StringTable.Get(-300776247);
        cellSeparator.Size = new System.Drawing.Size(329, 1);
        cellSeparator.TabIndex = 16;
        //
        // cellSizeLabel
        //
        cellSizeLabel.Anchor = AnchorStyles.Left;
        cellSizeLabel.AutoSize = true;
        cellSizeLabel.Location = new System.Drawing.Point(10, 291);
        cellSizeLabel.Margin = new Padding(0, 0, 23, 0);
        cellSizeLabel.Name = StringTable.Get(-300776280);
        cellSizeLabel.Size = new System.Drawing.Size(35, 17);
        cellSizeLabel.TabIndex = 17;
        cellSizeLabel.Text = StringTable.Get(-300776260);
        //
        // cellWidthUpDown
        //
        cellWidthUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        cellWidthUpDown.Location = new System.Drawing.Point(135, 289);
        cellWidthUpDown.Maximum = new decimal(new int[] { 1920, 0, 0, 0 });
        cellWidthUpDown.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
        cellWidthUpDown.Name = StringTable.Get(-300775074);
        cellWidthUpDown.Size = new System.Drawing.Size(60, 22);
        cellWidthUpDown.TabIndex = 18;
        cellWidthUpDown.TextAlign = HorizontalAlignment.Right;
        cellWidthUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
        //
        // cellHeightUpDown
        //
        cellHeightUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        cellHeightUpDown.Location = new System.Drawing.Point(229, 289);
        cellHeightUpDown.Maximum = new decimal(new int[] { 1920, 0, 0, 0 });
        cellHeightUpDown.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
        cellHeightUpDown.Name = StringTable.Get(-300775038);
        cellHeightUpDown.Size = new System.Drawing.Size(60, 22);
        cellHeightUpDown.TabIndex = 20;
        cellHeightUpDown.TextAlign = HorizontalAlignment.Right;
        cellHeightUpDown.Value = new decimal(new int[] { 8, 0, 0, 0 });
        //
        // cellTimesLabel
        //
        cellTimesLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        cellTimesLabel.AutoSize = true;
        cellTimesLabel.Location = new System.Drawing.Point(201, 291);
        cellTimesLabel.Name = StringTable.Get(-300775065);
        cellTimesLabel.Size = new System.Drawing.Size(22, 17);
        cellTimesLabel.TabIndex = 19;
        cellTimesLabel.Text = StringTable.Get(-300775030);
        cellTimesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        //
        // cellUnitLabel
        //
        cellUnitLabel.Anchor = AnchorStyles.Left;
        cellUnitLabel.AutoSize = true;
        cellUnitLabel.Location = new System.Drawing.Point(295, 291);
        cellUnitLabel.Name = StringTable.Get(-300774998);
        cellUnitLabel.Size = new System.Drawing.Size(22, 17);
        cellUnitLabel.TabIndex = 21;
        cellUnitLabel.Text = StringTable.Get(-300775692);
        //
        // marginLabel
        //
        marginLabel.Anchor = AnchorStyles.Left;
        marginLabel.AutoSize = true;
        marginLabel.Location = new System.Drawing.Point(10, 126);
        marginLabel.Margin = new Padding(0, 0, 23, 0);
        marginLabel.Name = StringTable.Get(-300775566);
        marginLabel.Size = new System.Drawing.Size(51, 17);
        marginLabel.TabIndex = 5;
        marginLabel.Text = StringTable.Get(-300776291);
        //
        // marginUpDown
        //
        marginUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        marginUpDown.Location = new System.Drawing.Point(135, 124);
        marginUpDown.Name = StringTable.Get(-300775729);
        marginUpDown.Size = new System.Drawing.Size(60, 22);
        marginUpDown.TabIndex = 6;
        marginUpDown.TextAlign = HorizontalAlignment.Right;
        marginUpDown.Value = new decimal(new int[] { 2, 0, 0, 0 });
        //
        // marginUnitLabel
        //
        marginUnitLabel.Anchor = AnchorStyles.Left;
        marginUnitLabel.AutoSize = true;
        marginUnitLabel.Location = new System.Drawing.Point(201, 126);
        marginUnitLabel.Name = StringTable.Get(-300775703);
        marginUnitLabel.Size = new System.Drawing.Size(22, 17);
        marginUnitLabel.TabIndex = 7;
        marginUnitLabel.Text = StringTable.Get(-300775692);
        //
        // modeLabel
        //
        modeLabel.Anchor = AnchorStyles.Left;
        modeLabel.AutoSize = true;
        modeLabel.Location = new System.Drawing.Point(10, 155);
        modeLabel.Margin = new Padding(0, 0, 23, 0);
        modeLabel.Name = StringTable.Get(-300775637);
        modeLabel.Size = new System.Drawing.Size(78, 17);
        modeLabel.TabIndex = 8;
        modeLabel.Text = StringTable.Get(-300775626);
        //
        // modeComboBox
        //
        modeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        layoutPanel.SetColumnSpan(modeComboBox, 4);
        modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        modeComboBox.FormattingEnabled = true;
        modeComboBox.Location = new System.Drawing.Point(135, 152);
        modeComboBox.Margin = new Padding(3, 3, 0, 3);
        modeComboBox.Name = StringTable.Get(-300775127);
        modeComboBox.Size = new System.Drawing.Size(204, 24);
        modeComboBox.TabIndex = 9;
        //
        // countLabel
        //
        countLabel.Anchor = AnchorStyles.Left;
        countLabel.AutoSize = true;
        countLabel.Location = new System.Drawing.Point(10, 184);
        countLabel.Margin = new Padding(0, 0, 23, 0);
        countLabel.Name = StringTable.Get(-300776203);
        countLabel.Size = new System.Drawing.Size(62, 17);
        countLabel.TabIndex = 10;
        countLabel.Text = StringTable.Get(-300775651);
        //
        // countUpDown
        //
        countUpDown.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        countUpDown.Location = new System.Drawing.Point(135, 182);
        countUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        countUpDown.Name = StringTable.Get(-300775116);
        countUpDown.Size = new System.Drawing.Size(60, 22);
        countUpDown.TabIndex = 11;
        countUpDown.TextAlign = HorizontalAlignment.Right;
        countUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
        //
        // ProfileSettingsPanel
        //
        BackColor = System.Drawing.SystemColors.Window;
        Controls.Add(layoutPanel);
        Name = StringTable.Get(-300775256);
        Size = new System.Drawing.Size(349, 418);
        layoutPanel.ResumeLayout(false);
        layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(paddingUpDown)).EndInit();
        profileToolStrip.ResumeLayout(false);
        profileToolStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(gapUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cellWidthUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(cellHeightUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(marginUpDown)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(countUpDown)).EndInit();
        ResumeLayout(false);
    }

    public AppContext3 GetAppShell()
    {
        // The inherited host is cast directly, so a host of any other type throws
        // InvalidCastException.
        return (AppContext3)host;
    }

    private void OnLayoutPanelScroll(object sender, ScrollEventArgs e)
    {
        // While the vertical thumb is dragged, the scroll position is set to the thumb value so
        // the content follows the drag. It is reassigned only when the value differs.
        if (e.Type == ScrollEventType.ThumbTrack && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
        {
            if (e.NewValue != layoutPanel.AutoScrollPosition.Y)
            {
                layoutPanel.AutoScrollPosition = new System.Drawing.Point(layoutPanel.AutoScrollPosition.X, e.NewValue);
            }
        }
    }

    private void OnProfileSelected(object sender, System.EventArgs e)
    {
        // Any exception while loading or copying is swallowed. If the load fails, the shared
        // layout is left untouched.
        try
        {
            // Index 0 is always the primary entry added by FillProfiles, so selecting it loads
            // nothing. Only ProfileItem entries from index 1 on are loaded.
            if (isSuspended || profileComboBox.SelectedIndex < 1)
                return;

            if (profileComboBox.SelectedItem == null || !(profileComboBox.SelectedItem is ProfileItem))
                return;

            string profilePath = (profileComboBox.SelectedItem as ProfileItem).FilePath;
            LayoutSettings profile = new LayoutSettings();
            if (!profile.LoadSection(profilePath))
                return;

            GetAppShell().Settings.View.Layout.CopyFrom(profile);
            Publish(this, 2, null);
        }
        catch
        {
        }
    }

    private void OnSaveProfileClick(object sender, System.EventArgs e)
    {
        LayoutSettings profile = new LayoutSettings();
        // The dialog is created on first use and then reused, so its title and filter are set only
        // once. The filter ends with the LayoutSettings type key.
        if (saveProfileDialog == null)
        {
            saveProfileDialog = new SaveFileDialog();
            saveProfileDialog.Title = StringTable.Get(-300776504);
            saveProfileDialog.Filter = StringTable.Get(-300775244) + profile.TypeKey();
        }
        // The initial directory is set only when the profile directory exists or can be created.
        if (FileHelper.EnsureDirectory(GetAppShell().Paths.GetProfileDirectory()))
            saveProfileDialog.InitialDirectory = GetAppShell().Paths.GetProfileDirectory();
        if (DialogResult.OK != saveProfileDialog.ShowDialog())
            return;

        // Saves the shell's current layout. On failure a warning is shown and the profile list is
        // left as it was.
        if (!GetAppShell().Settings.View.Layout.SaveSection(saveProfileDialog.FileName))
        {
            string caption = TranslateText(StringTable.Get(-300776452), StringTable.Get(-300776957));
            string message = TranslateText(StringTable.Get(-300776929), StringTable.Get(-300776899));
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // Refills the list and selects the first entry whose text begins with the saved file's
        // name.
        FillProfiles(System.IO.Path.GetFileNameWithoutExtension(saveProfileDialog.FileName));
    }

    private void OnModeChanged(object sender, System.EventArgs e)
    {
        // Mode 0 treats the count as columns and any other mode as rows, so the label text is
        // switched to match before the values are pushed.
        int mode = modeComboBox.GetSelectedNumber(0);
        if (mode == 0)
            countLabel.Text = StringTable.Get(-300775651);
        else
            countLabel.Text = StringTable.Get(-300774555);

        OnValueChanged(sender, e);
    }

    private void OnValueChanged(object sender, System.EventArgs e)
    {
        ApplyToSettings();
    }

    #endregion Protected

    #region Public

    public override void ResetState()
    {
    }

    public override void OnDeactivated()
    {
        base.OnDeactivated();
        // Rebuilds the profile list with entry 0 selected and reloads the controls from the
        // layout.
        FillProfiles(string.Empty);
        OnActivated();
    }

    public override void OnActivated()
    {
        isSuspended = true;
        LayoutSettings layout = GetAppShell().Settings.View.Layout;
        // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum and Maximum. For
        // example, a stored cell width of 4 is below the minimum of 8.
        marginUpDown.Value = layout.Margin.Uniform;
        modeComboBox.SelectByNumber(layout.Mode, 0);
        if (layout.Mode == 0)
            countUpDown.Value = layout.Columns;
        else
            countUpDown.Value = layout.Rows;
        gapUpDown.Value = layout.Gap.Width;
        cellWidthUpDown.Value = layout.Cell.Width;
        cellHeightUpDown.Value = layout.Cell.Height;
        paddingUpDown.Value = layout.Padding.Uniform;
        isSuspended = false;
    }

    #endregion Public

    #endregion Methods

    public void SelectFirstProfile()
    {
        if (profileComboBox.Items.Count > 0)
        {
            isSuspended = true;
            // The flag makes OnProfileSelected return, so no profile is loaded.
            profileComboBox.SelectedIndex = 0;
            isSuspended = false;
        }
    }

    private void FillProfiles(string selectedName)
    {
        profileComboBox.BeginUpdate();
        profileComboBox.Items.Clear();
        profileComboBox.Items.Add(ProfileSet.GetPrimary());

        try
        {
            LayoutSettings profile = new LayoutSettings();
            // If listing the files fails, the list holds only the primary entry. Found files are
            // sorted with the default string comparer.
            System.Collections.Generic.List<string> files = FileListing.GetFiles(GetAppShell().Paths.GetProfileDirectory(), profile.TypeKey(), false);
            files.Sort();
            foreach (string file in files)
                profileComboBox.Items.Add(new ProfileItem(file));
        }
        catch
        {
        }

        isSuspended = true;
        int index = -1;
        // For example, "wide" selects the first item whose text begins with "wide". An empty name,
        // or one that is not found, falls back to index 0. Selection happens while suspended, so
        // nothing is loaded.
        if (!string.IsNullOrEmpty(selectedName))
            index = profileComboBox.FindString(selectedName);
        if (index >= 0 && index < profileComboBox.Items.Count)
            profileComboBox.SelectedIndex = index;
        else
            profileComboBox.SelectedIndex = 0;
        isSuspended = false;

        profileComboBox.EndUpdate();
    }

    private void FillModes()
    {
        // Keeps the current mode across the refill, with 0 as the default on the first call.
        int mode = modeComboBox.GetSelectedNumber(0);

        this.modeComboBox.BeginUpdate();
        this.modeComboBox.Items.Clear();
        this.modeComboBox.AddItem(StringTable.Get(-300774530), 0);
        this.modeComboBox.AddItem(StringTable.Get(-300774527), 1);
        this.modeComboBox.SelectByNumber(mode, 0);
        this.modeComboBox.EndUpdate();
    }

    private void ApplyToSettings()
    {
        if (isSuspended)
            return;

        LayoutSettings layout = GetAppShell().Settings.View.Layout;
        layout.Margin.SetUniform((int)marginUpDown.Value);
        layout.Mode = modeComboBox.GetSelectedNumber(0);
        // For example, mode 0 with a count of 3 gives Columns 3 and Rows -1. Mode 1 gives Rows 3
        // and Columns -1.
        if (layout.Mode == 0)
        {
            layout.Rows = -1;
            layout.Columns = (int)countUpDown.Value;
        }
        else
        {
            layout.Columns = -1;
            layout.Rows = (int)countUpDown.Value;
        }
		// One gap value sets both the width and the height.
		layout.Gap.Width = layout.Gap.Height = (int)gapUpDown.Value;
        layout.Cell.Width = (int)cellWidthUpDown.Value;
        layout.Cell.Height = (int)cellHeightUpDown.Value;
        layout.Padding.SetUniform((int)paddingUpDown.Value);

        // Publishes code 1 after every applied change.
        Publish(this, 1, null);
    }
}
