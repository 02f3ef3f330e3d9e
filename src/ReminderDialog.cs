/*
 * Shows a modal editor for one ListEntry: a message, either a single date or a set of weekdays, a
 * time, a repeat count and interval, and an action of one of four kinds edited in a swappable
 * panel. The constructor fills the combo boxes, applies defaults and then loads the private entry
 * into the controls, and SetSettings reloads the controls after copying a caller's entry in.
 * Choosing a kind swaps one of four pre-built editor panels into kindPanel and may replace the
 * entry's DueAction. OK writes the controls back into the entry through SaveEntry, and GetSettings
 * hands out that same entry. Preview builds a throwaway entry and section from the current
 * controls, leaving the edited entry untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

///
/// 設定ダイアログ
///
public sealed class ReminderDialog: BaseForm
{
    ///
    /// 設定ダイアログを構築
    ///
    public ReminderDialog()
    {
        InitializeComponent();

        // イベント ハンドラ
        dateModeComboBox.SelectedIndexChanged += (sender, e) => OnDateModeChanged(sender, e);
        // Handlers are attached before the Fill methods run, so the SelectedIndex assignments
        // those methods make already trigger layout, interval visibility and kind-panel swapping.
        repeatComboBox.SelectedIndexChanged += (sender, e) => OnRepeatChanged(sender, e);
        kindComboBox.SelectedIndexChanged += (sender, e) => OnKindChanged(sender, e);
        setNowMenuItem.Click += (sender, e) => OnSetNowClicked(sender, e);
        previewButton.Click += (sender, e) => OnPreviewClicked(sender, e);
        okButton.Click += (sender, e) => OnOkClicked(sender, e);
        cancelButton.Click += (sender, e) => OnCancelClicked(sender, e);

        // ユーザ インターフェイスを初期化
        FillWeekdays();
        FillDateModes();
        FillRepeatOptions();
        FillKinds();
        // InitializeDefaults checks weekday items 0 to 6, so it must follow FillWeekdays, which
        // creates those seven items.
        InitializeDefaults();
        // LoadEntry runs last so the entry's values override the defaults just set.
        LoadEntry();
    }

    /////////////////////////////////////////////////////////////////////////

    ///
    /// 使用しているすべてのリソースをクリーンアップする
    ///
    protected override void Dispose( bool disposing )
    {
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        if( disposing )
        {
            // The four rule editors are created in field initializers and sit inside kindPanel
            // only while selected. Controls.Clear detaches them without disposing them, so they
            // are disposed here explicitly whether or not they are shown.
            dailyRulePanel.Dispose();
            weeklyRulePanel.Dispose();
            listRulePanel.Dispose();
            colorPairEditor.Dispose();
        }
        base.Dispose( disposing );
    }

    ///
    /// デザイナ サポートに必要なメソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    ///
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.messageLabel = new System.Windows.Forms.Label();
        this.messageTextBox = new System.Windows.Forms.TextBox();
        this.cancelButton = new System.Windows.Forms.Button();
        this.okButton = new System.Windows.Forms.Button();
        this.dateModeLabel = new System.Windows.Forms.Label();
        this.datePicker = new System.Windows.Forms.DateTimePicker();
        this.nowContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.setNowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.weekdayListBox = new System.Windows.Forms.CheckedListBox();
        this.dateLabel = new System.Windows.Forms.Label();
        this.timePicker = new System.Windows.Forms.DateTimePicker();
        this.kindLabel = new System.Windows.Forms.Label();
        this.repeatLabel = new System.Windows.Forms.Label();
        this.intervalLabel = new System.Windows.Forms.Label();
        this.settingsPanel = new System.Windows.Forms.Panel();
        this.kindPanel = new System.Windows.Forms.Panel();
        this.intervalComboBox = new TaggedComboBox();
        this.repeatComboBox = new TaggedComboBox();
        this.kindComboBox = new TaggedComboBox();
        this.previewButton = new System.Windows.Forms.Button();
        this.separatorLabel = new System.Windows.Forms.Label();
        this.dateModeComboBox = new TaggedComboBox();
        this.nowContextMenu.SuspendLayout();
        this.settingsPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        this.messageLabel.AutoSize = true;
        this.messageLabel.Location = new System.Drawing.Point( 8, 15 );
        this.messageLabel.Name = StringTable.Get( -300809436 );
        this.messageLabel.Size = new System.Drawing.Size( 60, 13 );
        this.messageLabel.TabIndex = 0;
        this.messageLabel.Text = StringTable.Get( -300809395 );
        // 
        // messageTextBox
        // 
        this.messageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.messageTextBox.Location = new System.Drawing.Point( 91, 12 );
        this.messageTextBox.Multiline = true;
        this.messageTextBox.Name = StringTable.Get( -300809377 );
        this.messageTextBox.Size = new System.Drawing.Size( 243, 60 );
        this.messageTextBox.TabIndex = 1;
        this.messageTextBox.Text = StringTable.Get( -300809371 );
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cancelButton.Location = new System.Drawing.Point( 259, 335 );
        this.cancelButton.Name = StringTable.Get( -300768294 );
        this.cancelButton.Size = new System.Drawing.Size( 75, 23 );
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = StringTable.Get( -300768359 );
        this.cancelButton.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.okButton.Location = new System.Drawing.Point( 178, 335 );
        this.okButton.Name = StringTable.Get( -300768273 );
        this.okButton.Size = new System.Drawing.Size( 75, 23 );
        this.okButton.TabIndex = 10;
        this.okButton.Text = StringTable.Get( -300768389 );
        this.okButton.UseVisualStyleBackColor = true;
        // 
        // dateModeLabel
        // 
        this.dateModeLabel.AutoSize = true;
        this.dateModeLabel.Location = new System.Drawing.Point( 8, 81 );
        this.dateModeLabel.Name = StringTable.Get( -300809356 );
        this.dateModeLabel.Size = new System.Drawing.Size( 52, 13 );
        this.dateModeLabel.TabIndex = 2;
        this.dateModeLabel.Text = StringTable.Get( -300809320 );
        // 
        // datePicker
        // 
        this.datePicker.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.datePicker.ContextMenuStrip = this.nowContextMenu;
        this.datePicker.CustomFormat = StringTable.Get( -300751861 );
        this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.datePicker.Location = new System.Drawing.Point( 91, 105 );
        this.datePicker.Name = StringTable.Get( -300809303 );
        this.datePicker.Size = new System.Drawing.Size( 162, 20 );
        this.datePicker.TabIndex = 5;
        // 
        // nowContextMenu
        // 
        this.nowContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.setNowMenuItem});
        this.nowContextMenu.Name = StringTable.Get( -300809306 );
        this.nowContextMenu.Size = new System.Drawing.Size( 165, 26 );
        // 
        // setNowMenuItem
        // 
        this.setNowMenuItem.Name = StringTable.Get( -300809289 );
        this.setNowMenuItem.Size = new System.Drawing.Size( 164, 22 );
        this.setNowMenuItem.Text = StringTable.Get( -300809251 );
        // 
        // weekdayListBox
        // 
        this.weekdayListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.weekdayListBox.CheckOnClick = true;
        this.weekdayListBox.FormattingEnabled = true;
        this.weekdayListBox.IntegralHeight = false;
        this.weekdayListBox.Location = new System.Drawing.Point( 91, 105 );
        this.weekdayListBox.Name = StringTable.Get( -300809241 );
        this.weekdayListBox.Size = new System.Drawing.Size( 130, 79 );
        this.weekdayListBox.TabIndex = 6;
        // 
        // dateLabel
        // 
        this.dateLabel.AutoSize = true;
        this.dateLabel.Location = new System.Drawing.Point( 8, 109 );
        this.dateLabel.Name = StringTable.Get( -300764791 );
        this.dateLabel.Size = new System.Drawing.Size( 30, 13 );
        this.dateLabel.TabIndex = 4;
        this.dateLabel.Text = StringTable.Get( -300764775 );
        // 
        // timePicker
        // 
        this.timePicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.timePicker.ContextMenuStrip = this.nowContextMenu;
        this.timePicker.CustomFormat = StringTable.Get( -300751361 );
        this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.timePicker.Location = new System.Drawing.Point( 259, 105 );
        this.timePicker.Name = StringTable.Get( -300809228 );
        this.timePicker.ShowUpDown = true;
        this.timePicker.Size = new System.Drawing.Size( 75, 20 );
        this.timePicker.TabIndex = 7;
        // 
        // kindLabel
        // 
        this.kindLabel.AutoSize = true;
        this.kindLabel.Location = new System.Drawing.Point( 8, 30 );
        this.kindLabel.Name = StringTable.Get( -300809723 );
        this.kindLabel.Size = new System.Drawing.Size( 33, 13 );
        this.kindLabel.TabIndex = 4;
        this.kindLabel.Text = StringTable.Get( -300809708 );
        // 
        // repeatLabel
        // 
        this.repeatLabel.AutoSize = true;
        this.repeatLabel.Location = new System.Drawing.Point( 8, 3 );
        this.repeatLabel.Name = StringTable.Get( -300809696 );
        this.repeatLabel.Size = new System.Drawing.Size( 42, 13 );
        this.repeatLabel.TabIndex = 0;
        this.repeatLabel.Text = StringTable.Get( -300765731 );
        // 
        // intervalLabel
        // 
        this.intervalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.intervalLabel.Location = new System.Drawing.Point( 206, 3 );
        this.intervalLabel.Name = StringTable.Get( -300809678 );
        this.intervalLabel.Size = new System.Drawing.Size( 47, 18 );
        this.intervalLabel.TabIndex = 2;
        this.intervalLabel.Text = StringTable.Get( -300809637 );
        this.intervalLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // settingsPanel
        // 
        this.settingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.settingsPanel.Controls.Add(this.kindPanel);
        this.settingsPanel.Controls.Add(this.intervalComboBox);
        this.settingsPanel.Controls.Add(this.repeatComboBox);
        this.settingsPanel.Controls.Add(this.kindComboBox);
        this.settingsPanel.Controls.Add(this.kindLabel);
        this.settingsPanel.Controls.Add(this.repeatLabel);
        this.settingsPanel.Controls.Add(this.intervalLabel);
        this.settingsPanel.Location = new System.Drawing.Point( 0, 190 );
        this.settingsPanel.Name = StringTable.Get( -300753638 );
        this.settingsPanel.Size = new System.Drawing.Size( 343, 135 );
        this.settingsPanel.TabIndex = 8;
        // 
        // kindPanel
        // 
        this.kindPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.kindPanel.Location = new System.Drawing.Point( 8, 54 );
        this.kindPanel.Name = StringTable.Get( -300809641 );
        this.kindPanel.Size = new System.Drawing.Size( 326, 81 );
        this.kindPanel.TabIndex = 6;
        // 
        // intervalComboBox
        // 
        this.intervalComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.intervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.intervalComboBox.FormattingEnabled = true;
        this.intervalComboBox.Location = new System.Drawing.Point( 259, 0 );
        this.intervalComboBox.Name = StringTable.Get( -300809606 );
        this.intervalComboBox.Size = new System.Drawing.Size( 75, 21 );
        this.intervalComboBox.TabIndex = 3;
        // 
        // repeatComboBox
        // 
        this.repeatComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.repeatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.repeatComboBox.FormattingEnabled = true;
        this.repeatComboBox.Location = new System.Drawing.Point( 91, 0 );
        this.repeatComboBox.Name = StringTable.Get( -300809597 );
        this.repeatComboBox.Size = new System.Drawing.Size( 109, 21 );
        this.repeatComboBox.TabIndex = 1;
        // 
        // kindComboBox
        // 
        this.kindComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.kindComboBox.FormattingEnabled = true;
        this.kindComboBox.Location = new System.Drawing.Point( 91, 27 );
        this.kindComboBox.Name = StringTable.Get( -300809560 );
        this.kindComboBox.Size = new System.Drawing.Size( 243, 21 );
        this.kindComboBox.TabIndex = 5;
        // 
        // previewButton
        // 
        this.previewButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.previewButton.Location = new System.Drawing.Point( 8, 335 );
        this.previewButton.Name = StringTable.Get( -300809541 );
        this.previewButton.Size = new System.Drawing.Size( 75, 23 );
        this.previewButton.TabIndex = 9;
        this.previewButton.Text = StringTable.Get( -300809521 );
        this.previewButton.UseVisualStyleBackColor = true;
        // 
        // separatorLabel
        // 
        this.separatorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.separatorLabel.Location = new System.Drawing.Point( 8, 326 );
        this.separatorLabel.Name = StringTable.Get( -300768628 );
        this.separatorLabel.Size = new System.Drawing.Size( 326, 2 );
        this.separatorLabel.TabIndex = 12;
        // 
        // dateModeComboBox
        // 
        this.dateModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.dateModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.dateModeComboBox.FormattingEnabled = true;
        this.dateModeComboBox.Location = new System.Drawing.Point( 91, 78 );
        this.dateModeComboBox.Name = StringTable.Get( -300809507 );
        this.dateModeComboBox.Size = new System.Drawing.Size( 243, 21 );
        this.dateModeComboBox.TabIndex = 3;
        // 
        // ReminderDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size( 342, 366 );
        this.Controls.Add( this.separatorLabel );
        this.Controls.Add( this.previewButton );
        this.Controls.Add( this.dateModeComboBox );
        this.Controls.Add( this.settingsPanel );
        this.Controls.Add( this.dateLabel );
        this.Controls.Add( this.weekdayListBox );
        this.Controls.Add( this.timePicker );
        this.Controls.Add( this.datePicker );
        this.Controls.Add( this.dateModeLabel );
        this.Controls.Add( this.okButton );
        this.Controls.Add( this.cancelButton );
        this.Controls.Add( this.messageTextBox );
        this.Controls.Add( this.messageLabel );
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size( 350, 400 );
        this.Name = StringTable.Get( -300809503 );
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get( -300764710 );
        this.nowContextMenu.ResumeLayout( false );
        this.settingsPanel.ResumeLayout( false );
        this.settingsPanel.PerformLayout();
        this.ResumeLayout( false );
        this.PerformLayout();
    }

    /////////////////////////////////////////////////////////////////////////

    ///
    /// このダイアログが表示している設定を取得
    ///
    public ListEntry GetSettings()
    {
        // Returns the dialog's own entry, not a new object. After OK it holds the saved control
        // values; after Cancel, SaveEntry has not run on it.
        return entry;
    }

    ///
    /// このダイアログに設定を指定
    ///
    public void SetSettings( ListEntry source )
    {
        // Hands the dialog's entry to source.CopyTo rather than keeping source, then refreshes
        // every control from it.
        source.CopyTo( entry );
        LoadEntry();
    }

    public List<string> GetDailyDates()
    {
        // Reads from the kind-1 editor panel, which exists for the dialog's whole lifetime, so
        // this works whichever kind is currently selected.
        return dailyRulePanel.GetItems();
    }

    public void SetDailyDates( List<string> dates )
    {
        dailyRulePanel.SetItems( dates );
    }

    public List<string> GetListItems()
    {
        return listRulePanel.GetItems();
    }

    public void SetListItems( List<string> items )
    {
        listRulePanel.SetItems( items );
    }

    ///
    /// 時刻のカスタム日付書式を設定
    ///
    public void SetTimeFormat( string format )
    {
        // Overrides the format InitializeDefaults took from StorageKeys, so it only takes effect
        // when called after construction.
        timePicker.CustomFormat = format;
    }

    ///
    /// 日付のカスタム日付書式を設定
    ///
    public void SetDateFormat( string format )
    {
        datePicker.CustomFormat = format;
    }

    /////////////////////////////////////////////////////////////////////////

    protected override void OnLoad( EventArgs e )
    {
        base.OnLoad( e );
        // Puts the caret at the start of the message with nothing selected, so loaded text is not
        // left highlighted.
        messageTextBox.Focus();
        messageTextBox.Select();
        messageTextBox.SelectionStart = 0;
        messageTextBox.SelectionLength = 0;
    }

    /// @copydoc BaseForm::Initialize
    public override void Initialize()
    {
    }

    /////////////////////////////////////////////////////////////////////////

    private void OnDateModeChanged( object sender, EventArgs e )
    {
        // Converts the zero-based index to a mode number: index 0 gives mode 1 and shows the date
        // picker, and any other index shows the weekday list. The settings panel keeps the gap
        // between dateModeComboBox and timePicker, which is 105 - (78 + 21) = 6 with designer
        // sizes.
        int selectedIndex = 1 + dateModeComboBox.SelectedIndex;

        this.SuspendLayout();
        if( selectedIndex == 1 )
        {
            weekdayListBox.Visible = false;
            // With designer sizes, datePicker.Bottom 125 + 6 puts settingsPanel at 131, and 326 -
            // 131 - 10 gives a height of 185, leaving 10 pixels above separatorLabel.
            settingsPanel.Top = datePicker.Bottom + (timePicker.Top - dateModeComboBox.Bottom);
            settingsPanel.Height = separatorLabel.Top - settingsPanel.Top - 10;
            datePicker.Visible = true;
        }
        else
        {
            datePicker.Visible = false;
            // The weekday list takes the date picker's position and width but keeps its own
            // height.
            weekdayListBox.Bounds = new Rectangle( datePicker.Left, datePicker.Top, datePicker.Width, weekdayListBox.Height );
            // With designer sizes, 105 + 79 = 184, plus the 6-pixel gap, gives a top of 190 and a
            // height of 326 - 190 - 10 = 126.
            settingsPanel.Top = weekdayListBox.Bottom + (timePicker.Top - dateModeComboBox.Bottom);
            settingsPanel.Height = separatorLabel.Top - settingsPanel.Top - 10;
            weekdayListBox.Visible = true;
        }
        this.ResumeLayout();
    }

    private void OnRepeatChanged( object sender, EventArgs e )
    {
        // Only item 0 hides the interval label and combo box; every other repeat choice shows
        // them.
        bool repeat = (repeatComboBox.SelectedIndex != 0);
        intervalLabel.Visible = repeat;
        intervalComboBox.Visible = repeat;
    }

    private void OnKindChanged( object sender, EventArgs e )
    {
        // Ignores the event while nothing is selected, such as while the list is being cleared.
        if( kindComboBox.SelectedIndex < 0 ) { return; }
        int kind = kindComboBox.GetSelectedNumber( 0 );
        // A new action object is created only when there is none or its kind differs from the
        // chosen one. Reselecting the same kind keeps the existing settings, while switching kinds
        // discards the previous action.
        if( (entry.DueAction == null) || (kind != entry.DueAction.GetKind()) )
        {
            if( kind == 1 )
            {
                entry.DueAction = new DailyRule();
            }
            else if( kind == 2 )
            {
                entry.DueAction = new TextSection();
            }
            else if( kind == 3 )
            {
                entry.DueAction = new ListRule();
            }
            else if( kind == 4 )
            {
                entry.DueAction = new ColorSettings();
            }
        }
        UserControl panel = null;
        if( kind == 1 )
        {
            dailyRulePanel.LoadRule( entry.DueAction as DailyRule );
            // With designer sizes the offset is 91 - 8 = 83, which lines up the panel's value
            // column with messageTextBox measured from kindPanel's left edge.
            dailyRulePanel.SetValueOffset( messageTextBox.Left - kindPanel.Left, false );
            panel = dailyRulePanel;
        }
        else if( kind == 2 )
        {
            weeklyRulePanel.LoadTexts( entry.DueAction as TextSection );
            weeklyRulePanel.SetValueOffset( messageTextBox.Left - kindPanel.Left, false );
            panel = weeklyRulePanel;
        }
        else if( kind == 3 )
        {
            listRulePanel.LoadRule( entry.DueAction as ListRule );
            listRulePanel.SetValueOffset( messageTextBox.Left - kindPanel.Left, false );
            panel = listRulePanel;
        }
        else if( kind == 4 )
        {
            colorPairEditor.LoadColors( entry.DueAction as ColorSettings );
            colorPairEditor.SetValueOffset( messageTextBox.Left - kindPanel.Left, false );
            panel = colorPairEditor;
        }

        kindPanel.SuspendLayout();
        // Clearing detaches the previously shown panel without disposing it, so it can be shown
        // again later.
        kindPanel.Controls.Clear();
        if( panel != null )
        {
            panel.Bounds = new Rectangle( 0, 0, kindPanel.Width, kindPanel.Height );
            // Fill docking keeps the panel covering kindPanel as the dialog is resized.
            panel.Dock = DockStyle.Fill;
            kindPanel.Controls.Add( panel );
        }
        kindPanel.ResumeLayout();
    }

    private void OnSetNowClicked( object sender, EventArgs e )
    {
        // SaveEntry reads the date from datePicker and the hour and minute from timePicker, so
        // both are set to the same current moment.
        datePicker.Value = DateTime.Now;
        timePicker.Value = DateTime.Now;
        // When the time picker is not focused, it receives focus and a key sequence from the
        // string table is sent to it.
        if( !timePicker.Focused )
        {
            timePicker.Select();
            timePicker.Focus();
            SendKeys.Send( StringTable.Get( -300809487 ) );
        }
    }

    private void OnPreviewClicked( object sender, EventArgs e )
    {
        if( entry.DueAction == null ) { return; }

        Section section = null;
        // A fresh section of the current kind is filled from its panel, so the preview reflects
        // unsaved edits without touching entry.DueAction.
        if( entry.DueAction.GetKind() == 1 )
        {
            DailyRule dailyRule = new DailyRule();
            dailyRulePanel.ApplyRule( dailyRule );
            section = dailyRule;
        }
        else if( entry.DueAction.GetKind() == 2 )
        {
            TextSection textSection = new TextSection();
            weeklyRulePanel.ApplyTexts( textSection );
            section = textSection;
        }
        else if( entry.DueAction.GetKind() == 3 )
        {
            ListRule listRule = new ListRule();
            listRulePanel.ApplyRule( listRule );
            section = listRule;
        }
        else if( entry.DueAction.GetKind() == 4 )
        {
            ColorSettings colorSettings = new ColorSettings();
            colorPairEditor.ApplyColors( colorSettings );
            section = colorSettings;
        }

        if( section != null )
        {
            // A separate ListEntry receives the current control values through SaveEntry. A
            // timestamp list holding only the current time is then passed, together with true, to
            // the section's Initialize.
            ListEntry previewEntry = new ListEntry();
            SaveEntry( previewEntry );
            TimestampList timestamps = new TimestampList( 0L );
            timestamps.Add( DateTime.Now );
            section.Initialize( previewEntry, timestamps, true );
        }
    }

    private void OnOkClicked( object sender, EventArgs e )
    {
        // The entry is saved before closing, so a caller that reads GetSettings after ShowDialog
        // returns sees the edited values.
        SaveEntry( entry );
        DialogResult = DialogResult.OK;
        Close();
    }

    private void OnCancelClicked( object sender, EventArgs e )
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void FillWeekdays()
    {
        // Checked states are saved by index and restored after the items are re-added, so
        // refilling keeps the user's choices. On the first call the list is empty and nothing is
        // restored.
        bool[] checkedStates = new bool[weekdayListBox.Items.Count];
        for( int i = 0; i < weekdayListBox.Items.Count; ++i )
        {
            checkedStates[i] = weekdayListBox.GetItemChecked( i );
        }

        weekdayListBox.BeginUpdate();
        weekdayListBox.Items.Clear();
        // Item order defines the weekday index, and LoadEntry and SaveEntry map index i to bit i
        // of Days.
        weekdayListBox.Items.Add( StringTable.Get( -300808959 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808932 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808918 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808902 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808885 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808890 ) );
        weekdayListBox.Items.Add( StringTable.Get( -300808873 ) );
        for( int i = 0; i < checkedStates.Length; ++i )
        {
            weekdayListBox.SetItemChecked( i, checkedStates[i] );
        }
        weekdayListBox.EndUpdate();
    }

    private void FillDateModes()
    {
        // Math.Max turns -1 (nothing selected, as on the first call) into 0, so the first item
        // becomes selected; otherwise the previous index is restored after refilling. The other
        // Fill methods follow the same pattern.
        int selectedIndex = Math.Max( 0, dateModeComboBox.SelectedIndex );
        dateModeComboBox.BeginUpdate();
        dateModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        dateModeComboBox.Items.Clear();
        // Each item carries a number: 1 shows the date picker and 2 shows the weekday list. The
        // entry stores these numbers, not the indices.
        dateModeComboBox.AddItem( StringTable.Get( -300808862 ), 1 );
        dateModeComboBox.AddItem( StringTable.Get( -300808821 ), 2 );
        if( (selectedIndex >= 0) && (selectedIndex < dateModeComboBox.Items.Count) )
        {
            dateModeComboBox.SelectedIndex = selectedIndex;
        }
        dateModeComboBox.EndUpdate();
    }

    private void FillRepeatOptions()
    {
        int selectedIndex = Math.Max( 0, repeatComboBox.SelectedIndex );
        repeatComboBox.BeginUpdate();
        repeatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        repeatComboBox.Items.Clear();
        // Numbers 0 to 4 are stored as RepeatCount; 0 is the value that hides the interval
        // controls.
        repeatComboBox.AddItem( StringTable.Get( -300808812 ), 0 );
        repeatComboBox.AddItem( StringTable.Get( -300808799 ), 1 );
        repeatComboBox.AddItem( StringTable.Get( -300808769 ), 2 );
        repeatComboBox.AddItem( StringTable.Get( -300808755 ), 3 );
        repeatComboBox.AddItem( StringTable.Get( -300808741 ), 4 );
        if( (selectedIndex >= 0) && (selectedIndex < repeatComboBox.Items.Count) )
        {
            repeatComboBox.SelectedIndex = selectedIndex;
        }
        repeatComboBox.EndUpdate();

        selectedIndex = Math.Max( 0, intervalComboBox.SelectedIndex );
        intervalComboBox.BeginUpdate();
        intervalComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        intervalComboBox.Items.Clear();
        // Interval numbers run from 60 to 3600 and are stored as RepeatInterval. SaveEntry falls
        // back to 300 when nothing is selected.
        intervalComboBox.AddItem( StringTable.Get( -300808727 ), 60 );
        intervalComboBox.AddItem( StringTable.Get( -300808731 ), 120 );
        intervalComboBox.AddItem( StringTable.Get( -300808719 ), 180 );
        intervalComboBox.AddItem( StringTable.Get( -300809203 ), 300 );
        intervalComboBox.AddItem( StringTable.Get( -300809191 ), 600 );
        intervalComboBox.AddItem( StringTable.Get( -300809196 ), 900 );
        intervalComboBox.AddItem( StringTable.Get( -300809181 ), 1800 );
        intervalComboBox.AddItem( StringTable.Get( -300809154 ), 3600 );
        if( (selectedIndex >= 0) && (selectedIndex < intervalComboBox.Items.Count) )
        {
            intervalComboBox.SelectedIndex = selectedIndex;
        }
        intervalComboBox.EndUpdate();
    }

    private void FillKinds()
    {
        int selectedIndex = Math.Max( 0, kindComboBox.SelectedIndex );
        kindComboBox.BeginUpdate();
        kindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        kindComboBox.Items.Clear();
        // Numbers 1 to 4 match the branches in OnKindChanged, OnPreviewClicked and SaveEntry: 1 is
        // DailyRule, 2 TextSection, 3 ListRule and 4 ColorSettings.
        kindComboBox.AddItem( StringTable.Get( -300809139 ), 1 );
        kindComboBox.AddItem( StringTable.Get( -300809117 ), 2 );
        kindComboBox.AddItem( StringTable.Get( -300809075 ), 3 );
        kindComboBox.AddItem( StringTable.Get( -300809031 ), 4 );
        if( (selectedIndex >= 0) && (selectedIndex < kindComboBox.Items.Count) )
        {
            kindComboBox.SelectedIndex = selectedIndex;
        }
        kindComboBox.EndUpdate();
    }

    private void InitializeDefaults()
    {
        timePicker.CustomFormat = StorageKeys.TimeFormat;
        datePicker.CustomFormat = StorageKeys.DateFormat;
        timePicker.Value = DateTime.Now;
        datePicker.Value = DateTime.Now;
        // Items 0 to 4 start checked and items 5 and 6 unchecked, which as a Days mask is binary
        // 0011111 = 31. LoadEntry overwrites these checks when the entry is not in mode 1.
        weekdayListBox.SetItemChecked( 0, true );
        weekdayListBox.SetItemChecked( 1, true );
        weekdayListBox.SetItemChecked( 2, true );
        weekdayListBox.SetItemChecked( 3, true );
        weekdayListBox.SetItemChecked( 4, true );
        weekdayListBox.SetItemChecked( 5, false );
        weekdayListBox.SetItemChecked( 6, false );
    }

    private void LoadEntry()
    {
        messageTextBox.Text = entry.Message;
        dateModeComboBox.SelectByNumber( entry.DateMode, 0 );
        // OnDateModeChanged is called directly so the layout is applied even when the selection
        // did not change and no event fired.
        OnDateModeChanged( this, null );
        if( entry.DateMode == 1 )
        {
            // Mode 1 takes only the entry's date. Otherwise each item i mirrors bit i of Days; for
            // example, Days 5 (binary 101) checks items 0 and 2.
            datePicker.Value = entry.GetDateTime( true, false );
        }
        else
        {
            weekdayListBox.SetItemChecked( 0, ((entry.Days & (1 << 0)) > 0) );
            weekdayListBox.SetItemChecked( 1, ((entry.Days & (1 << 1)) > 0) );
            weekdayListBox.SetItemChecked( 2, ((entry.Days & (1 << 2)) > 0) );
            weekdayListBox.SetItemChecked( 3, ((entry.Days & (1 << 3)) > 0) );
            weekdayListBox.SetItemChecked( 4, ((entry.Days & (1 << 4)) > 0) );
            weekdayListBox.SetItemChecked( 5, ((entry.Days & (1 << 5)) > 0) );
            weekdayListBox.SetItemChecked( 6, ((entry.Days & (1 << 6)) > 0) );
        }
        timePicker.Value = entry.GetDateTime( false, true );
        repeatComboBox.SelectByNumber( entry.RepeatCount, 0 );
        // RepeatInterval is rounded up to an integer before it is matched against the interval
        // items' numbers.
        intervalComboBox.SelectByNumber( (int)Math.Ceiling( (double)entry.RepeatInterval ), 0 );
        OnRepeatChanged( this, null );
        // Kind is selected last and OnKindChanged is called directly. Because that handler keeps
        // entry.DueAction when the kind matches, the panel shows the entry's own action.
        kindComboBox.SelectByNumber( entry.DueAction.GetKind(), 0 );
        OnKindChanged( this, null );
    }

    private void SaveEntry( ListEntry target )
    {
        target.Message = messageTextBox.Text;
        // When a combo box has no selection, the fallbacks are date mode 1, repeat count 0 and
        // interval 300.
        target.DateMode = dateModeComboBox.GetSelectedNumber( 1 );
        if( target.DateMode == 1 )
        {
            // In mode 1, Days holds the picker's day of the year (32 for the first day of the
            // second month), not a weekday mask.
            target.Days = datePicker.Value.DayOfYear;
        }
        else
        {
            // Weekday mode rebuilds the mask from zero: items 0 to 4 checked give 31, and items 5
            // and 6 alone give 96.
            target.Days = 0;
            if( weekdayListBox.GetItemChecked( 0 ) ) { target.Days |= (1 << 0); }
            if( weekdayListBox.GetItemChecked( 1 ) ) { target.Days |= (1 << 1); }
            if( weekdayListBox.GetItemChecked( 2 ) ) { target.Days |= (1 << 2); }
            if( weekdayListBox.GetItemChecked( 3 ) ) { target.Days |= (1 << 3); }
            if( weekdayListBox.GetItemChecked( 4 ) ) { target.Days |= (1 << 4); }
            if( weekdayListBox.GetItemChecked( 5 ) ) { target.Days |= (1 << 5); }
            if( weekdayListBox.GetItemChecked( 6 ) ) { target.Days |= (1 << 6); }
        }
        // Only the hour and minute are stored, so the picker's seconds are dropped.
        target.Hour = timePicker.Value.Hour;
        target.Minute = timePicker.Value.Minute;
        target.RepeatCount = repeatComboBox.GetSelectedNumber( 0 );
        target.RepeatInterval = intervalComboBox.GetSelectedNumber( 300 );
        // Each panel writes into target's existing action object of the same kind. A kind outside
        // 1 to 4 leaves the action unchanged.
        if( target.DueAction.GetKind() == 1 )
        {
            dailyRulePanel.ApplyRule( target.DueAction as DailyRule );
        }
        else if( target.DueAction.GetKind() == 2 )
        {
            weeklyRulePanel.ApplyTexts( target.DueAction as TextSection );
        }
        else if( target.DueAction.GetKind() == 3 )
        {
            listRulePanel.ApplyRule( target.DueAction as ListRule );
        }
        else if( target.DueAction.GetKind() == 4 )
        {
            colorPairEditor.ApplyColors( target.DueAction as ColorSettings );
        }
    }

    /////////////////////////////////////////////////////////////////////////

    private IContainer components        = null;
    /// <summary>
    /// Designer-created controls built in InitializeComponent. Each TaggedComboBox attaches a
    /// number to every item, and the code stores that number rather than the index.
    /// </summary>
    private Label      messageLabel      = null;
    private TextBox    messageTextBox    = null;
    private Button     cancelButton      = null;
    private Button     okButton          = null;
    private Label      dateModeLabel     = null;
    private DateTimePicker datePicker    = null;
    private CheckedListBox weekdayListBox = null;
    private Label      dateLabel         = null;
    private DateTimePicker timePicker    = null;
    private Label      kindLabel         = null;
    private TaggedComboBox kindComboBox  = null;
    private Label      repeatLabel       = null;
    private Label      intervalLabel     = null;
    private TaggedComboBox repeatComboBox = null;
    private Panel      settingsPanel     = null;
    private TaggedComboBox dateModeComboBox = null;
    private TaggedComboBox intervalComboBox = null;
    private Panel      kindPanel         = null;
    private Button     previewButton     = null;
    private ContextMenuStrip nowContextMenu = null;
    private ToolStripMenuItem setNowMenuItem = null;
    private Label      separatorLabel    = null;

    /// <summary>
    /// The edited entry, created with the dialog. SetSettings copies into it, OnKindChanged may
    /// replace its DueAction, OK saves into it, and GetSettings returns it.
    /// </summary>
    private ListEntry  entry = new ListEntry();

    /// <summary>
    /// One editor per action kind, created once and kept for the dialog's lifetime. Only the
    /// selected editor is placed in kindPanel, so the others keep their state and Dispose must
    /// release them.
    /// </summary>
    private DailyRulePanel   dailyRulePanel  = new DailyRulePanel();
    private WeeklyRulePanel  weeklyRulePanel = new WeeklyRulePanel();
    private ListRulePanel    listRulePanel   = new ListRulePanel();
    private ColorPairEditor  colorPairEditor = new ColorPairEditor();
}
