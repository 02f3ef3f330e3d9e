using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class OptionsView : ControlPanel {
    private Panel panelTop;
    private SplitContainer splitContainer;
    protected OwnerDrawListBox itemList;
    protected Panel detailPanel;
    private EventHandler selectionChanged;
    private AppContext context;
    private OptionsPanel2 commonPanel;
    private AppearancePage appearancePage;
    private PageSettingsPanel pageSettingsPanel;

    public OptionsView(AppContext context) {
        this.context = context;
        this.InitializeComponent();
        this.PopulateItems(this.itemList);
        this.itemList.SelectedIndexChanged += new EventHandler(this.OnItemSelected);
    }

    private void InitializeComponent() {
        this.panelTop = new Panel();
        this.splitContainer = new SplitContainer();
        this.itemList = new OwnerDrawListBox();
        this.detailPanel = new Panel();
        this.panelTop.SuspendLayout();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        base.SuspendLayout();
        this.panelTop.Controls.Add(this.splitContainer);
        this.panelTop.Dock = DockStyle.Fill;
        this.panelTop.Location = new System.Drawing.Point(0, 0);
        this.panelTop.Name = "panelTop";
        this.panelTop.Size = new System.Drawing.Size(500, 400);
        this.panelTop.TabIndex = 0;
        this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
        this.splitContainer.Dock = DockStyle.Fill;
        this.splitContainer.FixedPanel = FixedPanel.Panel1;
        this.splitContainer.IsSplitterFixed = true;
        this.splitContainer.Location = new System.Drawing.Point(0, 0);
        this.splitContainer.Name = "split";
        this.splitContainer.Panel1.Controls.Add(this.itemList);
        this.splitContainer.Panel2.Controls.Add(this.detailPanel);
        this.splitContainer.Size = new System.Drawing.Size(500, 400);
        this.splitContainer.SplitterDistance = 0xa6;
        this.splitContainer.TabIndex = 2;
        this.splitContainer.TabStop = false;
        this.itemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.itemList.BackColor = System.Drawing.SystemColors.Control;
        this.itemList.BorderStyle = BorderStyle.None;
        this.itemList.DrawMode = DrawMode.OwnerDrawFixed;
        this.itemList.FormattingEnabled = true;
        this.itemList.SetIndent(0x10);
        this.itemList.IntegralHeight = false;
        this.itemList.ItemHeight = 0x10;
        this.itemList.Location = new System.Drawing.Point(6, 6);
        this.itemList.Name = "treeCategories";
        this.itemList.SetSelectedEntry((OwnerDrawListBox.ListEntry) null);
        this.itemList.SetShowConnectors(false);
        this.itemList.Size = new System.Drawing.Size(158, 0x184);
        this.itemList.TabIndex = 2;
        this.detailPanel.Dock = DockStyle.Fill;
        this.detailPanel.Location = new System.Drawing.Point(0, 0);
        this.detailPanel.Name = "panelContent";
        this.detailPanel.Size = new System.Drawing.Size(0x14a, 400);
        this.detailPanel.TabIndex = 2;
        base.Controls.Add(this.panelTop);
        base.Name = "TabSettings";
        base.Size = new System.Drawing.Size(500, 400);
        this.panelTop.ResumeLayout(false);
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.ResumeLayout(false);
        base.ResumeLayout(false);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSelectionChangedHandler(EventHandler handler) {
        this.selectionChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSelectionChangedHandler(EventHandler handler) {
        this.selectionChanged -= handler;
    }

    private void OnPageChanged(object sender, EventArgs args) {
        int change = 1;
        if ((sender != null) && (sender.GetType() == typeof(int))) {
            change = (int) sender;
        }
        if (change == 2) {
            this.appearancePage.RefreshControls();
            this.pageSettingsPanel.RefreshControls();
        } else {
            this.appearancePage.ResetSelection();
            this.pageSettingsPanel.SelectFirstPreset();
            if (change == 3) {
                this.RefreshPages();
            }
        }
        if (this.selectionChanged != null) {
            this.selectionChanged(sender, null);
        }
    }

    public override string GetTitle() {
        return this.context.GetTitle();
    }

    public override System.Drawing.Icon GetIcon() {
        return this.context.GetIcon();
    }

    public override int GetPageCount() {
        return 0;
    }

    public override ControlPanel GetPage(int index) {
        return null;
    }

    public override void LoadSettings() {
        this.RefreshPages();
        if (this.itemList.SelectedIndex < 0) {
            this.itemList.SelectedIndex = 0;
        }
    }

    public override void SaveTo(SelectionManager manager, string prefix) {
        base.SaveTo(manager, prefix);
        this.commonPanel.OnReloadRequested(manager, prefix + ".t_cat.Common");
        this.appearancePage.LoadSettings(manager, prefix + ".t_cat.Display");
        this.pageSettingsPanel.LoadSettings(manager, prefix + ".t_cat.Audio");
    }

    public override void RefreshPages() {
        base.RefreshPages();
        bool flag = this.IsAlternateMode();
        foreach (OwnerDrawListBox.ListEntry entry in this.itemList.Items) {
            entry.DisplayText = base.TranslateText(entry.SearchText, entry.RawText);
        }
        this.itemList.Invalidate();
    }

    private void OnItemSelected(object sender, EventArgs args) {
        try {
            if ((this.itemList.GetSelectedEntry() != null) && (this.itemList.GetSelectedEntry() != null)) {
                this.ShowSelectedPage();
                this.itemList.GetSelectedEntry();
                this.IsAlternateMode();
            }
        } catch {
        }
    }

    private void PopulateItems(OwnerDrawListBox list) {
        if (this.commonPanel == null) {
            this.commonPanel = new OptionsPanel2(this.context);
            this.commonPanel.AddChangedHandler(new EventHandler(this.OnPageChanged));
            this.appearancePage = new AppearancePage(this.context);
            this.appearancePage.AddChangedHandler(new EventHandler(this.OnPageChanged));
            this.pageSettingsPanel = new PageSettingsPanel(this.context);
            this.pageSettingsPanel.AddChangedHandler(new EventHandler(this.OnPageChanged));
        }
        list.BeginUpdate();
        list.ItemHeight = (int) (8.0 + Math.Ceiling(list.Font.GetHeight()));
        list.SetShowConnectors(true);
        this.itemList.SetUseGradient(true);
        list.Items.Clear();
        list.Items.Add(new OwnerDrawListBox.ListEntry("t_cat.Common", AppResources.GetBitmap18(), this.commonPanel, true, 0));
        list.Items.Add(new OwnerDrawListBox.ListEntry("t_cat.Display", AppResources.GetBitmap34(), this.appearancePage, true, 0));
        list.Items.Add(new OwnerDrawListBox.ListEntry("t_cat.Audio", AppResources.GetBitmap08(), this.pageSettingsPanel, true, 0));
        list.EndUpdate();
    }

    private bool IsAlternateMode() {
        return ((this.context != null) && (this.context.Preferences.ViewMode == 4));
    }

    private void ShowSelectedPage() {
        try {
            OwnerDrawListBox.ListEntry selected = this.itemList.GetSelectedEntry();
            if (selected != null) {
                if (selected.Value == null) {
                    for (int i = this.itemList.SelectedIndex + 1; i < this.itemList.Items.Count; i++) {
                        if (((OwnerDrawListBox.ListEntry) this.itemList.Items[i]).Value != null) {
                            selected = (OwnerDrawListBox.ListEntry) this.itemList.Items[i];
                            break;
                        }
                    }
                }
                if (selected.Value != null) {
                    Control control = (Control) selected.Value;
                    control.Bounds = this.detailPanel.ClientRectangle;
                    control.Dock = DockStyle.Fill;
                    if (this.detailPanel.Controls.Count > 0) {
                        if (this.detailPanel.Controls[0] == control) {
                            return;
                        }
                        this.detailPanel.Controls.Add(control);
                        this.detailPanel.Controls.RemoveAt(0);
                    } else {
                        this.detailPanel.Controls.Add(control);
                    }
                    if (control is BufferedUserControl) {
                        ((BufferedUserControl) control).RefreshView();
                    }
                }
            }
        } catch {
        }
    }
}
