/*
 * A settings panel that shows the styling of a primary section and of configuration entries as
 * form controls, and writes every edit straight back into AppState.Options. RefreshControls copies
 * options into the controls, and applyToSettings copies the controls back into options. A shared
 * updating flag stops a control change made by code from writing back as if the user had made it.
 * Scheme files in the settings folder and profile folders are listed in two drop-downs, and
 * picking one loads it into the options and refreshes the form. The save button writes the current
 * options to a chosen scheme file and then lists it again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

/// <exclude>Excluded from documentation.</exclude>
public sealed class PageSettingsPanel : BaseOptionsPanel
{
	#region Designer controls
	
    private Label schemeLabel;
    /// <summary>
    /// Item 0 is always ProfileSet.GetPrimary(), added by loadSchemeList; saved scheme names follow
    /// from index 1, and only those load a file when picked.
    /// </summary>
    private System.Windows.Forms.ComboBox schemeComboBox;
    private ThemedToolStrip schemeStrip;
    private System.Windows.Forms.ToolStripButton saveButton;
    private Label mainHeadingLabel;
    private Label mainSeparator;
    private Label mainWeightLabel;
    private NumericUpDown mainWeightUpDown;
    private Label mainWeightUnitLabel;
    private Label mainStyleLabel;
    /// <summary>
    /// Filled by fillStyleItems; the number tag of the selected item, not its list index, is what
    /// gets stored through SetStyle.
    /// </summary>
    private TaggedComboBox mainStyleComboBox;
    private Label mainColourLabel;
    private ColorButton mainBackColourButton;
    private Label mainSwapLabel;
    private ColorButton mainForeColourButton;
    private Label mainAngleLabel;
    /// <summary>
    /// Filled by fillAngleItems with tags -1 to 4; the tag is what applyToSettings passes to
    /// SetAngle.
    /// </summary>
    private TaggedComboBox mainAngleComboBox;
    private Label mainOpacityLabel;
    private NumericUpDown mainOpacityUpDown;
    private Label mainOpacityUnitLabel;
    private Label mainHighlightLabel;
    private ColorButton mainHighlightColourButton;
    private Label entryHeadingLabel;
    private Label entrySeparator;
    private Label entryWeightLabel;
    private NumericUpDown entryWeightUpDown;
    private Label entryWeightUnitLabel;
    private Label entryStyleLabel;
    private TaggedComboBox entryStyleComboBox;
    private Label entryColourLabel;
    private ColorButton entryBackColourButton;
    private Label entrySwapLabel;
    private ColorButton entryForeColourButton;
    private Label entryAngleLabel;
    private TaggedComboBox entryAngleComboBox;
    private Label entryOpacityLabel;
    private NumericUpDown entryOpacityUpDown;
    private Label entryOpacityUnitLabel;
    private Label entryHighlightLabel;
    private ColorButton entryHighlightColourButton;
    private Label entryFontLabel;
    private FontButton entryFontButton;
    private Label entryLineLabel;
    private ColorButton entryLineColourButton;
    private Label entryAltSeparator;
    private Label entryAltHeadingLabel;
    private Label entryAltWeightLabel;
    private NumericUpDown entryAltWeightUpDown;
    private Label entryAltWeightUnitLabel;
    private Label entryAltHighlightLabel;
    private Label entryAltAngleLabel;
    private Label entryAltColourLabel;
    private Label entryAltStyleLabel;
    private TaggedComboBox entryAltStyleComboBox;
    private ColorButton entryAltBackColourButton;
    private Label entryAltSwapLabel;
    private ColorButton entryAltForeColourButton;
    private TaggedComboBox entryAltAngleComboBox;
    private ColorButton entryAltHighlightColourButton;
    private Label entryAltOpacityLabel;
    private NumericUpDown entryAltOpacityUpDown;
    private Label entryAltLineLabel;
    private Label entryAltFontLabel;
    private Label entryAltOpacityUnitLabel;
    private FontButton entryAltFontButton;
    private ColorButton entryAltLineColourButton;
    private Label profileLabel;
    /// <summary>
    /// Item 0 is the primary entry; the rest are folder names under the profiles path, and only
    /// those trigger ApplyUpdate when picked.
    /// </summary>
    private System.Windows.Forms.ComboBox profileComboBox;
    /// <summary>
    /// Scrollable grid that holds every field; the panel handles its Scroll event so the content
    /// follows the thumb while it is dragged.
    /// </summary>
    private TableLayoutPanel fieldLayout;
    /// <summary>
    /// Created on the first save click and then reused, so its filter, title and last file name
    /// carry over between saves.
    /// </summary>
    private SaveFileDialog saveFileDialog;

    #endregion
	
    ////////////////////////////////////////////////////////////////////
    // CONSTRUCTION
    ////////////////////////////////////////////////////////////////////
    
    public PageSettingsPanel(AppContext context) : base(context)
    {
        // Must come first, because every control used below is created here.
        InitializeComponent();
        
        // The lists are filled before any SelectedIndexChanged handler is attached, so the
        // reselection inside the fill methods cannot reach applyToSettings.
        fillStyleItems(mainStyleComboBox);
        fillStyleItems(entryStyleComboBox);
        fillStyleItems(entryAltStyleComboBox);
        fillAngleItems(mainAngleComboBox);
        fillAngleItems(entryAngleComboBox);
        fillAngleItems(entryAltAngleComboBox);

        // Vertical thumb drags are handled here so the layout scrolls while dragging and not only
        // on release.
        fieldLayout.Scroll += new ScrollEventHandler(fieldLayout_Scroll);

		schemeComboBox.SelectedIndexChanged += new EventHandler(schemeComboBox_SelectedIndexChanged);
		profileComboBox.SelectedIndexChanged += new EventHandler(profileComboBox_SelectedIndexChanged);

        // The strip's renderer is set to draw no background and no border, so the save button
        // shows as a plain item in the grid.
        schemeStrip.GetRenderer().cornerRadius = 1;
        schemeStrip.GetRenderer().drawBackground = false;
        schemeStrip.GetRenderer().drawBorder = false;

        saveButton.Click += new EventHandler(saveButton_Click);
        
        // Every value control in the three groups routes to settingChanged, so any single edit
        // rewrites the whole set of options from the form.
        mainWeightUpDown.ValueChanged += new EventHandler(settingChanged);
        mainStyleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        
        // Colour buttons get both a changed handler and a click handler, so either event writes to
        // options; a repeated write only stores the same values again.
        mainBackColourButton.AddChangedHandler(new EventHandler(settingChanged));
        mainBackColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        mainForeColourButton.AddChangedHandler(new EventHandler(settingChanged));
        mainForeColourButton.AddClickHandler(new EventHandler(settingChanged));

        mainAngleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        mainOpacityUpDown.ValueChanged += new EventHandler(settingChanged);
        
        mainHighlightColourButton.AddChangedHandler(new EventHandler(settingChanged));
        mainHighlightColourButton.AddClickHandler(new EventHandler(settingChanged));

        // The swap labels use their own handlers because they change two buttons before writing.
        mainSwapLabel.Click += new EventHandler(mainSwapLabel_Click);
        
        entryWeightUpDown.ValueChanged += new EventHandler(settingChanged);
        entryStyleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        
        entryBackColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryBackColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        entryForeColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryForeColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        entryAngleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        entryOpacityUpDown.ValueChanged += new EventHandler(settingChanged);
        
        entryHighlightColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryHighlightColourButton.AddClickHandler(new EventHandler(settingChanged));

        entrySwapLabel.Click += new EventHandler(entrySwapLabel_Click);

        // Font buttons report through their own font-changed hook instead of the colour hooks.
        entryFontButton.AddFontChangedHandler(new EventHandler(settingChanged));
        
        entryLineColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryLineColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        entryAltWeightUpDown.ValueChanged += new EventHandler(settingChanged);
        entryAltStyleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        
        entryAltBackColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryAltBackColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        entryAltForeColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryAltForeColourButton.AddClickHandler(new EventHandler(settingChanged));
        
        entryAltAngleComboBox.SelectedIndexChanged += new EventHandler(settingChanged);
        entryAltOpacityUpDown.ValueChanged += new EventHandler(settingChanged);
        
        entryAltHighlightColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryAltHighlightColourButton.AddClickHandler(new EventHandler(settingChanged));

        entryAltSwapLabel.Click += new EventHandler(entryAltSwapLabel_Click);

        entryAltFontButton.AddFontChangedHandler(new EventHandler(settingChanged));
        
        entryAltLineColourButton.AddChangedHandler(new EventHandler(settingChanged));
        entryAltLineColourButton.AddClickHandler(new EventHandler(settingChanged));
    }
    
    ////////////////////////////////////////////////////////////////////
    // EVENTS
    ////////////////////////////////////////////////////////////////////
    
    private void fieldLayout_Scroll(object sender, ScrollEventArgs e)
    {
        // Only vertical thumb-track events are handled; line, page and end-of-scroll events keep
        // the default behaviour.
        if (e.Type == ScrollEventType.ThumbTrack && e.ScrollOrientation == ScrollOrientation.VerticalScroll)
        {
            // The position is set only when it differs, which avoids a layout pass for each
            // unchanged event.
            if (e.NewValue != fieldLayout.AutoScrollPosition.Y)
                fieldLayout.AutoScrollPosition = new Point(fieldLayout.AutoScrollPosition.X, e.NewValue);
        }
    }
    
    private void schemeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Index 0 is the primary entry and -1 means no selection, so neither loads a file;
            // changes made by code while updating is set are ignored too.
            if (updating || schemeComboBox.SelectedIndex < 1)
                return;

            string item = schemeComboBox.SelectedItem as string;

			if (item == null)
                return;

			ProfileFile file = new ProfileFile();
			// The full path is the settings folder, a fixed string from the table, the chosen name
			// and the extension from TypeKey, matching the names that loadSchemeList strips with
			// GetFileNameWithoutExtension.
			string fullName = string.Concat(AppState.Folders.GetSettingsPath(), StringTable.Get(-300767371), item, file.TypeKey());
			
			// Load selected scheme from file
			if (!file.LoadSection(fullName))
				return;
			
			// The loaded scheme goes into the shared options before the form is refreshed, so the
			// form shows what was loaded. If LoadSection fails, the method returns early and
			// neither the options nor the form change.
			file.ApplyTo(AppState.Options);
			
			// Update form with scheme
			updateFormData(2, 0);
        }
        catch(Exception er)
        {
            // The form is refreshed before the message is shown so it reflects the options as they
            // stand after a partial load.
            updateFormData(2, 0);
            MessageBox.Show(er.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Same guards as the scheme list: code-driven changes and the primary entry at index 0
            // do nothing.
            if (updating || profileComboBox.SelectedIndex < 1)
                return;

            string item = profileComboBox.SelectedItem as string;

            if (item == null)
                return;

            // The profile is applied by folder name through the shared options, and then the form
            // is refreshed in its own mode.
            AppState.Options.profiles.ApplyUpdate(item, FileNameBuilder.GetInstance());

            updateFormData(1, 0);
        }
        catch(Exception er)
        {
            // The form is refreshed before the error is shown, so the controls match whatever
            // state the options were left in.
            updateFormData(1, 0);
            MessageBox.Show(er.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
    
    private void saveButton_Click(object sender, EventArgs e)
    {
        // The ProfileFile is needed before the dialog exists, because its TypeKey forms the
        // dialog's file filter.
        ProfileFile file = new ProfileFile();

        // Built only once; later clicks reuse the same dialog.
        if (saveFileDialog == null)
        {
            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = StringTable.Get(-300776504);
            saveFileDialog.Filter = string.Concat(StringTable.Get(-300775244), file.TypeKey());
        }

        // The start folder is set only when the settings folder exists or can be created;
        // otherwise the dialog keeps its previous folder.
        if (FileHelper.EnsureDirectory(AppState.Folders.GetSettingsPath())) {
            saveFileDialog.InitialDirectory = AppState.Folders.GetSettingsPath();
        }

        // Cancelling the dialog ends the method with nothing written.
        if (saveFileDialog.ShowDialog() != DialogResult.OK)
            return;

		// Update scheme from form
		file.ReadFrom(AppState.Options);

        // The options are read into the file first, so the saved scheme holds the live settings,
        // including edits not yet saved elsewhere.
        if (!file.SaveSection(saveFileDialog.FileName))
        {
            // Each text is passed to localize along with a second table string, and a failed save
            // shows only this message and leaves the list as it was.
            string Caption = localize(StringTable.Get(-300776452), StringTable.Get(-300776957));
            string text = localize(StringTable.Get(-300776929), StringTable.Get(-300776899));
            MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // On success the list is rebuilt and the new name selected. For a saved path like
        // Settings\Dark plus the extension, the name Dark is found and selected; loadSchemeList
        // holds updating while it selects, so the file is not loaded back.
        loadSchemeList(System.IO.Path.GetFileNameWithoutExtension(saveFileDialog.FileName));
    }
    
    private void mainSwapLabel_Click(object sender, EventArgs e)
    {
        // Swap the back and fore colours
        Color BackColour = mainBackColourButton.GetColor();
        // Both colours are read before either is set, so the second SetColor does not see the
        // first change.
        Color ForeColour = mainForeColourButton.GetColor();
        mainForeColourButton.SetColor(BackColour);
        mainBackColourButton.SetColor(ForeColour);

        // Writing after both sets stores the swapped pair together in the options.
        applyToSettings();
    }
    
    private void entrySwapLabel_Click(object sender, EventArgs e)
    {
        // Swap the back and fore colours
        Color BackColour = entryBackColourButton.GetColor();
        Color ForeColour = entryForeColourButton.GetColor();
        entryForeColourButton.SetColor(BackColour);
        entryBackColourButton.SetColor(ForeColour);

        applyToSettings();
    }
    
    private void entryAltSwapLabel_Click(object sender, EventArgs e)
    {
        // Swap the back and fore colours
        Color BackColour = entryAltBackColourButton.GetColor();
        Color ForeColour = entryAltForeColourButton.GetColor();
        entryAltForeColourButton.SetColor(BackColour);
        entryAltBackColourButton.SetColor(ForeColour);

        applyToSettings();
    }
    
    private void settingChanged(object sender, EventArgs e)
	{
        // A single funnel for all control events; the updating guard inside applyToSettings makes
        // it a no-op during refreshes.
        applyToSettings();
	}

    ////////////////////////////////////////////////////////////////////
    // SETTINGS
    ////////////////////////////////////////////////////////////////////

    public override void LoadSettings(SelectionManager selection, string name)
    {
        // Only defers to the base class; the controls are filled later through RefreshControls.
        base.LoadSettings(selection, name);
    }

    /// <summary>
    /// The panel keeps nothing of its own to clear.
    /// </summary>
    public override void ClearState()
    {
    }

    public override void ResetToDefaults()
    {
        // The base reset runs first so the scheme list and controls below show the reset options.
        base.ResetToDefaults();
        // An empty name selects the primary entry at index 0, which loads no file.
        loadSchemeList(string.Empty);
        RefreshControls();
    }

    public override void RefreshControls()
    {
        // Without an AppState there are no options to show, so the controls keep their current
        // values.
        if (AppState == null)
            return;

        // Set for the whole refresh so each value assigned below does not call applyToSettings and
        // write partly refreshed controls back into the options.
        updating = true;
        // The profile list is rebuilt while updating is set, so selecting the active profile does
        // not apply it again.
        loadProfileList(AppState.Options.profiles.GetActiveName());
        // NumericUpDown.Value throws when given a value outside Minimum to Maximum; the opacity
        // boxes have a minimum of 1.
        mainWeightUpDown.Value = (int)AppState.Options.profiles.primarySection.details.primaryStyle.GetWeight();
        mainStyleComboBox.SelectByNumber(AppState.Options.profiles.primarySection.details.primaryStyle.GetStyle(), 1);
        mainBackColourButton.SetColor(AppState.Options.profiles.primarySection.details.primaryStyle.GetBackColor());
        mainForeColourButton.SetColor(AppState.Options.profiles.primarySection.details.primaryStyle.GetForeColor());
        mainAngleComboBox.SelectByNumber(AppState.Options.profiles.primarySection.details.primaryStyle.GetAngle(), 1);
        mainOpacityUpDown.Value = (int)AppState.Options.profiles.primarySection.details.primaryStyle.GetOpacity();
        mainHighlightColourButton.SetColor(AppState.Options.profiles.primarySection.details.primaryStyle.GetHighlightColor());

        // The entry controls show only the first locked section. With no sections, or none locked,
        // the entry and alternate entry controls keep their earlier values.
        if (AppState.Options.profiles.sections.Count > 0)
        {
            ConfigEntry entry = null;
            foreach (ConfigEntry section in AppState.Options.profiles.sections)
            {
                if (section.IsLocked())
                {
                    entry = section;
                    break;
                }
            }

            if (entry != null)
            {
                entryWeightUpDown.Value = (int)entry.details.primaryStyle.GetWeight();
                entryStyleComboBox.SelectByNumber(entry.details.primaryStyle.GetStyle(), 1);
                entryBackColourButton.SetColor(entry.details.primaryStyle.GetBackColor());
                entryForeColourButton.SetColor(entry.details.primaryStyle.GetForeColor());
                entryAngleComboBox.SelectByNumber(entry.details.primaryStyle.GetAngle(), 1);
                entryOpacityUpDown.Value = (int)entry.details.primaryStyle.GetOpacity();
                entryHighlightColourButton.SetColor(entry.details.primaryStyle.GetHighlightColor());
                entryFontButton.SetSelectedFont(entry.details.primaryStyle.CreateFont());
                entryLineColourButton.SetColor(entry.details.primaryStyle.lineColor);
                // The alternate group reads the same section's secondary style.
                entryAltWeightUpDown.Value = (int)entry.details.secondaryStyle.GetWeight();
                entryAltStyleComboBox.SelectByNumber(entry.details.secondaryStyle.GetStyle(), 1);
                entryAltBackColourButton.SetColor(entry.details.secondaryStyle.GetBackColor());
                entryAltForeColourButton.SetColor(entry.details.secondaryStyle.GetForeColor());
                entryAltAngleComboBox.SelectByNumber(entry.details.secondaryStyle.GetAngle(), 1);
                entryAltOpacityUpDown.Value = (int)entry.details.secondaryStyle.GetOpacity();
                entryAltHighlightColourButton.SetColor(entry.details.secondaryStyle.GetHighlightColor());
                entryAltFontButton.SetSelectedFont(entry.details.secondaryStyle.CreateFont());
                entryAltLineColourButton.SetColor(entry.details.secondaryStyle.lineColor);
            }
        }

        // Cleared only once every control holds its new value, so later user edits write through
        // again.
        updating = false;
    }

    public void SelectFirstPreset()
    {
        if (schemeComboBox.Items.Count > 0)
        {
            updating = true;
            // Index 0 is the primary entry, and updating makes the handler return anyway, so this
            // only changes what is shown.
            schemeComboBox.SelectedIndex = 0;
            updating = false;
        }
    }

    private void loadSchemeList(string selected)
    {
        if (AppState == null)
            return;

        // BeginUpdate and EndUpdate hide the clear-and-refill from the user.
        schemeComboBox.BeginUpdate();
        schemeComboBox.Items.Clear();
        // The primary entry is always item 0 so that index 0 can mean no scheme file in the
        // selection handler.
        schemeComboBox.Items.Add(ProfileSet.GetPrimary());

        // Any error while listing files is swallowed, leaving just the primary entry in the list.
        try
        {
            ProfileFile file = new ProfileFile();
            List<string> files = FileListing.GetFiles(AppState.Folders.GetSettingsPath(), file.TypeKey(), false);
            foreach (string fileName in files)
                schemeComboBox.Items.Add(System.IO.Path.GetFileNameWithoutExtension(fileName));
        }
        catch
        {
        }

        // Held only around the selection so that picking an item here never loads a scheme file.
        updating = true;

        // An exact match is looked up only for a non-empty name. For example, with items primary,
        // Blue and Dark, asking for Dark gives index 2, while an empty or unknown name falls back
        // to 0.
        int index = -1;
        if (!string.IsNullOrEmpty(selected))
            index = schemeComboBox.FindStringExact(selected);

        if (index >= 0 && index < schemeComboBox.Items.Count)
            schemeComboBox.SelectedIndex = index;
        else
            schemeComboBox.SelectedIndex = 0;

        updating = false;
        schemeComboBox.EndUpdate();
    }

    private void loadProfileList(string selected)
    {
        if (AppState == null)
            return;

        profileComboBox.BeginUpdate();
        profileComboBox.Items.Clear();
        // Same layout as the scheme list: the primary entry first, then one item per folder.
        profileComboBox.Items.Add(ProfileSet.GetPrimary());

        try
        {
            // Each folder under the profiles path becomes an item named after the folder; a
            // missing or unreadable folder leaves only the primary entry.
            foreach (string directory in System.IO.Directory.GetDirectories(AppState.Folders.GetProfilesPath()))
                profileComboBox.Items.Add(System.IO.Path.GetFileName(directory));
        }
        catch
        {
        }

        // This method does not set updating itself; its only caller, RefreshControls, holds the
        // flag so the selection below does not run ApplyUpdate.
        int index = -1;
        if (!string.IsNullOrEmpty(selected))
            index = profileComboBox.FindStringExact(selected);

        if (index >= 0 && index < profileComboBox.Items.Count)
            profileComboBox.SelectedIndex = index;
        else
            profileComboBox.SelectedIndex = 0;

        profileComboBox.EndUpdate();
    }

    private void fillStyleItems(TaggedComboBox comboBox)
    {
        comboBox.BeginUpdate();
        // The current tag is read before the list is cleared, so a refill keeps the user's choice
        // if that tag still exists.
        int selected = comboBox.GetSelectedNumber(1);
        comboBox.Items.Clear();
        // Each item pairs a localized caption with a number tag; the tags 0, 1, 10, 11, 14, 16, 21
        // and 23 are the values written through SetStyle, and they must match what GetStyle
        // returns or RefreshControls cannot select the item.
        comboBox.AddItem(localize(StringTable.Get(-300747353), StringTable.Get(-300747315)), 0);
        comboBox.AddItem(localize(StringTable.Get(-300747322), StringTable.Get(-300749827)), 1);
        comboBox.AddItem(localize(StringTable.Get(-300747281), StringTable.Get(-300747773)), 10);
        comboBox.AddItem(localize(StringTable.Get(-300747731), StringTable.Get(-300747697)), 11);
        comboBox.AddItem(localize(StringTable.Get(-300747689), StringTable.Get(-300747640)), 14);
        comboBox.AddItem(localize(StringTable.Get(-300747630), StringTable.Get(-300747593)), 16);
        comboBox.AddItem(localize(StringTable.Get(-300747567), StringTable.Get(-300747523)), 21);
        comboBox.AddItem(localize(StringTable.Get(-300746980), StringTable.Get(-300746949)), 23);
        // The saved tag is reselected after the refill.
        comboBox.SelectByNumber(selected, 1);
        comboBox.EndUpdate();
    }

    private void fillAngleItems(TaggedComboBox comboBox)
    {
        comboBox.BeginUpdate();
        int selected = comboBox.GetSelectedNumber(0);
        comboBox.Items.Clear();
        // Angle tags run from -1 to 4; -1 is also the value applyToSettings forces for active
        // sections.
        comboBox.AddItem(localize(StringTable.Get(-300746918), StringTable.Get(-300747315)), -1);
        comboBox.AddItem(localize(StringTable.Get(-300749866), StringTable.Get(-300749827)), 0);
        comboBox.AddItem(localize(StringTable.Get(-300750327), StringTable.Get(-300750307)), 1);
        comboBox.AddItem(localize(StringTable.Get(-300750314), StringTable.Get(-300750277)), 2);
        comboBox.AddItem(localize(StringTable.Get(-300750283), StringTable.Get(-300750246)), 3);
        comboBox.AddItem(localize(StringTable.Get(-300750229), StringTable.Get(-300750219)), 4);
        // The saved angle is reselected after the refill, as in fillStyleItems.
        comboBox.SelectByNumber(selected, 1);
        comboBox.EndUpdate();
    }

    private void applyToSettings()
    {
        // This guard is what keeps refreshes and list rebuilds from writing half-loaded controls
        // back into the options.
        if (updating || AppState == null)
            return;

        // The main group writes only to the primary section's primary style.
        AppState.Options.profiles.primarySection.details.primaryStyle.SetWeight((int)mainWeightUpDown.Value);
        AppState.Options.profiles.primarySection.details.primaryStyle.SetStyle(mainStyleComboBox.GetSelectedNumber(1));
        AppState.Options.profiles.primarySection.details.primaryStyle.SetBackColor(mainBackColourButton.GetColor());
        AppState.Options.profiles.primarySection.details.primaryStyle.SetForeColor(mainForeColourButton.GetColor());
        AppState.Options.profiles.primarySection.details.primaryStyle.SetAngle(mainAngleComboBox.GetSelectedNumber(0));
        AppState.Options.profiles.primarySection.details.primaryStyle.SetOpacity((int)mainOpacityUpDown.Value);
        AppState.Options.profiles.primarySection.details.primaryStyle.SetHighlightColor(mainHighlightColourButton.GetColor());

        // Every section gets the same entry values, not only the locked one shown by
        // RefreshControls, so an edit in the entry group overwrites all sections alike.
        foreach (ConfigEntry entry in AppState.Options.profiles.sections)
        {
            entry.details.primaryStyle.SetWeight((int)entryWeightUpDown.Value);
            entry.details.primaryStyle.SetStyle(entryStyleComboBox.GetSelectedNumber(1));
            entry.details.primaryStyle.SetBackColor(entryBackColourButton.GetColor());
            entry.details.primaryStyle.SetForeColor(entryForeColourButton.GetColor());
            entry.details.primaryStyle.SetAngle(entryAngleComboBox.GetSelectedNumber(0));
            entry.details.primaryStyle.SetOpacity((int)entryOpacityUpDown.Value);
            entry.details.primaryStyle.SetHighlightColor(entryHighlightColourButton.GetColor());
            entry.details.primaryStyle.ApplyFont(entryFontButton.GetSelectedFont());
            entry.details.primaryStyle.lineColor = entryLineColourButton.GetColor();
            // The alternate controls go to each section's secondary style in the same way.
            entry.details.secondaryStyle.SetWeight((int)entryAltWeightUpDown.Value);
            entry.details.secondaryStyle.SetStyle(entryAltStyleComboBox.GetSelectedNumber(1));
            entry.details.secondaryStyle.SetBackColor(entryAltBackColourButton.GetColor());
            entry.details.secondaryStyle.SetForeColor(entryAltForeColourButton.GetColor());
            entry.details.secondaryStyle.SetAngle(entryAltAngleComboBox.GetSelectedNumber(0));
            entry.details.secondaryStyle.SetOpacity((int)entryAltOpacityUpDown.Value);
            entry.details.secondaryStyle.SetHighlightColor(entryAltHighlightColourButton.GetColor());
            entry.details.secondaryStyle.ApplyFont(entryAltFontButton.GetSelectedFont());
            entry.details.secondaryStyle.lineColor = entryAltLineColourButton.GetColor();

            // For active sections, style and angle are reset to 0 and -1 after the copy. This has
            // to stay after the copy above, or the form values would overwrite the reset.
            if (entry.IsActive())
            {
                entry.details.secondaryStyle.SetStyle(0);
                entry.details.primaryStyle.SetStyle(0);
                entry.details.secondaryStyle.SetAngle(-1);
                entry.details.primaryStyle.SetAngle(-1);
            }
        }

        // Runs after all options are written, so whatever it refreshes sees the complete set of
        // values.
        updateFormData(1);
    }


	#region Windows Form Designer generated code
	
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.fieldLayout = new System.Windows.Forms.TableLayoutPanel();
		this.entryAltLineLabel = new System.Windows.Forms.Label();
		this.entryAltFontLabel = new System.Windows.Forms.Label();
		this.entryAltHighlightLabel = new System.Windows.Forms.Label();
		this.entryAltAngleLabel = new System.Windows.Forms.Label();
		this.entryAltColourLabel = new System.Windows.Forms.Label();
		this.entryAltStyleLabel = new System.Windows.Forms.Label();
		this.entryAltWeightLabel = new System.Windows.Forms.Label();
		this.entryAltSeparator = new System.Windows.Forms.Label();
		this.entryAltHeadingLabel = new System.Windows.Forms.Label();
		this.entryLineLabel = new System.Windows.Forms.Label();
		this.entryFontLabel = new System.Windows.Forms.Label();
		this.entryHighlightLabel = new System.Windows.Forms.Label();
		this.entryOpacityLabel = new System.Windows.Forms.Label();
		this.entryAngleLabel = new System.Windows.Forms.Label();
		this.entryColourLabel = new System.Windows.Forms.Label();
		this.entryStyleLabel = new System.Windows.Forms.Label();
		this.entryWeightLabel = new System.Windows.Forms.Label();
		this.entrySeparator = new System.Windows.Forms.Label();
		this.entryHeadingLabel = new System.Windows.Forms.Label();
		this.mainHighlightLabel = new System.Windows.Forms.Label();
		this.mainOpacityLabel = new System.Windows.Forms.Label();
		this.mainAngleLabel = new System.Windows.Forms.Label();
		this.mainColourLabel = new System.Windows.Forms.Label();
		this.mainStyleLabel = new System.Windows.Forms.Label();
		this.mainWeightLabel = new System.Windows.Forms.Label();
		this.mainSeparator = new System.Windows.Forms.Label();
		this.schemeComboBox = new System.Windows.Forms.ComboBox();
		this.schemeLabel = new System.Windows.Forms.Label();
		this.schemeStrip = new ThemedToolStrip();
		this.saveButton = new System.Windows.Forms.ToolStripButton();
		this.mainHeadingLabel = new System.Windows.Forms.Label();
		this.mainWeightUpDown = new System.Windows.Forms.NumericUpDown();
		this.mainWeightUnitLabel = new System.Windows.Forms.Label();
		this.mainStyleComboBox = new TaggedComboBox();
		this.mainBackColourButton = new ColorButton();
		this.mainSwapLabel = new System.Windows.Forms.Label();
		this.mainForeColourButton = new ColorButton();
		this.mainAngleComboBox = new TaggedComboBox();
		this.mainOpacityUpDown = new System.Windows.Forms.NumericUpDown();
		this.mainOpacityUnitLabel = new System.Windows.Forms.Label();
		this.mainHighlightColourButton = new ColorButton();
		this.entryWeightUpDown = new System.Windows.Forms.NumericUpDown();
		this.entryWeightUnitLabel = new System.Windows.Forms.Label();
		this.entryStyleComboBox = new TaggedComboBox();
		this.entryBackColourButton = new ColorButton();
		this.entrySwapLabel = new System.Windows.Forms.Label();
		this.entryForeColourButton = new ColorButton();
		this.entryAngleComboBox = new TaggedComboBox();
		this.entryOpacityUpDown = new System.Windows.Forms.NumericUpDown();
		this.entryOpacityUnitLabel = new System.Windows.Forms.Label();
		this.entryHighlightColourButton = new ColorButton();
		this.entryFontButton = new FontButton();
		this.entryLineColourButton = new ColorButton();
		this.entryAltWeightUpDown = new System.Windows.Forms.NumericUpDown();
		this.entryAltWeightUnitLabel = new System.Windows.Forms.Label();
		this.entryAltStyleComboBox = new TaggedComboBox();
		this.entryAltBackColourButton = new ColorButton();
		this.entryAltSwapLabel = new System.Windows.Forms.Label();
		this.entryAltForeColourButton = new ColorButton();
		this.entryAltAngleComboBox = new TaggedComboBox();
		this.entryAltHighlightColourButton = new ColorButton();
		this.entryAltOpacityLabel = new System.Windows.Forms.Label();
		this.entryAltOpacityUpDown = new System.Windows.Forms.NumericUpDown();
		this.entryAltOpacityUnitLabel = new System.Windows.Forms.Label();
		this.entryAltFontButton = new FontButton();
		this.entryAltLineColourButton = new ColorButton();
		this.profileLabel = new System.Windows.Forms.Label();
		this.profileComboBox = new System.Windows.Forms.ComboBox();
		this.fieldLayout.SuspendLayout();
		this.schemeStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainWeightUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mainOpacityUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.entryWeightUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.entryOpacityUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.entryAltWeightUpDown)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.entryAltOpacityUpDown)).BeginInit();
		this.SuspendLayout();
		//
		// fieldLayout
		//
		this.fieldLayout.AutoScroll = true;
		this.fieldLayout.ColumnCount = 4;
		this.fieldLayout.ColumnStyles.Add((new System.Windows.Forms.ColumnStyle()));
		this.fieldLayout.ColumnStyles.Add((new System.Windows.Forms.ColumnStyle()));
		this.fieldLayout.ColumnStyles.Add((new System.Windows.Forms.ColumnStyle()));
		this.fieldLayout.ColumnStyles.Add((new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F)));
		this.fieldLayout.Controls.Add(this.entryAltLineLabel, 0, 34);
		this.fieldLayout.Controls.Add(this.entryAltFontLabel, 0, 33);
		this.fieldLayout.Controls.Add(this.entryAltHighlightLabel, 0, 32);
		this.fieldLayout.Controls.Add(this.entryAltAngleLabel, 0, 30);
		this.fieldLayout.Controls.Add(this.entryAltColourLabel, 0, 29);
		this.fieldLayout.Controls.Add(this.entryAltStyleLabel, 0, 28);
		this.fieldLayout.Controls.Add(this.entryAltWeightLabel, 0, 27);
		this.fieldLayout.Controls.Add(this.entryAltSeparator, 0, 26);
		this.fieldLayout.Controls.Add(this.entryAltHeadingLabel, 0, 25);
		this.fieldLayout.Controls.Add(this.entryLineLabel, 0, 23);
		this.fieldLayout.Controls.Add(this.entryFontLabel, 0, 22);
		this.fieldLayout.Controls.Add(this.entryHighlightLabel, 0, 21);
		this.fieldLayout.Controls.Add(this.entryOpacityLabel, 0, 20);
		this.fieldLayout.Controls.Add(this.entryAngleLabel, 0, 19);
		this.fieldLayout.Controls.Add(this.entryColourLabel, 0, 18);
		this.fieldLayout.Controls.Add(this.entryStyleLabel, 0, 17);
		this.fieldLayout.Controls.Add(this.entryWeightLabel, 0, 16);
		this.fieldLayout.Controls.Add(this.entrySeparator, 0, 15);
		this.fieldLayout.Controls.Add(this.entryHeadingLabel, 0, 14);
		this.fieldLayout.Controls.Add(this.mainHighlightLabel, 0, 12);
		this.fieldLayout.Controls.Add(this.mainOpacityLabel, 0, 11);
		this.fieldLayout.Controls.Add(this.mainAngleLabel, 0, 10);
		this.fieldLayout.Controls.Add(this.mainColourLabel, 0, 9);
		this.fieldLayout.Controls.Add(this.mainStyleLabel, 0, 8);
		this.fieldLayout.Controls.Add(this.mainWeightLabel, 0, 7);
		this.fieldLayout.Controls.Add(this.mainSeparator, 0, 6);
		this.fieldLayout.Controls.Add(this.schemeComboBox, 1, 0);
		this.fieldLayout.Controls.Add(this.schemeLabel, 0, 0);
		this.fieldLayout.Controls.Add(this.schemeStrip, 1, 1);
		this.fieldLayout.Controls.Add(this.mainHeadingLabel, 0, 5);
		this.fieldLayout.Controls.Add(this.mainWeightUpDown, 1, 7);
		this.fieldLayout.Controls.Add(this.mainWeightUnitLabel, 2, 7);
		this.fieldLayout.Controls.Add(this.mainStyleComboBox, 1, 8);
		this.fieldLayout.Controls.Add(this.mainBackColourButton, 1, 9);
		this.fieldLayout.Controls.Add(this.mainSwapLabel, 2, 9);
		this.fieldLayout.Controls.Add(this.mainForeColourButton, 3, 9);
		this.fieldLayout.Controls.Add(this.mainAngleComboBox, 1, 10);
		this.fieldLayout.Controls.Add(this.mainOpacityUpDown, 1, 11);
		this.fieldLayout.Controls.Add(this.mainOpacityUnitLabel, 2, 11);
		this.fieldLayout.Controls.Add(this.mainHighlightColourButton, 1, 12);
		this.fieldLayout.Controls.Add(this.entryWeightUpDown, 1, 16);
		this.fieldLayout.Controls.Add(this.entryWeightUnitLabel, 2, 16);
		this.fieldLayout.Controls.Add(this.entryBackColourButton, 1, 18);
		this.fieldLayout.Controls.Add(this.entrySwapLabel, 2, 18);
		this.fieldLayout.Controls.Add(this.entryForeColourButton, 3, 18);
		this.fieldLayout.Controls.Add(this.entryAngleComboBox, 1, 19);
		this.fieldLayout.Controls.Add(this.entryOpacityUpDown, 1, 20);
		this.fieldLayout.Controls.Add(this.entryOpacityUnitLabel, 2, 20);
		this.fieldLayout.Controls.Add(this.entryHighlightColourButton, 1, 21);
		this.fieldLayout.Controls.Add(this.entryFontButton, 1, 22);
		this.fieldLayout.Controls.Add(this.entryLineColourButton, 1, 23);
		this.fieldLayout.Controls.Add(this.entryAltWeightUpDown, 1, 27);
		this.fieldLayout.Controls.Add(this.entryAltWeightUnitLabel, 2, 27);
		this.fieldLayout.Controls.Add(this.entryAltStyleComboBox, 1, 28);
		this.fieldLayout.Controls.Add(this.entryAltBackColourButton, 1, 29);
		this.fieldLayout.Controls.Add(this.entryAltSwapLabel, 2, 29);
		this.fieldLayout.Controls.Add(this.entryAltForeColourButton, 3, 29);
		this.fieldLayout.Controls.Add(this.entryAltAngleComboBox, 1, 30);
		this.fieldLayout.Controls.Add(this.entryAltHighlightColourButton, 1, 32);
		this.fieldLayout.Controls.Add(this.entryAltOpacityLabel, 0, 31);
		this.fieldLayout.Controls.Add(this.entryAltOpacityUpDown, 1, 31);
		this.fieldLayout.Controls.Add(this.entryAltOpacityUnitLabel, 2, 31);
		this.fieldLayout.Controls.Add(this.entryAltFontButton, 1, 33);
		this.fieldLayout.Controls.Add(this.entryAltLineColourButton, 1, 34);
		this.fieldLayout.Controls.Add(this.profileLabel, 0, 3);
		this.fieldLayout.Controls.Add(this.profileComboBox, 1, 3);
		this.fieldLayout.Controls.Add(this.entryStyleComboBox, 1, 17);
		this.fieldLayout.Dock = System.Windows.Forms.DockStyle.Fill;
		this.fieldLayout.Location = new System.Drawing.Point(0, 0);
		this.fieldLayout.Name = "fieldLayout";
		this.fieldLayout.Padding = new System.Windows.Forms.Padding(10);
		this.fieldLayout.RowCount = 36;
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle()));
		this.fieldLayout.RowStyles.Add((new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F)));
		this.fieldLayout.Size = new System.Drawing.Size(349, 900);
		this.fieldLayout.TabIndex = 0;
		//
		// entryAltLineLabel
		//
		this.entryAltLineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltLineLabel.AutoSize = true;
		this.entryAltLineLabel.Location = new System.Drawing.Point(10, 870);
		this.entryAltLineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltLineLabel.Name = StringTable.Get(-300749761);
		this.entryAltLineLabel.Size = new System.Drawing.Size(70, 17);
		this.entryAltLineLabel.TabIndex = 65;
		this.entryAltLineLabel.Text = StringTable.Get(-300749729);
		this.entryAltLineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltFontLabel
		//
		this.entryAltFontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltFontLabel.AutoSize = true;
		this.entryAltFontLabel.Location = new System.Drawing.Point(10, 843);
		this.entryAltFontLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltFontLabel.Name = StringTable.Get(-300749714);
		this.entryAltFontLabel.Size = new System.Drawing.Size(63, 17);
		this.entryAltFontLabel.TabIndex = 63;
		this.entryAltFontLabel.Text = StringTable.Get(-300749681);
		this.entryAltFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltHighlightLabel
		//
		this.entryAltHighlightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltHighlightLabel.AutoSize = true;
		this.entryAltHighlightLabel.Location = new System.Drawing.Point(10, 816);
		this.entryAltHighlightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltHighlightLabel.Name = StringTable.Get(-300749665);
		this.entryAltHighlightLabel.Size = new System.Drawing.Size(86, 17);
		this.entryAltHighlightLabel.TabIndex = 61;
		this.entryAltHighlightLabel.Text = StringTable.Get(-300750032);
		this.entryAltHighlightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltAngleLabel
		//
		this.entryAltAngleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltAngleLabel.AutoSize = true;
		this.entryAltAngleLabel.Location = new System.Drawing.Point(10, 759);
		this.entryAltAngleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltAngleLabel.Name = StringTable.Get(-300749636);
		this.entryAltAngleLabel.Size = new System.Drawing.Size(84, 17);
		this.entryAltAngleLabel.TabIndex = 56;
		this.entryAltAngleLabel.Text = StringTable.Get(-300749994);
		this.entryAltAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltColourLabel
		//
		this.entryAltColourLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltColourLabel.AutoSize = true;
		this.entryAltColourLabel.Location = new System.Drawing.Point(10, 731);
		this.entryAltColourLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltColourLabel.Name = StringTable.Get(-300749606);
		this.entryAltColourLabel.Size = new System.Drawing.Size(60, 17);
		this.entryAltColourLabel.TabIndex = 52;
		this.entryAltColourLabel.Text = StringTable.Get(-300749571);
		this.entryAltColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltStyleLabel
		//
		this.entryAltStyleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltStyleLabel.AutoSize = true;
		this.entryAltStyleLabel.Location = new System.Drawing.Point(10, 702);
		this.entryAltStyleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltStyleLabel.Name = StringTable.Get(-300749044);
		this.entryAltStyleLabel.Size = new System.Drawing.Size(58, 17);
		this.entryAltStyleLabel.TabIndex = 50;
		this.entryAltStyleLabel.Text = StringTable.Get(-300749012);
		this.entryAltStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltWeightLabel
		//
		this.entryAltWeightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltWeightLabel.AutoSize = true;
		this.entryAltWeightLabel.Location = new System.Drawing.Point(10, 673);
		this.entryAltWeightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltWeightLabel.Name = StringTable.Get(-300748993);
		this.entryAltWeightLabel.Size = new System.Drawing.Size(50, 17);
		this.entryAltWeightLabel.TabIndex = 47;
		this.entryAltWeightLabel.Text = StringTable.Get(-300748965);
		//
		// entryAltSeparator
		//
		this.entryAltSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entryAltSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.fieldLayout.SetColumnSpan(this.entryAltSeparator, 4);
		this.entryAltSeparator.Location = new System.Drawing.Point(10, 657);
		this.entryAltSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.entryAltSeparator.Name = StringTable.Get(-300748969);
		this.entryAltSeparator.Size = new System.Drawing.Size(308, 1);
		this.entryAltSeparator.TabIndex = 46;
		//
		// entryAltHeadingLabel
		//
		this.entryAltHeadingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltHeadingLabel.AutoSize = true;
		this.fieldLayout.SetColumnSpan(this.entryAltHeadingLabel, 4);
		this.entryAltHeadingLabel.Location = new System.Drawing.Point(10, 637);
		this.entryAltHeadingLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltHeadingLabel.Name = StringTable.Get(-300748953);
		this.entryAltHeadingLabel.Size = new System.Drawing.Size(160, 17);
		this.entryAltHeadingLabel.TabIndex = 45;
		this.entryAltHeadingLabel.Text = StringTable.Get(-300748926);
		//
		// entryLineLabel
		//
		this.entryLineLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryLineLabel.AutoSize = true;
		this.entryLineLabel.Location = new System.Drawing.Point(10, 595);
		this.entryLineLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryLineLabel.Name = StringTable.Get(-300748893);
		this.entryLineLabel.Size = new System.Drawing.Size(70, 17);
		this.entryLineLabel.TabIndex = 43;
		this.entryLineLabel.Text = StringTable.Get(-300749729);
		this.entryLineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryFontLabel
		//
		this.entryFontLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryFontLabel.AutoSize = true;
		this.entryFontLabel.Location = new System.Drawing.Point(10, 568);
		this.entryFontLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryFontLabel.Name = StringTable.Get(-300748864);
		this.entryFontLabel.Size = new System.Drawing.Size(63, 17);
		this.entryFontLabel.TabIndex = 41;
		this.entryFontLabel.Text = StringTable.Get(-300749681);
		this.entryFontLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryHighlightLabel
		//
		this.entryHighlightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryHighlightLabel.AutoSize = true;
		this.entryHighlightLabel.Location = new System.Drawing.Point(10, 541);
		this.entryHighlightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryHighlightLabel.Name = StringTable.Get(-300748818);
		this.entryHighlightLabel.Size = new System.Drawing.Size(86, 17);
		this.entryHighlightLabel.TabIndex = 39;
		this.entryHighlightLabel.Text = StringTable.Get(-300750032);
		this.entryHighlightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryOpacityLabel
		//
		this.entryOpacityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryOpacityLabel.AutoSize = true;
		this.entryOpacityLabel.Location = new System.Drawing.Point(10, 513);
		this.entryOpacityLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryOpacityLabel.Name = StringTable.Get(-300749300);
		this.entryOpacityLabel.Size = new System.Drawing.Size(80, 17);
		this.entryOpacityLabel.TabIndex = 36;
		this.entryOpacityLabel.Text = StringTable.Get(-300750600);
		this.entryOpacityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAngleLabel
		//
		this.entryAngleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAngleLabel.AutoSize = true;
		this.entryAngleLabel.Location = new System.Drawing.Point(10, 484);
		this.entryAngleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAngleLabel.Name = StringTable.Get(-300749269);
		this.entryAngleLabel.Size = new System.Drawing.Size(84, 17);
		this.entryAngleLabel.TabIndex = 34;
		this.entryAngleLabel.Text = StringTable.Get(-300749994);
		this.entryAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryColourLabel
		//
		this.entryColourLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryColourLabel.AutoSize = true;
		this.entryColourLabel.Location = new System.Drawing.Point(10, 456);
		this.entryColourLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryColourLabel.Name = StringTable.Get(-300749258);
		this.entryColourLabel.Size = new System.Drawing.Size(60, 17);
		this.entryColourLabel.TabIndex = 30;
		this.entryColourLabel.Text = StringTable.Get(-300749571);
		this.entryColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryStyleLabel
		//
		this.entryStyleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryStyleLabel.AutoSize = true;
		this.entryStyleLabel.Location = new System.Drawing.Point(10, 427);
		this.entryStyleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryStyleLabel.Name = StringTable.Get(-300749226);
		this.entryStyleLabel.Size = new System.Drawing.Size(58, 17);
		this.entryStyleLabel.TabIndex = 28;
		this.entryStyleLabel.Text = StringTable.Get(-300749012);
		this.entryStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryWeightLabel
		//
		this.entryWeightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryWeightLabel.AutoSize = true;
		this.entryWeightLabel.Location = new System.Drawing.Point(10, 398);
		this.entryWeightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryWeightLabel.Name = StringTable.Get(-300749193);
		this.entryWeightLabel.Size = new System.Drawing.Size(50, 17);
		this.entryWeightLabel.TabIndex = 25;
		this.entryWeightLabel.Text = StringTable.Get(-300748965);
		//
		// entrySeparator
		//
		this.entrySeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entrySeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.fieldLayout.SetColumnSpan(this.entrySeparator, 4);
		this.entrySeparator.Location = new System.Drawing.Point(10, 382);
		this.entrySeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.entrySeparator.Name = StringTable.Get(-300776247);
		this.entrySeparator.Size = new System.Drawing.Size(308, 1);
		this.entrySeparator.TabIndex = 24;
		//
		// entryHeadingLabel
		//
		this.entryHeadingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryHeadingLabel.AutoSize = true;
		this.fieldLayout.SetColumnSpan(this.entryHeadingLabel, 4);
		this.entryHeadingLabel.Location = new System.Drawing.Point(10, 362);
		this.entryHeadingLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryHeadingLabel.Name = StringTable.Get(-300749168);
		this.entryHeadingLabel.Size = new System.Drawing.Size(102, 17);
		this.entryHeadingLabel.TabIndex = 23;
		this.entryHeadingLabel.Text = StringTable.Get(-300776209);
		//
		// mainHighlightLabel
		//
		this.mainHighlightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainHighlightLabel.AutoSize = true;
		this.mainHighlightLabel.Location = new System.Drawing.Point(10, 320);
		this.mainHighlightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainHighlightLabel.Name = StringTable.Get(-300749124);
		this.mainHighlightLabel.Size = new System.Drawing.Size(86, 17);
		this.mainHighlightLabel.TabIndex = 21;
		this.mainHighlightLabel.Text = StringTable.Get(-300750032);
		this.mainHighlightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainOpacityLabel
		//
		this.mainOpacityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainOpacityLabel.AutoSize = true;
		this.mainOpacityLabel.Location = new System.Drawing.Point(10, 292);
		this.mainOpacityLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainOpacityLabel.Name = StringTable.Get(-300749114);
		this.mainOpacityLabel.Size = new System.Drawing.Size(80, 17);
		this.mainOpacityLabel.TabIndex = 18;
		this.mainOpacityLabel.Text = StringTable.Get(-300750600);
		this.mainOpacityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainAngleLabel
		//
		this.mainAngleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainAngleLabel.AutoSize = true;
		this.mainAngleLabel.Location = new System.Drawing.Point(10, 263);
		this.mainAngleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainAngleLabel.Name = StringTable.Get(-300749087);
		this.mainAngleLabel.Size = new System.Drawing.Size(84, 17);
		this.mainAngleLabel.TabIndex = 16;
		this.mainAngleLabel.Text = StringTable.Get(-300749994);
		this.mainAngleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainColourLabel
		//
		this.mainColourLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainColourLabel.AutoSize = true;
		this.mainColourLabel.Location = new System.Drawing.Point(10, 235);
		this.mainColourLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainColourLabel.Name = StringTable.Get(-300748536);
		this.mainColourLabel.Size = new System.Drawing.Size(60, 17);
		this.mainColourLabel.TabIndex = 12;
		this.mainColourLabel.Text = StringTable.Get(-300749571);
		this.mainColourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainStyleLabel
		//
		this.mainStyleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainStyleLabel.AutoSize = true;
		this.mainStyleLabel.Location = new System.Drawing.Point(10, 206);
		this.mainStyleLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainStyleLabel.Name = StringTable.Get(-300748524);
		this.mainStyleLabel.Size = new System.Drawing.Size(58, 17);
		this.mainStyleLabel.TabIndex = 10;
		this.mainStyleLabel.Text = StringTable.Get(-300749012);
		this.mainStyleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainWeightLabel
		//
		this.mainWeightLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainWeightLabel.AutoSize = true;
		this.mainWeightLabel.Location = new System.Drawing.Point(10, 177);
		this.mainWeightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainWeightLabel.Name = StringTable.Get(-300748495);
		this.mainWeightLabel.Size = new System.Drawing.Size(50, 17);
		this.mainWeightLabel.TabIndex = 7;
		this.mainWeightLabel.Text = StringTable.Get(-300748965);
		//
		// mainSeparator
		//
		this.mainSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.mainSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
		this.fieldLayout.SetColumnSpan(this.mainSeparator, 4);
		this.mainSeparator.Location = new System.Drawing.Point(10, 161);
		this.mainSeparator.Margin = new System.Windows.Forms.Padding(0, 3, 0, 10);
		this.mainSeparator.Name = StringTable.Get(-300775526);
		this.mainSeparator.Size = new System.Drawing.Size(308, 1);
		this.mainSeparator.TabIndex = 6;
		//
		// schemeComboBox
		//
		this.schemeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.schemeComboBox, 3);
		this.schemeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.schemeComboBox.FormattingEnabled = true;
		this.schemeComboBox.Location = new System.Drawing.Point(135, 10);
		this.schemeComboBox.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
		this.schemeComboBox.Name = "schemeComboBox";
		this.schemeComboBox.Size = new System.Drawing.Size(183, 24);
		this.schemeComboBox.TabIndex = 1;
		//
		// schemeLabel
		//
		this.schemeLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.schemeLabel.AutoSize = true;
		this.schemeLabel.Location = new System.Drawing.Point(10, 15);
		this.schemeLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.schemeLabel.Name = "schemeLabel";
		this.schemeLabel.Size = new System.Drawing.Size(99, 17);
		this.schemeLabel.TabIndex = 0;
		this.schemeLabel.Text = "Scheme";
		this.schemeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// schemeStrip
		//
		this.schemeStrip.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.fieldLayout.SetColumnSpan(this.schemeStrip, 3);
		this.schemeStrip.Dock = System.Windows.Forms.DockStyle.None;
		this.schemeStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.schemeStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.saveButton});
		this.schemeStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
		this.schemeStrip.Location = new System.Drawing.Point(132, 40);
		this.schemeStrip.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
		this.schemeStrip.Name = "schemeStrip";
		this.schemeStrip.Size = new System.Drawing.Size(186, 27);
		this.schemeStrip.TabIndex = 2;
		//
		// saveButton
		//
		this.saveButton.Image = AppResources.GetBitmap61();
		this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.saveButton.Name = "saveButton";
		this.saveButton.Size = new System.Drawing.Size(244, 24);
		this.saveButton.Text = "&Save Scheme As...";
		//
		// mainHeadingLabel
		//
		this.mainHeadingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainHeadingLabel.AutoSize = true;
		this.fieldLayout.SetColumnSpan(this.mainHeadingLabel, 4);
		this.mainHeadingLabel.Location = new System.Drawing.Point(10, 141);
		this.mainHeadingLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.mainHeadingLabel.Name = StringTable.Get(-300775510);
		this.mainHeadingLabel.Size = new System.Drawing.Size(110, 17);
		this.mainHeadingLabel.TabIndex = 5;
		this.mainHeadingLabel.Text = StringTable.Get(-300748431);
		//
		// mainWeightUpDown
		//
		this.mainWeightUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.mainWeightUpDown.Location = new System.Drawing.Point(135, 175);
		this.mainWeightUpDown.Name = StringTable.Get(-300748409);
		this.mainWeightUpDown.Size = new System.Drawing.Size(60, 22);
		this.mainWeightUpDown.TabIndex = 8;
		this.mainWeightUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// mainWeightUnitLabel
		//
		this.mainWeightUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainWeightUnitLabel.AutoSize = true;
		this.mainWeightUnitLabel.Location = new System.Drawing.Point(201, 177);
		this.mainWeightUnitLabel.Name = StringTable.Get(-300748370);
		this.mainWeightUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.mainWeightUnitLabel.TabIndex = 9;
		this.mainWeightUnitLabel.Text = StringTable.Get(-300775692);
		//
		// mainStyleComboBox
		//
		this.mainStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.mainStyleComboBox, 3);
		this.mainStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.mainStyleComboBox.FormattingEnabled = true;
		this.mainStyleComboBox.Location = new System.Drawing.Point(135, 203);
		this.mainStyleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.mainStyleComboBox.Name = StringTable.Get(-300748342);
		this.mainStyleComboBox.Size = new System.Drawing.Size(183, 24);
		this.mainStyleComboBox.TabIndex = 11;
		//
		// mainBackColourButton
		//
		this.mainBackColourButton.AllowDrop = true;
		this.mainBackColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainBackColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.mainBackColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.mainBackColourButton.Location = new System.Drawing.Point(135, 233);
		this.mainBackColourButton.Name = StringTable.Get(-300748329);
		this.mainBackColourButton.SetColor(System.Drawing.Color.Black);
		this.mainBackColourButton.Size = new System.Drawing.Size(60, 21);
		this.mainBackColourButton.TabIndex = 13;
		this.mainBackColourButton.TabStop = false;
		this.mainBackColourButton.Text = StringTable.Get(-300757156);
		//
		// mainSwapLabel
		//
		this.mainSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainSwapLabel.Image = AppResources.GetBitmap72();
		this.mainSwapLabel.Location = new System.Drawing.Point(201, 233);
		this.mainSwapLabel.Name = StringTable.Get(-300748289);
		this.mainSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.mainSwapLabel.TabIndex = 14;
		this.mainSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainForeColourButton
		//
		this.mainForeColourButton.AllowDrop = true;
		this.mainForeColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainForeColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.mainForeColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.mainForeColourButton.Location = new System.Drawing.Point(229, 233);
		this.mainForeColourButton.Name = StringTable.Get(-300748769);
		this.mainForeColourButton.SetColor(System.Drawing.Color.Black);
		this.mainForeColourButton.Size = new System.Drawing.Size(60, 21);
		this.mainForeColourButton.TabIndex = 15;
		this.mainForeColourButton.TabStop = false;
		this.mainForeColourButton.Text = StringTable.Get(-300757156);
		//
		// mainAngleComboBox
		//
		this.mainAngleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.mainAngleComboBox, 3);
		this.mainAngleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.mainAngleComboBox.FormattingEnabled = true;
		this.mainAngleComboBox.Location = new System.Drawing.Point(135, 260);
		this.mainAngleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.mainAngleComboBox.Name = StringTable.Get(-300748761);
		this.mainAngleComboBox.Size = new System.Drawing.Size(183, 24);
		this.mainAngleComboBox.TabIndex = 17;
		//
		// mainOpacityUpDown
		//
		this.mainOpacityUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainOpacityUpDown.Location = new System.Drawing.Point(135, 290);
		this.mainOpacityUpDown.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.mainOpacityUpDown.Name = StringTable.Get(-300748722);
		this.mainOpacityUpDown.Size = new System.Drawing.Size(60, 22);
		this.mainOpacityUpDown.TabIndex = 19;
		this.mainOpacityUpDown.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		//
		// mainOpacityUnitLabel
		//
		this.mainOpacityUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainOpacityUnitLabel.AutoSize = true;
		this.mainOpacityUnitLabel.Location = new System.Drawing.Point(201, 292);
		this.mainOpacityUnitLabel.Name = StringTable.Get(-300748693);
		this.mainOpacityUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.mainOpacityUnitLabel.TabIndex = 20;
		this.mainOpacityUnitLabel.Text = StringTable.Get(-300775692);
		this.mainOpacityUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// mainHighlightColourButton
		//
		this.mainHighlightColourButton.AllowDrop = true;
		this.mainHighlightColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.mainHighlightColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.mainHighlightColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.mainHighlightColourButton.Location = new System.Drawing.Point(135, 318);
		this.mainHighlightColourButton.Name = StringTable.Get(-300748663);
		this.mainHighlightColourButton.SetColor(System.Drawing.Color.Black);
		this.mainHighlightColourButton.Size = new System.Drawing.Size(60, 21);
		this.mainHighlightColourButton.TabIndex = 22;
		this.mainHighlightColourButton.TabStop = false;
		this.mainHighlightColourButton.Text = StringTable.Get(-300757156);
		//
		// entryWeightUpDown
		//
		this.entryWeightUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entryWeightUpDown.Location = new System.Drawing.Point(135, 396);
		this.entryWeightUpDown.Name = StringTable.Get(-300748641);
		this.entryWeightUpDown.Size = new System.Drawing.Size(60, 22);
		this.entryWeightUpDown.TabIndex = 26;
		this.entryWeightUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// entryWeightUnitLabel
		//
		this.entryWeightUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryWeightUnitLabel.AutoSize = true;
		this.entryWeightUnitLabel.Location = new System.Drawing.Point(201, 398);
		this.entryWeightUnitLabel.Name = StringTable.Get(-300748614);
		this.entryWeightUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.entryWeightUnitLabel.TabIndex = 27;
		this.entryWeightUnitLabel.Text = StringTable.Get(-300775692);
		//
		// entryStyleComboBox
		//
		this.entryStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.entryStyleComboBox, 3);
		this.entryStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.entryStyleComboBox.FormattingEnabled = true;
		this.entryStyleComboBox.Location = new System.Drawing.Point(135, 424);
		this.entryStyleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.entryStyleComboBox.Name = StringTable.Get(-300747418);
		this.entryStyleComboBox.Size = new System.Drawing.Size(183, 24);
		this.entryStyleComboBox.TabIndex = 29;
		//
		// entryBackColourButton
		//
		this.entryBackColourButton.AllowDrop = true;
		this.entryBackColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryBackColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryBackColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryBackColourButton.Location = new System.Drawing.Point(135, 454);
		this.entryBackColourButton.Name = StringTable.Get(-300748582);
		this.entryBackColourButton.SetColor(System.Drawing.Color.Black);
		this.entryBackColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryBackColourButton.TabIndex = 31;
		this.entryBackColourButton.TabStop = false;
		this.entryBackColourButton.Text = StringTable.Get(-300757156);
		//
		// entrySwapLabel
		//
		this.entrySwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entrySwapLabel.Image = AppResources.GetBitmap72();
		this.entrySwapLabel.Location = new System.Drawing.Point(201, 454);
		this.entrySwapLabel.Name = StringTable.Get(-300748570);
		this.entrySwapLabel.Size = new System.Drawing.Size(16, 21);
		this.entrySwapLabel.TabIndex = 32;
		this.entrySwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryForeColourButton
		//
		this.entryForeColourButton.AllowDrop = true;
		this.entryForeColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryForeColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryForeColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryForeColourButton.Location = new System.Drawing.Point(229, 454);
		this.entryForeColourButton.Name = StringTable.Get(-300748006);
		this.entryForeColourButton.SetColor(System.Drawing.Color.Black);
		this.entryForeColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryForeColourButton.TabIndex = 33;
		this.entryForeColourButton.TabStop = false;
		this.entryForeColourButton.Text = StringTable.Get(-300757156);
		//
		// entryAngleComboBox
		//
		this.entryAngleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.entryAngleComboBox, 3);
		this.entryAngleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.entryAngleComboBox.FormattingEnabled = true;
		this.entryAngleComboBox.Location = new System.Drawing.Point(135, 481);
		this.entryAngleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.entryAngleComboBox.Name = StringTable.Get(-300747994);
		this.entryAngleComboBox.Size = new System.Drawing.Size(183, 24);
		this.entryAngleComboBox.TabIndex = 35;
		//
		// entryOpacityUpDown
		//
		this.entryOpacityUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryOpacityUpDown.Location = new System.Drawing.Point(135, 511);
		this.entryOpacityUpDown.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.entryOpacityUpDown.Name = StringTable.Get(-300747963);
		this.entryOpacityUpDown.Size = new System.Drawing.Size(60, 22);
		this.entryOpacityUpDown.TabIndex = 37;
		this.entryOpacityUpDown.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		//
		// entryOpacityUnitLabel
		//
		this.entryOpacityUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryOpacityUnitLabel.AutoSize = true;
		this.entryOpacityUnitLabel.Location = new System.Drawing.Point(201, 513);
		this.entryOpacityUnitLabel.Name = StringTable.Get(-300747934);
		this.entryOpacityUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.entryOpacityUnitLabel.TabIndex = 38;
		this.entryOpacityUnitLabel.Text = StringTable.Get(-300775692);
		this.entryOpacityUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryHighlightColourButton
		//
		this.entryHighlightColourButton.AllowDrop = true;
		this.entryHighlightColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryHighlightColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryHighlightColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryHighlightColourButton.Location = new System.Drawing.Point(135, 539);
		this.entryHighlightColourButton.Name = StringTable.Get(-300747900);
		this.entryHighlightColourButton.SetColor(System.Drawing.Color.Black);
		this.entryHighlightColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryHighlightColourButton.TabIndex = 40;
		this.entryHighlightColourButton.TabStop = false;
		this.entryHighlightColourButton.Text = StringTable.Get(-300757156);
		//
		// entryFontButton
		//
		this.entryFontButton.AllowDrop = true;
		this.entryFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entryFontButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.fieldLayout.SetColumnSpan(this.entryFontButton, 3);
		this.entryFontButton.Font = new System.Drawing.Font(StringTable.Get(-300777138), 8.25F);
		this.entryFontButton.Location = new System.Drawing.Point(135, 566);
		this.entryFontButton.Margin = new System.Windows.Forms.Padding(3);
		this.entryFontButton.Name = StringTable.Get(-300747858);
		this.entryFontButton.SetSelectedFont(new System.Drawing.Font(StringTable.Get(-300777138), 8.25F));
		this.entryFontButton.SetShowPreview(false);
		this.entryFontButton.Size = new System.Drawing.Size(180, 21);
		this.entryFontButton.TabIndex = 42;
		this.entryFontButton.Text = StringTable.Get(-300756009);
		this.entryFontButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//
		// entryLineColourButton
		//
		this.entryLineColourButton.AllowDrop = true;
		this.entryLineColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryLineColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryLineColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryLineColourButton.Location = new System.Drawing.Point(135, 593);
		this.entryLineColourButton.Name = StringTable.Get(-300747830);
		this.entryLineColourButton.SetColor(System.Drawing.Color.Black);
		this.entryLineColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryLineColourButton.TabIndex = 44;
		this.entryLineColourButton.TabStop = false;
		this.entryLineColourButton.Text = StringTable.Get(-300757156);
		//
		// entryAltWeightUpDown
		//
		this.entryAltWeightUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entryAltWeightUpDown.Location = new System.Drawing.Point(135, 671);
		this.entryAltWeightUpDown.Name = StringTable.Get(-300747817);
		this.entryAltWeightUpDown.Size = new System.Drawing.Size(60, 22);
		this.entryAltWeightUpDown.TabIndex = 48;
		this.entryAltWeightUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// entryAltWeightUnitLabel
		//
		this.entryAltWeightUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltWeightUnitLabel.AutoSize = true;
		this.entryAltWeightUnitLabel.Location = new System.Drawing.Point(201, 673);
		this.entryAltWeightUnitLabel.Name = StringTable.Get(-300747787);
		this.entryAltWeightUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.entryAltWeightUnitLabel.TabIndex = 49;
		this.entryAltWeightUnitLabel.Text = StringTable.Get(-300775692);
		//
		// entryAltStyleComboBox
		//
		this.entryAltStyleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.entryAltStyleComboBox, 3);
		this.entryAltStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.entryAltStyleComboBox.FormattingEnabled = true;
		this.entryAltStyleComboBox.Location = new System.Drawing.Point(135, 699);
		this.entryAltStyleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.entryAltStyleComboBox.Name = StringTable.Get(-300748268);
		this.entryAltStyleComboBox.Size = new System.Drawing.Size(183, 24);
		this.entryAltStyleComboBox.TabIndex = 51;
		//
		// entryAltBackColourButton
		//
		this.entryAltBackColourButton.AllowDrop = true;
		this.entryAltBackColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltBackColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryAltBackColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryAltBackColourButton.Location = new System.Drawing.Point(135, 729);
		this.entryAltBackColourButton.Name = StringTable.Get(-300748236);
		this.entryAltBackColourButton.SetColor(System.Drawing.Color.Black);
		this.entryAltBackColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryAltBackColourButton.TabIndex = 53;
		this.entryAltBackColourButton.TabStop = false;
		this.entryAltBackColourButton.Text = StringTable.Get(-300757156);
		//
		// entryAltSwapLabel
		//
		this.entryAltSwapLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltSwapLabel.Image = AppResources.GetBitmap72();
		this.entryAltSwapLabel.Location = new System.Drawing.Point(201, 729);
		this.entryAltSwapLabel.Name = StringTable.Get(-300748205);
		this.entryAltSwapLabel.Size = new System.Drawing.Size(16, 21);
		this.entryAltSwapLabel.TabIndex = 54;
		this.entryAltSwapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltForeColourButton
		//
		this.entryAltForeColourButton.AllowDrop = true;
		this.entryAltForeColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltForeColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryAltForeColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryAltForeColourButton.Location = new System.Drawing.Point(229, 729);
		this.entryAltForeColourButton.Name = StringTable.Get(-300748170);
		this.entryAltForeColourButton.SetColor(System.Drawing.Color.Black);
		this.entryAltForeColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryAltForeColourButton.TabIndex = 55;
		this.entryAltForeColourButton.TabStop = false;
		this.entryAltForeColourButton.Text = StringTable.Get(-300757156);
		//
		// entryAltAngleComboBox
		//
		this.entryAltAngleComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.entryAltAngleComboBox, 3);
		this.entryAltAngleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.entryAltAngleComboBox.FormattingEnabled = true;
		this.entryAltAngleComboBox.Location = new System.Drawing.Point(135, 756);
		this.entryAltAngleComboBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		this.entryAltAngleComboBox.Name = StringTable.Get(-300748139);
		this.entryAltAngleComboBox.Size = new System.Drawing.Size(183, 24);
		this.entryAltAngleComboBox.TabIndex = 57;
		//
		// entryAltHighlightColourButton
		//
		this.entryAltHighlightColourButton.AllowDrop = true;
		this.entryAltHighlightColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltHighlightColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryAltHighlightColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryAltHighlightColourButton.Location = new System.Drawing.Point(135, 814);
		this.entryAltHighlightColourButton.Name = StringTable.Get(-300748109);
		this.entryAltHighlightColourButton.SetColor(System.Drawing.Color.Black);
		this.entryAltHighlightColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryAltHighlightColourButton.TabIndex = 62;
		this.entryAltHighlightColourButton.TabStop = false;
		this.entryAltHighlightColourButton.Text = StringTable.Get(-300757156);
		//
		// entryAltOpacityLabel
		//
		this.entryAltOpacityLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltOpacityLabel.AutoSize = true;
		this.entryAltOpacityLabel.Location = new System.Drawing.Point(10, 788);
		this.entryAltOpacityLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.entryAltOpacityLabel.Name = StringTable.Get(-300748068);
		this.entryAltOpacityLabel.Size = new System.Drawing.Size(80, 17);
		this.entryAltOpacityLabel.TabIndex = 58;
		this.entryAltOpacityLabel.Text = StringTable.Get(-300750600);
		this.entryAltOpacityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltOpacityUpDown
		//
		this.entryAltOpacityUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltOpacityUpDown.Location = new System.Drawing.Point(135, 786);
		this.entryAltOpacityUpDown.Minimum = new decimal(new int[] {
		1,
		0,
		0,
		0});
		this.entryAltOpacityUpDown.Name = StringTable.Get(-300748038);
		this.entryAltOpacityUpDown.Size = new System.Drawing.Size(60, 22);
		this.entryAltOpacityUpDown.TabIndex = 59;
		this.entryAltOpacityUpDown.Value = new decimal(new int[] {
		1,
		0,
		0,
		0});
		//
		// entryAltOpacityUnitLabel
		//
		this.entryAltOpacityUnitLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltOpacityUnitLabel.AutoSize = true;
		this.entryAltOpacityUnitLabel.Location = new System.Drawing.Point(201, 788);
		this.entryAltOpacityUnitLabel.Name = StringTable.Get(-300747494);
		this.entryAltOpacityUnitLabel.Size = new System.Drawing.Size(22, 17);
		this.entryAltOpacityUnitLabel.TabIndex = 60;
		this.entryAltOpacityUnitLabel.Text = StringTable.Get(-300775692);
		this.entryAltOpacityUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// entryAltFontButton
		//
		this.entryAltFontButton.AllowDrop = true;
		this.entryAltFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.entryAltFontButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.fieldLayout.SetColumnSpan(this.entryAltFontButton, 3);
		this.entryAltFontButton.Font = new System.Drawing.Font(StringTable.Get(-300777138), 8.25F);
		this.entryAltFontButton.Location = new System.Drawing.Point(135, 841);
		this.entryAltFontButton.Margin = new System.Windows.Forms.Padding(3);
		this.entryAltFontButton.Name = StringTable.Get(-300747457);
		this.entryAltFontButton.SetSelectedFont(new System.Drawing.Font(StringTable.Get(-300777138), 8.25F));
		this.entryAltFontButton.SetShowPreview(false);
		this.entryAltFontButton.Size = new System.Drawing.Size(180, 21);
		this.entryAltFontButton.TabIndex = 64;
		this.entryAltFontButton.Text = StringTable.Get(-300756009);
		this.entryAltFontButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//
		// entryAltLineColourButton
		//
		this.entryAltLineColourButton.AllowDrop = true;
		this.entryAltLineColourButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.entryAltLineColourButton.SetBorderStyle(System.Windows.Forms.Border3DStyle.SunkenOuter);
		this.entryAltLineColourButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.entryAltLineColourButton.Location = new System.Drawing.Point(135, 868);
		this.entryAltLineColourButton.Name = StringTable.Get(-300747430);
		this.entryAltLineColourButton.SetColor(System.Drawing.Color.Black);
		this.entryAltLineColourButton.Size = new System.Drawing.Size(60, 21);
		this.entryAltLineColourButton.TabIndex = 66;
		this.entryAltLineColourButton.TabStop = false;
		this.entryAltLineColourButton.Text = StringTable.Get(-300757156);
		//
		// profileLabel
		//
		this.profileLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.profileLabel.AutoSize = true;
		this.profileLabel.Location = new System.Drawing.Point(10, 97);
		this.profileLabel.Margin = new System.Windows.Forms.Padding(0, 0, 23, 0);
		this.profileLabel.Name = StringTable.Get(-300800442);
		this.profileLabel.Size = new System.Drawing.Size(69, 17);
		this.profileLabel.TabIndex = 3;
		this.profileLabel.Text = StringTable.Get(-300800406);
		this.profileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//
		// profileComboBox
		//
		this.profileComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.fieldLayout.SetColumnSpan(this.profileComboBox, 3);
		this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.profileComboBox.FormattingEnabled = true;
		this.profileComboBox.Location = new System.Drawing.Point(135, 93);
		this.profileComboBox.Name = StringTable.Get(-300800390);
		this.profileComboBox.Size = new System.Drawing.Size(180, 24);
		this.profileComboBox.TabIndex = 4;
		//
		// PageSettingsPanel
		//
		this.BackColor = System.Drawing.SystemColors.Window;
		this.Controls.Add(this.fieldLayout);

		this.Name = "HotkeySettingsForm";
		this.Size = new System.Drawing.Size(349, 900);
		this.fieldLayout.ResumeLayout(false);
		this.fieldLayout.PerformLayout();
		this.schemeStrip.ResumeLayout(false);
		this.schemeStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainWeightUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mainOpacityUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.entryWeightUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.entryOpacityUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.entryAltWeightUpDown)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.entryAltOpacityUpDown)).EndInit();
		this.ResumeLayout(false);
	}
	#endregion
}
