/*
 * Shows an on/off switch, a mode list and two color buttons, and keeps m_man.Options in step with
 * them. LoadSettings copies Options into the controls while m_bUpdating is set, so the change
 * handlers return without writing anything back. After that, every user change funnels into
 * UpdateSettings, which copies only the values that differ and reports one modification. The swap
 * label exchanges the two colors and writes both straight to Options.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// Settings page with an enable switch, a mode selection and two colors.
/// </summary>
public sealed class DisplayOptionsPanel : SettingsPage2
{
	#region Members
	private TaggedComboBox m_comRemembered;
	private Label m_labDays;
	private ColorButton m_labKeepColor;
	private TableLayoutPanel m_panMain;
	private CheckBox m_chkEnabled;
	private Label m_labTime;
	private ColorButton m_labTimeColor;
	private Label m_labColTime;
	#endregion
	#region Init
	/// <summary>
	/// Constructor.
	/// </summary>
	public DisplayOptionsPanel(Workspace man): base(man)
	{
		InitializeComponent();
		// Runs before the handlers below are hooked, so filling the list cannot reach
		// UpdateSettings; with a null workspace the list stays empty.
		FillModeList();
		
		// Init event handlers
		m_chkEnabled.CheckedChanged += new EventHandler(OnEnabledChanged);
		m_comRemembered.SelectedIndexChanged += new EventHandler(OnValueChanged);
		// Both the change and the click of each color button lead to UpdateSettings, which
		// compares against Options, so a double notification for one edit writes only once.
		m_labKeepColor.AddChangedHandler(new EventHandler(OnValueChanged));
		m_labKeepColor.AddClickHandler(new EventHandler(OnValueChanged));
		m_labTimeColor.AddChangedHandler(new EventHandler(OnValueChanged));
		m_labTimeColor.AddClickHandler(new EventHandler(OnValueChanged));
		m_labColTime.Click += new EventHandler(OnSwapColorsClick);
	}
	
	#endregion
	private void InitializeComponent()
	{
		this.m_comRemembered = new TaggedComboBox();
		this.m_labDays = new Label();
		this.m_labKeepColor = new ColorButton();
		this.m_labTime = new Label();
		this.m_panMain = new TableLayoutPanel();
		this.m_chkEnabled = new CheckBox();
		this.m_labColTime = new Label();
		this.m_labTimeColor = new ColorButton();
		this.m_panMain.SuspendLayout();
		this.SuspendLayout();

		// m_chkEnabled:
		this.m_chkEnabled.AutoSize = true;
		this.m_panMain.SetColumnSpan(m_chkEnabled, 4);
		m_chkEnabled.Location = new System.Drawing.Point(0, 0);
		m_chkEnabled.Margin = new Padding(0, 0, 0, 13);
		m_chkEnabled.Name = StringTable.Get(-300782196);
		m_chkEnabled.Size = new System.Drawing.Size(187, 17);
		m_chkEnabled.TabIndex = 0;
		m_chkEnabled.Text = StringTable.Get(-300782188);
		m_chkEnabled.UseVisualStyleBackColor = true;

		// m_comRemembered:
		this.m_comRemembered.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.m_panMain.SetColumnSpan(m_comRemembered, 3);
		m_comRemembered.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		m_comRemembered.FormattingEnabled = true;
		m_comRemembered.Location = new System.Drawing.Point(71, 33);
		m_comRemembered.Margin = new Padding(3, 3, 0, 3);
		m_comRemembered.Name = StringTable.Get(-300782271);
		m_comRemembered.Size = new System.Drawing.Size(284, 21);
		m_comRemembered.TabIndex = 2;
		
		// m_labDays:
		this.m_labDays.Anchor = AnchorStyles.Left;
		this.m_labDays.AutoSize = true;
		this.m_labDays.Location = new System.Drawing.Point(0, 37);
		this.m_labDays.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.m_labDays.Name = StringTable.Get(-300782251);
		this.m_labDays.Size = new System.Drawing.Size(43, 13);
		this.m_labDays.TabIndex = 1;
		this.m_labDays.Text = StringTable.Get(-300749012);
		
		// m_labKeepColor:
		this.m_labKeepColor.Anchor = AnchorStyles.Left;
		this.m_labKeepColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.Flat);
		this.m_labKeepColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.m_labKeepColor.Location = new System.Drawing.Point(71, 60);
		this.m_labKeepColor.Name = StringTable.Get(-300757156);
		this.m_labKeepColor.SetColor(System.Drawing.Color.Black);
		this.m_labKeepColor.Size = new System.Drawing.Size(60, 21);
		this.m_labKeepColor.TabIndex = 4;
		this.m_labKeepColor.TabStop = false;

		// m_labTime:
		this.m_labTime.Anchor = AnchorStyles.Left;
		this.m_labTime.AutoSize = true;
		this.m_labTime.Location = new System.Drawing.Point(0, 64);
		this.m_labTime.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.m_labTime.Name = StringTable.Get(-300782215);
		this.m_labTime.Size = new System.Drawing.Size(45, 13);
		this.m_labTime.TabIndex = 3;
		this.m_labTime.Text = StringTable.Get(-300749571);
		
		// m_labColTime:
		this.m_labColTime.Anchor = AnchorStyles.Left;
		this.m_labColTime.Image = AppResources.GetBitmap72();
		this.m_labColTime.Location = new System.Drawing.Point(137, 60);
		this.m_labColTime.Name = StringTable.Get(-300782129);
		this.m_labColTime.Size = new System.Drawing.Size(16, 21);
		this.m_labColTime.TabIndex = 5;
		this.m_labColTime.TextAlign = ContentAlignment.MiddleLeft;

		// m_labTimeColor:
		this.m_labTimeColor.Anchor = AnchorStyles.Left;
		this.m_labTimeColor.SetBorderStyle(System.Windows.Forms.Border3DStyle.Flat);
		this.m_labTimeColor.Cursor = System.Windows.Forms.Cursors.Hand;
		this.m_labTimeColor.Location = new System.Drawing.Point(159, 60);
		this.m_labTimeColor.Name = StringTable.Get(-300782122);
		this.m_labTimeColor.SetColor(System.Drawing.Color.Black);
		this.m_labTimeColor.Size = new System.Drawing.Size(60, 21);
		this.m_labTimeColor.TabIndex = 6;
		this.m_labTimeColor.TabStop = false;
		
		// m_panMain:
		this.m_panMain.ColumnCount = 4;
		this.m_panMain.ColumnStyles.Add(new ColumnStyle());
		this.m_panMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
		this.m_panMain.ColumnStyles.Add(new ColumnStyle());
		this.m_panMain.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.m_panMain.Controls.Add(this.m_labKeepColor, 1, 2);
		this.m_panMain.Controls.Add(this.m_labTime, 0, 2);
		this.m_panMain.Controls.Add(this.m_labDays, 0, 1);
		this.m_panMain.Controls.Add(this.m_comRemembered, 1, 1);
		this.m_panMain.Controls.Add(this.m_chkEnabled, 0, 0);
		this.m_panMain.Controls.Add(this.m_labColTime, 2, 2);
		this.m_panMain.Controls.Add(this.m_labTimeColor, 3, 2);
		
		this.m_panMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.m_panMain.Location = new System.Drawing.Point(10, 10);
		this.m_panMain.Name = StringTable.Get(-300776680);
		this.m_panMain.RowCount = 4;
		this.m_panMain.RowStyles.Add(new RowStyle());
		this.m_panMain.RowStyles.Add(new RowStyle());
		this.m_panMain.RowStyles.Add(new RowStyle());
		this.m_panMain.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.m_panMain.Size = new System.Drawing.Size(355, 361);
		this.m_panMain.TabIndex = 0;
		
		// Class:
		this.BackColor = System.Drawing.SystemColors.Window;
		this.Controls.Add(this.m_panMain);
		this.Name = StringTable.Get(-300782085);
		this.Padding = new System.Windows.Forms.Padding(10);
		this.Size = new System.Drawing.Size(375, 381);
		this.m_panMain.ResumeLayout(false);
		this.m_panMain.PerformLayout();
		this.ResumeLayout(false);
	}

	#region Utility functions
	private void OnEnabledChanged(object sender, System.EventArgs e)
	{
		EnableControls(m_chkEnabled.Checked);
		OnValueChanged(sender, e);
	}
	private void OnValueChanged(object sender, System.EventArgs e)
	{
		UpdateSettings();
	}
	private void OnSwapColorsClick(object sender, System.EventArgs e)
	{
		// Keeps UpdateSettings idle if SetColor raises the handlers hooked in the constructor; the
		// swapped colors are written directly below instead.
		m_bUpdating = true;

		// With keep Red and time Blue, the result is keep Blue and time Red; SetModified is called
		// even when both colors were equal.
		Color clrTmp = m_labKeepColor.GetColor();
		Color clrSecondary = m_labTimeColor.GetColor();
		m_labTimeColor.SetColor(clrTmp);
		m_labKeepColor.SetColor(clrSecondary);

		m_man.Options.PrimaryColor = m_labKeepColor.GetColor();
		m_man.Options.SecondaryColor = m_labTimeColor.GetColor();

		m_bUpdating = false;
		SetModified(1);
	}
	#endregion
	
	#region Overrides
	public override void LoadSettings()
	{
		if(m_man == null) return;
		
		// Stops the handlers from writing half-loaded control state back into Options while the
		// controls are filled one by one.
		m_bUpdating = true;
		
		m_chkEnabled.Checked = m_man.Options.Enabled;
		// Called directly because assigning an unchanged Checked value raises no CheckedChanged,
		// which would leave the enabled state of the other controls stale. Its OnValueChanged call
		// returns early while the flag is set.
		OnEnabledChanged(this, null);
		FillModeList();
		m_comRemembered.SelectByNumber(m_man.Options.Mode, 0);
		m_labKeepColor.SetColor(m_man.Options.PrimaryColor);
		m_labTimeColor.SetColor(m_man.Options.SecondaryColor);
		
		m_bUpdating = false;
	}
	
	public override void ApplyDisplayContext(SelectionManager a_mod, string a_strCode)
	{
		base.ApplyDisplayContext(a_mod, a_strCode);
		
		m_labKeepColor.ApplyDisplayContext(a_mod, StringTable.Get(-300757355));
		m_labTimeColor.ApplyDisplayContext(a_mod, StringTable.Get(-300757355));
	}

	public override void ApplyLocalizedText()
	{
		// Enabled
		m_chkEnabled.Text = GetText(StringTable.Get(-300782568), StringTable.Get(-300782188));
		m_labDays.Text = GetText(StringTable.Get(-300782548), StringTable.Get(-300749012));
		m_labTime.Text = GetText(StringTable.Get(-300782544), StringTable.Get(-300749571));
	}

	#endregion
	#region Update UI
	private void UpdateSettings()
	{
		// Nothing is written during a load or swap, or without a workspace.
		if(m_bUpdating || m_man == null) return;
		
		bool bModified = false;
		
		// Enabled
		if(m_man.Options.Enabled != m_chkEnabled.Checked)
		{
			m_man.Options.Enabled = m_chkEnabled.Checked;
			bModified = true;
		}
		int nMode = m_comRemembered.GetSelectedNumber(1);
		if(nMode != m_man.Options.Mode)
		{
			m_man.Options.Mode = nMode;
			bModified = true;
		}
		
		if(m_man.Options.PrimaryColor != m_labKeepColor.GetColor())
		{
			m_man.Options.PrimaryColor = m_labKeepColor.GetColor();
			bModified = true;
		}
		if(m_man.Options.SecondaryColor != m_labTimeColor.GetColor())
		{
			m_man.Options.SecondaryColor = m_labTimeColor.GetColor();
			bModified = true;
		}
		
		// Called at most once per call, however many fields changed.
		if(bModified) SetModified(1);
	}

	private void FillModeList()
	{
		if(m_man == null) return;
		
		m_comRemembered.BeginUpdate();
		// The items are always re-added in the same order, so the old index points to the same
		// entry again. If it is -1 or out of range, no item is selected.
		int nSel = m_comRemembered.SelectedIndex;
		m_comRemembered.DropDownStyle = ComboBoxStyle.DropDownList;
		m_comRemembered.Items.Clear();
		
		m_comRemembered.Items.Clear();
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747322), StringTable.Get(-300749827)), 1);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747281), StringTable.Get(-300747773)), 10);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747731), StringTable.Get(-300747697)), 11);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747689), StringTable.Get(-300747640)), 14);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747630), StringTable.Get(-300747593)), 16);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300747567), StringTable.Get(-300747523)), 21);
		m_comRemembered.AddItem(GetText(StringTable.Get(-300746980), StringTable.Get(-300746949)), 23);
		
		if(nSel >= 0 && nSel < m_comRemembered.Items.Count)
			m_comRemembered.SelectedIndex = nSel;
		m_comRemembered.EndUpdate();
	}
	/// <summary>
	/// Enables/disables all controls.
	/// </summary>
	/// <param name="boEnable">true to enable, false to disable.</param>
	private void EnableControls(bool boEnable)
	{
		// The switch itself is left out of this list so it can turn the other controls back on.
		m_labDays.Enabled = m_comRemembered.Enabled =
			m_labTime.Enabled = m_labKeepColor.Enabled = m_labTimeColor.Enabled = m_labColTime.Enabled = boEnable;
	}
	#endregion
}
