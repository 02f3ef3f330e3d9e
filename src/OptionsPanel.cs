/*
 * An options screen that pairs a page list on the left with a content area on the right, showing
 * the general, display, slideshow and about pages one at a time. FillPageList creates the four
 * pages once, subscribes OnPageChanged to each, and adds list entries carrying them as values.
 * Selecting an entry makes ShowSelectedPage swap that page into ContentPanel. LoadSettings, SaveTo
 * and RefreshPages fan out to all four pages, and page changes are forwarded to selectionChanged
 * subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class OptionsPanel : ControlPanel
{
  private Panel outerPanel;
  private SplitContainer splitContainer;
  protected OwnerDrawListBox PageList;
  protected Panel ContentPanel;
  private EventHandler selectionChanged;
  private Workspace workspace;
  private GeneralPage generalPage;
  private DisplayOptionsPanel displayOptionsPanel;
  private SlideshowSettingsPanel slideshowSettingsPanel;
  private AboutPanel aboutPage;

  public OptionsPanel(Workspace owner)
  {
    workspace = owner;
    // The list control is created inside InitializeComponent, so it must run before FillPageList.
    // The selection handler is attached only after the entries exist.
    InitializeComponent();
    FillPageList(PageList);
    PageList.SelectedIndexChanged += new EventHandler(OnPageListSelectedIndexChanged);
  }

  private void InitializeComponent()
  {
    outerPanel = new Panel();
    splitContainer = new SplitContainer();
    PageList = new OwnerDrawListBox();
    ContentPanel = new Panel();
    outerPanel.SuspendLayout();
    splitContainer.Panel1.SuspendLayout();
    splitContainer.Panel2.SuspendLayout();
    splitContainer.SuspendLayout();
    this.SuspendLayout();
    //
    // outerPanel
    //
    outerPanel.Controls.Add(splitContainer);
    outerPanel.Dock = DockStyle.Fill;
    outerPanel.Location = new Point(0, 0);
    outerPanel.Name = StringTable.Get(-300768151);
    outerPanel.Size = new Size(500, 400);
    outerPanel.TabIndex = 0;
    //
    // splitContainer
    //
    splitContainer.BackColor = SystemColors.Control;
    splitContainer.Dock = DockStyle.Fill;
    splitContainer.FixedPanel = FixedPanel.Panel1;
    splitContainer.IsSplitterFixed = true;
    splitContainer.Location = new Point(0, 0);
    splitContainer.Name = StringTable.Get(-300768154);
    //
    // splitContainer.Panel1
    //
    splitContainer.Panel1.Controls.Add(PageList);
    //
    // splitContainer.Panel2
    //
    splitContainer.Panel2.Controls.Add(ContentPanel);
    splitContainer.Size = new Size(500, 400);
    splitContainer.SplitterDistance = 166;
    splitContainer.TabIndex = 2;
    splitContainer.TabStop = false;
    //
    // PageList
    //
    PageList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    PageList.BackColor = SystemColors.Control;
    PageList.BorderStyle = BorderStyle.None;
    PageList.DrawMode = DrawMode.OwnerDrawFixed;
    PageList.FormattingEnabled = true;
    PageList.SetIndent(16);
    PageList.IntegralHeight = false;
    PageList.ItemHeight = 16;
    PageList.Location = new Point(6, 6);
    PageList.Name = StringTable.Get(-300769138);
    PageList.SetSelectedEntry(null);
    PageList.SetShowConnectors(false);
    PageList.Size = new Size(158, 388);
    PageList.TabIndex = 2;
    //
    // ContentPanel
    //
    ContentPanel.Dock = DockStyle.Fill;
    ContentPanel.Location = new Point(0, 0);
    ContentPanel.Name = StringTable.Get(-300769133);
    ContentPanel.Size = new Size(330, 400);
    ContentPanel.TabIndex = 2;
    //
    // OptionsPanel
    //
    this.Controls.Add(outerPanel);
    this.Name = StringTable.Get(-300768115);
    this.Size = new Size(500, 400);
    outerPanel.ResumeLayout(false);
    splitContainer.Panel1.ResumeLayout(false);
    splitContainer.Panel2.ResumeLayout(false);
    splitContainer.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  public void AddSelectionChanged(EventHandler handler) =>
    selectionChanged += handler;
  public void RemoveSelectionChanged(EventHandler handler) =>
    selectionChanged -= handler;

  private void OnPageChanged(object sender, EventArgs e)
  {
    var change = 1;
    // The sender doubles as a command code when it is a boxed int, with 1 as the default for any
    // other sender.
    if (sender != null && sender.GetType() == typeof(int)) change = (int) sender;

    // Code 2 reloads the display, slideshow and about pages. Any other code applies the general
    // page's changes, and code 3 also refreshes every page's texts. The original sender is then
    // passed on to subscribers.
    if (change == 2)
    {
      displayOptionsPanel.LoadSettings();
      slideshowSettingsPanel.LoadSettings();
      aboutPage.RefreshView();
    }
    else
    {
      generalPage.ApplyChanges();
      if (change == 3) RefreshPages();
    }

    if (selectionChanged != null) selectionChanged.Invoke(sender, null);
  }

  public override string GetTitle() => workspace.GetTitle();
  public override Icon GetIcon() => workspace.GetIcon();
  /// <summary>
  /// Reports no pages through the base paging API; the pages are reached only through the page
  /// list.
  /// </summary>
  public override int GetPageCount() => 0;
  public override ControlPanel GetPage(int index) => null;

  public override void LoadSettings()
  {
    generalPage.LoadSettings();
    displayOptionsPanel.LoadSettings();
    slideshowSettingsPanel.LoadSettings();
    aboutPage.RefreshView();
    RefreshPages();
    // Selects the first entry. When this changes the selection, the handler shows the general
    // page.
    PageList.SelectedIndex = 0;
  }

  public override void SaveTo(SelectionManager manager, string prefix)
  {
    // Each page stores its settings under the caller's prefix extended by a suffix of its own.
    base.SaveTo(manager, prefix);
    generalPage.SaveTo(manager, prefix + StringTable.Get(-300768086));
    displayOptionsPanel.ApplyDisplayContext(manager, prefix + StringTable.Get(-300768069));
    slideshowSettingsPanel.SaveTo(manager, prefix + StringTable.Get(-300768054));
    aboutPage.ApplyContext(manager, prefix + StringTable.Get(-300768040));
  }

  public override void RefreshPages()
  {
    base.RefreshPages();
    // Each entry's display text is re-translated from its search key and raw text, and the list is
    // invalidated afterwards so it repaints with the new labels.
    foreach (OwnerDrawListBox.ListEntry entry in PageList.Items) entry.DisplayText = TranslateText(entry.SearchText, entry.RawText);
    generalPage.UpdateTexts();
    displayOptionsPanel.ApplyLocalizedText();
    slideshowSettingsPanel.UpdateTexts();
    aboutPage.RefreshContent();
    PageList.Invalidate();
  }

  private void OnPageListSelectedIndexChanged(object sender, EventArgs e)
  {
    try
    {
      if (PageList.GetSelectedEntry() == null || PageList.GetSelectedEntry() == null) return;
      ShowSelectedPage();
    }
    catch { }
  }

  private void FillPageList(OwnerDrawListBox list)
  {
    // Pages are created only on the first call, so calling this again rebuilds the entries without
    // adding duplicate change handlers.
    if (generalPage == null)
    {
      generalPage = new GeneralPage(workspace);
      generalPage.AddChangedHandler(new EventHandler(OnPageChanged));
      displayOptionsPanel = new DisplayOptionsPanel(workspace);
      displayOptionsPanel.AddChangedHandler(new EventHandler(OnPageChanged));
      slideshowSettingsPanel = new SlideshowSettingsPanel(workspace);
      slideshowSettingsPanel.AddChangedHandler(new EventHandler(OnPageChanged));
      aboutPage = new AboutPanel();
      aboutPage.AddChangedHandler(new EventHandler(OnPageChanged));
    }

    list.BeginUpdate();
    // Row height is eight pixels of padding plus the font height rounded up, so a 13.6-pixel font
    // gives 22.
    list.ItemHeight = (int) (8 + Math.Ceiling(list.Font.GetHeight()));
    list.SetShowConnectors(true);
    PageList.SetUseGradient(true);
    list.Items.Clear();
    list.Items.Add(new OwnerDrawListBox.ListEntry(StringTable.Get(-300768024), AppResources.GetBitmap18(),
      generalPage, true, 0));
    list.Items.Add(new OwnerDrawListBox.ListEntry(StringTable.Get(-300768026), AppResources.GetBitmap08(),
      displayOptionsPanel, true, 0));

    list.Items.Add(new OwnerDrawListBox.ListEntry(StringTable.Get(-300767473), AppResources.GetBitmap32(),
      slideshowSettingsPanel, true, 0));
    list.Items.Add(new OwnerDrawListBox.ListEntry(StringTable.Get(-300767462), AppResources.GetBitmap30(),
      aboutPage, true, 0));
    list.EndUpdate();
  }

  private void ShowSelectedPage()
  {
    try
    {
      var entry = PageList.GetSelectedEntry();
      if (entry == null) return;
      // An entry without a page, such as a heading, shows the first entry after it that has one.
      // If none does, nothing changes.
      if (entry.Value == null)
      {
        for (var i = PageList.SelectedIndex + 1; i < PageList.Items.Count; i++)
        {
          if (((OwnerDrawListBox.ListEntry) PageList.Items[i]).Value != null)
          {
            entry = (OwnerDrawListBox.ListEntry) PageList.Items[i];
            break;
          }
        }
      }

      if (entry.Value == null) return;
      var page = (Control) entry.Value;
      page.Bounds = ContentPanel.ClientRectangle;
      page.Dock = DockStyle.Fill;

      // The new page is added before index 0 is removed, so that index 0 still names the old page
      // when it goes. If the selected page is already shown, the method stops and skips the
      // refresh below.
      if (ContentPanel.Controls.Count > 0)
      {
        if (ContentPanel.Controls[0] == page) return;
        ContentPanel.Controls.Add(page);
        ContentPanel.Controls.RemoveAt(0);
      }
      else
      {
        ContentPanel.Controls.Add(page);
      }

      if (page is BufferedUserControl) ((BufferedUserControl) page).RefreshView();
    }
    catch { }
  }
}
