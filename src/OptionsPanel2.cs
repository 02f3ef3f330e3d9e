/*
 * Shows six check boxes tied to boolean flags on AppState.Options and keeps both sides in step.
 * LoadOptions copies the flags into the boxes while Loading is set. Any box change goes through
 * OnCheckChanged to OnUpdateFromUI, which writes all six flags back at once. ResetOptions runs the
 * base reset and then reloads the boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Options panel with the general check box options.
/// </summary>
public sealed class OptionsPanel2 : BaseOptionsPanel
{
    // Controls
    private TableLayoutPanel mTableLayoutPanel;
    private CheckBox mPauseCheckBox;
    private CheckBox mPlayCheckBox;
    private CheckBox mOutputWindowCheckBox;
    private Label mSpeedLabel;
    private CheckBox mAutoOpenWindowCheckBox;
    private CheckBox mForceSDCheckBox;
    private CheckBox mLogOutOnDropCheckBox;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parent">The object to be controlled</param>
    public OptionsPanel2(AppContext parent) : base(parent)
    {
        InitializeComponent();

        // All six boxes share one handler, so a change to any of them rewrites every flag, not
        // just the one that changed.
        mPauseCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
        mOutputWindowCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
        mAutoOpenWindowCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
        mPlayCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
        mForceSDCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
        mLogOutOnDropCheckBox.CheckedChanged += new EventHandler(OnCheckChanged);
    }

    /// <summary>
    /// Places the controls top to bottom in rows 0 to 6 of the table, with the text-only speed
    /// label in row 2 between the play and output-window boxes.
    /// </summary>
    private void InitializeComponent()
    {
        this.mTableLayoutPanel   = new System.Windows.Forms.TableLayoutPanel();
        this.mLogOutOnDropCheckBox = new System.Windows.Forms.CheckBox();
        this.mForceSDCheckBox    = new System.Windows.Forms.CheckBox();
        this.mAutoOpenWindowCheckBox = new System.Windows.Forms.CheckBox();
        this.mOutputWindowCheckBox = new System.Windows.Forms.CheckBox();
        this.mPlayCheckBox       = new System.Windows.Forms.CheckBox();
        this.mPauseCheckBox      = new System.Windows.Forms.CheckBox();
        this.mSpeedLabel         = new System.Windows.Forms.Label();
        this.mTableLayoutPanel.SuspendLayout();
        this.SuspendLayout();

        // Set up the table layout
        this.mTableLayoutPanel.ColumnCount = 1;
        this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,100F)); // Contents
        this.mTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F)); // Padding
        this.mTableLayoutPanel.Controls.Add(this.mLogOutOnDropCheckBox, 0, 6);
        this.mTableLayoutPanel.Controls.Add(this.mForceSDCheckBox   ,  0, 5);
        this.mTableLayoutPanel.Controls.Add(this.mAutoOpenWindowCheckBox  ,  0, 4);
        this.mTableLayoutPanel.Controls.Add(this.mOutputWindowCheckBox   ,  0, 3);
        this.mTableLayoutPanel.Controls.Add(this.mPlayCheckBox      ,  0, 1);
        this.mTableLayoutPanel.Controls.Add(this.mPauseCheckBox     ,  0, 0);
        this.mTableLayoutPanel.Controls.Add(this.mSpeedLabel        ,  0, 2);
        this.mTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
        this.mTableLayoutPanel.Name = "GeneralSetting";
        this.mTableLayoutPanel.RowCount = 7;
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mTableLayoutPanel.Size = new System.Drawing.Size(355, 361);
        this.mTableLayoutPanel.TabIndex = 0;

        // 
        // mLogOutOnDropCheckBox
        // 
        this.mLogOutOnDropCheckBox.AutoSize = true;
        this.mLogOutOnDropCheckBox.Location = new System.Drawing.Point(0, 168);
        this.mLogOutOnDropCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.mLogOutOnDropCheckBox.Name = "mLogOutOnDropCheckBox";
        this.mLogOutOnDropCheckBox.Size = new System.Drawing.Size(278, 21);
        this.mLogOutOnDropCheckBox.TabIndex = 6;
        this.mLogOutOnDropCheckBox.Text = "Log out on frame drop (for debugging)";
        this.mLogOutOnDropCheckBox.UseVisualStyleBackColor = true;
        // 
        // mForceSDCheckBox
        // 
        this.mForceSDCheckBox.AutoSize = true;
        this.mForceSDCheckBox.Location = new System.Drawing.Point(0, 141);
        this.mForceSDCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.mForceSDCheckBox.Name = "mForceSDCheckBox";
        this.mForceSDCheckBox.Size = new System.Drawing.Size(262, 21);
        this.mForceSDCheckBox.TabIndex = 6;
        this.mForceSDCheckBox.Text = "Force SD display (for testing devices)";
        this.mForceSDCheckBox.UseVisualStyleBackColor = true;
        // 
        // mAutoOpenWindowCheckBox
        // 
        this.mAutoOpenWindowCheckBox.AutoSize = true;
        this.mAutoOpenWindowCheckBox.Location = new System.Drawing.Point(0, 114);
        this.mAutoOpenWindowCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.mAutoOpenWindowCheckBox.Name = "mAutoOpenWindowCheckBox";
        this.mAutoOpenWindowCheckBox.Size = new System.Drawing.Size(267, 21);
        this.mAutoOpenWindowCheckBox.TabIndex = 5;
        this.mAutoOpenWindowCheckBox.Text = "Auto open new windows (with effects)";
        this.mAutoOpenWindowCheckBox.UseVisualStyleBackColor = true;
        // 
        // mOutputWindowCheckBox
        // 
        this.mOutputWindowCheckBox.AutoSize = true;
        this.mOutputWindowCheckBox.Location = new System.Drawing.Point(0, 87);
        this.mOutputWindowCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.mOutputWindowCheckBox.Name = "mOutputWindowCheckBox";
        this.mOutputWindowCheckBox.Size = new System.Drawing.Size(251, 21);
        this.mOutputWindowCheckBox.TabIndex = 4;
        this.mOutputWindowCheckBox.Text = "Output window on sample activation";
        this.mOutputWindowCheckBox.UseVisualStyleBackColor = true;
        // 
        // mPlayCheckBox
        // 
        this.mPlayCheckBox.AutoSize = true;
        this.mPlayCheckBox.Location = new System.Drawing.Point(0, 27);
        this.mPlayCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.mPlayCheckBox.Name = "mPlayCheckBox";
        this.mPlayCheckBox.Size = new System.Drawing.Size(274, 21);
        this.mPlayCheckBox.TabIndex = 2;
        this.mPlayCheckBox.Text = "Play when new image is available (Live)";
        this.mPlayCheckBox.UseVisualStyleBackColor = true;
        // 
        // mPauseCheckBox
        // 
        this.mPauseCheckBox.AutoSize = true;
        this.mPauseCheckBox.Location = new System.Drawing.Point(0, 0);
        this.mPauseCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
        this.mPauseCheckBox.Name = "mPauseCheckBox";
        this.mPauseCheckBox.Size = new System.Drawing.Size(263, 21);
        this.mPauseCheckBox.TabIndex = 1;
        this.mPauseCheckBox.Text = "Pause when new image is available (Live)";
        this.mPauseCheckBox.UseVisualStyleBackColor = true;
        // 
        // mSpeedLabel
        // 
        this.mSpeedLabel.AutoSize = true;
        this.mSpeedLabel.Location = new System.Drawing.Point(0, 64);
        this.mSpeedLabel.Margin = new System.Windows.Forms.Padding(0, 13, 3, 3);
        this.mSpeedLabel.Name = "mSpeedLabel";
        this.mSpeedLabel.Size = new System.Drawing.Size(164, 17);
        this.mSpeedLabel.TabIndex = 3;
        this.mSpeedLabel.Text = "Send to sample at max fps";
        // 
        // OptionsPanel2
        // 
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.mTableLayoutPanel);
        this.Name = "GeneralSetting";
        this.Padding = new System.Windows.Forms.Padding(10);
        this.Size = new System.Drawing.Size(375, 381);
        this.mTableLayoutPanel.ResumeLayout(false);
        this.mTableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
    }

    # region Event handling
    // When the UI changes with a check box
    private void OnCheckChanged(Object sender, EventArgs e)
    {
        OnUpdateFromUI();
    }
    #endregion

    // Resets and reloads the options
    public override void ResetOptions()
    {
        // The base reset runs first so that LoadOptions then shows the reset values.
        base.ResetOptions();
        LoadOptions();
    }

    // Updates from the options
    public override void LoadOptions()
    {
        // With no AppState, the boxes keep whatever states they already have.
        if (AppState == null)
        {
            return;
        }

        // Loading stays true while the boxes are set, so the CheckedChanged events raised by these
        // assignments return early in OnUpdateFromUI instead of writing partly loaded values back.
        Loading = true;
        mPauseCheckBox.Checked = AppState.Options.bPause;
        mOutputWindowCheckBox.Checked = AppState.Options.bOutputWnd;
        mAutoOpenWindowCheckBox.Checked = AppState.Options.bAutoOpenWindow;
        mPlayCheckBox.Checked = AppState.Options.bPlay;
        mForceSDCheckBox.Checked = AppState.Options.bForceSD;
        mLogOutOnDropCheckBox.Checked = AppState.Options.bLogOutOnDrop;
        Loading = false;
    }

    public override void OnReloadRequested(SelectionManager selection, string name)
    {
        base.OnReloadRequested(selection, name);
    }

    public override void Refresh()
    {
    }

    private void OnUpdateFromUI()
    {
        // Returns early while LoadOptions is filling the boxes or when no AppState is attached,
        // leaving the options unchanged.
        if (Loading || AppState == null)
        {
            return;
        }

        AppState.Options.bPause = mPauseCheckBox.Checked;
        AppState.Options.bOutputWnd = mOutputWindowCheckBox.Checked;
        AppState.Options.bAutoOpenWindow = mAutoOpenWindowCheckBox.Checked;
        AppState.Options.bPlay = mPlayCheckBox.Checked;
        AppState.Options.bForceSD = mForceSDCheckBox.Checked;
        AppState.Options.bLogOutOnDrop = mLogOutOnDropCheckBox.Checked;
    }
}
