using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

public sealed class EntryListPanel : DocumentViewBase
{
  private ThemedToolStrip toolStrip;
  private ScheduleListBox listBox;
  private ToolStripButton tsbDelete;
  private ToolStripSeparator tsbDivider;
  private ToolStripButton tsbUp;
  private ToolStripButton tsbDown;
  private ToolStripDropDownButton mMain;
  private ToolStripMenuItem miNew;
  private ToolStripSeparator separator1;
  private ToolStripMenuItem miDuplicate;
  private TableLayoutPanel tableLayoutPanel;
  private ToolStripButton tsbEdit;
  private ReminderDialog entryDialog = new ReminderDialog();
  #region "Construcción y destrucción"
  public EntryListPanel(ClientSession session)
    : base(session)
  {
    // Llamada necesaria para el diseñador.
    this.InitializeComponent();
    this.toolStrip.GetRenderer().drawBorder = false;
    // Asignación de métodos de evento para el menú de contexto.
    this.miNew.Click += OnNewEntry;
    this.miDuplicate.Click += OnDuplicateEntry;
    // Asignación de métodos de evento para la barra de herramientas.
    this.tsbEdit.Click += OnEditEntry;
    this.tsbDelete.Click += OnDeleteEntry;
    this.tsbUp.Click += OnMoveUp;
    this.tsbDown.Click += OnMoveDown;
    // Asignación de métodos de evento para la lista de accesos directos.
    this.listBox.MouseDoubleClick += OnListDoubleClick;
    this.listBox.KeyDown += OnListKeyDown;
    this.listBox.AddChangeHandler(OnEntryRequested);
  }
  #region "Diseñador"
  private void InitializeComponent()
  {
    this.toolStrip = new ThemedToolStrip();
    this.mMain = new ToolStripDropDownButton();
    this.miNew = new ToolStripMenuItem();
    this.separator1 = new ToolStripSeparator();
    this.miDuplicate = new ToolStripMenuItem();
    this.tsbEdit = new ToolStripButton();
    this.tsbDivider = new ToolStripSeparator();
    this.tsbDelete = new ToolStripButton();
    this.tsbDown = new ToolStripButton();
    this.tsbUp = new ToolStripButton();
    this.listBox = new ScheduleListBox();
    this.tableLayoutPanel = new TableLayoutPanel();
    this.toolStrip.SuspendLayout();
    this.tableLayoutPanel.SuspendLayout();
    this.SuspendLayout();
    //ToolStrip
    this.toolStrip.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
    this.toolStrip.Dock = DockStyle.None;
    this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
    this.toolStrip.Items.AddRange(new ToolStripItem[] {
    this.mMain,
    this.tsbEdit,
    this.tsbDivider,
    this.tsbDelete,
    this.tsbDown,
    this.tsbUp});
    this.toolStrip.Location = new Point(0, 0);
    this.toolStrip.Name = StringTable.Get(-300768604);
    this.toolStrip.Padding = new Padding(0);
    this.toolStrip.Size = new Size(355, 25);
    this.toolStrip.TabIndex = 0;
    //mMain
    this.mMain.DropDownItems.AddRange(new ToolStripItem[] {
    this.miNew,
    this.separator1,
    this.miDuplicate});
    this.mMain.Image = (Image)AppResources.GetBitmap01();
    this.mMain.ImageTransparentColor = Color.Magenta;
    this.mMain.Name = StringTable.Get(-300808989);
    this.mMain.Size = new Size(55, 22);
    this.mMain.Text = StringTable.Get(-300808975);
    this.mMain.ToolTipText = StringTable.Get(-300795934);
    //miNew
    this.miNew.Name = StringTable.Get(-300796401);
    this.miNew.Size = new Size(210, 22);
    this.miNew.Text = StringTable.Get(-300796386);
    //ToolStripSeparator1
    this.separator1.Name = StringTable.Get(-300796356);
    this.separator1.Size = new Size(207, 6);
    //miDuplicate
    this.miDuplicate.Name = StringTable.Get(-300796338);
    this.miDuplicate.Size = new Size(210, 22);
    this.miDuplicate.Text = StringTable.Get(-300796336);
    //tsbEdit
    this.tsbEdit.Image = (Image)AppResources.GetBitmap58();
    this.tsbEdit.ImageTransparentColor = Color.Magenta;
    this.tsbEdit.Name = StringTable.Get(-300808270);
    this.tsbEdit.Size = new Size(45, 22);
    this.tsbEdit.Text = StringTable.Get(-300761771);
    this.tsbEdit.ToolTipText = StringTable.Get(-300796300);
    //tsbDivided
    this.tsbDivider.Name = StringTable.Get(-300760998);
    this.tsbDivider.Size = new Size(6, 25);
    //tsbDelete
    this.tsbDelete.Image = (Image)AppResources.GetBitmap14();
    this.tsbDelete.ImageTransparentColor = Color.Magenta;
    this.tsbDelete.Name = StringTable.Get(-300796265);
    this.tsbDelete.Size = new Size(58, 22);
    this.tsbDelete.Text = StringTable.Get(-300808695);
    this.tsbDelete.ToolTipText = StringTable.Get(-300796250);
    //tsbDown
    this.tsbDown.Alignment = ToolStripItemAlignment.Right;
    this.tsbDown.Image = (Image)AppResources.GetBitmap44();
    this.tsbDown.ImageTransparentColor = Color.Magenta;
    this.tsbDown.Name = StringTable.Get(-300808631);
    this.tsbDown.Size = new Size(23, 22);
    this.tsbDown.ToolTipText = StringTable.Get(-300796197);
    //tsbUp
    this.tsbUp.Alignment = ToolStripItemAlignment.Right;
    this.tsbUp.Image = (Image)AppResources.GetBitmap45();
    this.tsbUp.ImageTransparentColor = Color.Magenta;
    this.tsbUp.Name = StringTable.Get(-300808588);
    this.tsbUp.Size = new Size(23, 22);
    this.tsbUp.ToolTipText = StringTable.Get(-300796175);
    //IconListBox
    this.listBox.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
    this.listBox.SetAllowSingleClick(true);
    this.listBox.SetAllowDoubleClick(true);
    this.listBox.DrawMode = DrawMode.OwnerDrawFixed;
    this.listBox.SetDateFormat(StringTable.Get(-300751861));
    this.listBox.SetTimeFormat(StringTable.Get(-300751361));
    this.listBox.FormattingEnabled = true;
    this.listBox.IntegralHeight = false;
    this.listBox.ItemHeight = 36;
    this.listBox.Location = new Point(0, 25);
    this.listBox.Margin = new Padding(0);
    this.listBox.Name = StringTable.Get(-300795627);
    this.listBox.Size = new Size(355, 336);
    this.listBox.TabIndex = 1;
    //TableLayoutPanel0
    this.tableLayoutPanel.ColumnCount = 1;
    this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
    this.tableLayoutPanel.Controls.Add(this.toolStrip, 0, 0);
    this.tableLayoutPanel.Controls.Add(this.listBox, 0, 1);
    this.tableLayoutPanel.Dock = DockStyle.Fill;
    this.tableLayoutPanel.Location = new Point(10, 10);
    this.tableLayoutPanel.Name = StringTable.Get(-300776680);
    this.tableLayoutPanel.RowCount = 2;
    this.tableLayoutPanel.RowStyles.Add(new RowStyle());
    this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));
    this.tableLayoutPanel.Size = new Size(355, 361);
    this.tableLayoutPanel.TabIndex = 0;
    //Me
    this.BackColor = SystemColors.Window;
    this.Controls.Add(this.tableLayoutPanel);
    this.Name = StringTable.Get(-300795612);
    this.Padding = new Padding(10);
    this.Size = new Size(375, 381);
    this.toolStrip.ResumeLayout(false);
    this.toolStrip.PerformLayout();
    this.tableLayoutPanel.ResumeLayout(false);
    this.tableLayoutPanel.PerformLayout();
    this.ResumeLayout(false);
  }
  #endregion
  private void OnNewEntry(object sender, EventArgs args)
  {
    ListEntry entry = new ListEntry();
    if (sender != null)
    {
      if (sender is ListEntry)
      {
        ((ListEntry)sender).CopyTo(entry);
      }
    }
    this.entryDialog.SetSettings(entry);
    if (this.entryDialog.ShowDialog() != DialogResult.OK)
      return;
    this.entryDialog.GetSettings().CopyTo(entry);
    this.Session.Options.DailyDates = this.entryDialog.GetDailyDates();
    this.Session.Options.ListItems = this.entryDialog.GetListItems();
    Session.Cache.Add(entry);
    this.listBox.AddEntry(entry);
    this.listBox.SelectedIndex = this.listBox.Items.Count - 1;
  }
  #endregion
  #region "Métodos de evento para el menú de contexto"
  private void OnDuplicateEntry(object sender, EventArgs args)
  {
    ListEntry entry = this.listBox.GetSelectedEntry();
    if (entry == null)
      return;
    this.OnNewEntry(entry, null);
  }
  #endregion
  #region "Métodos de evento para la barra de herramientas"
  private void OnEditEntry(object sender, EventArgs args)
  {
    ListEntry entry = this.listBox.GetSelectedEntry();
    if (entry == null)
      return;
    this.entryDialog.SetSettings(entry);
    if (this.entryDialog.ShowDialog() != DialogResult.OK)
      return;
    this.entryDialog.GetSettings().CopyTo(entry);
    this.Session.Options.DailyDates = this.entryDialog.GetDailyDates();
    this.Session.Options.ListItems = this.entryDialog.GetListItems();
    this.listBox.Invalidate();
  }
  private void OnDeleteEntry(object sender, EventArgs args)
  {
    int index = this.listBox.SelectedIndex;
    if (index < 0 | index >= this.listBox.Items.Count)
      return;
    string message = StringTable.Get(-300795583);
    string caption = StringTable.Get(-300774576);
    if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
      return;
    Session.Cache.RemoveAt(index);
    this.listBox.Items.RemoveAt(index);
    index = Math.Max(0, index - 1);
    if (index < 0 || index >= this.listBox.Items.Count)
      return;
    this.listBox.SelectedIndex = index;
  }
  private void OnMoveUp(object sender, EventArgs args)
  {
    int index = this.listBox.SelectedIndex;
    if (index < 1 | index >= this.listBox.Items.Count)
      return;
    ListEntry entry = Session.Cache[index];
    object item = this.listBox.Items[index];
    Session.Cache.RemoveAt(index);
    this.listBox.Items.RemoveAt(index);
    Session.Cache.Insert(index - 1, entry);
    this.listBox.Items.Insert(index - 1, item);
    this.listBox.SelectedIndex = index - 1;
  }
  private void OnMoveDown(object sender, EventArgs args)
  {
    int index = this.listBox.SelectedIndex;
    if (index < 0 | index + 1 >= this.listBox.Items.Count)
      return;
    ListEntry entry = Session.Cache[index];
    object item = this.listBox.Items[index];
    Session.Cache.RemoveAt(index);
    this.listBox.Items.RemoveAt(index);
    Session.Cache.Insert(index + 1, entry);
    this.listBox.Items.Insert(index + 1, item);
    this.listBox.SelectedIndex = index + 1;
  }
  #endregion
  #region "Métodos de evento para la lista de accesos directos"
  private void OnListDoubleClick(object sender, MouseEventArgs args)
  {
    if (this.listBox.SelectedItem == null)
      return;
    bool inCheckBox = false;
    bool inText = false;
    int hitIndex = this.listBox.HitTestItem(args.Location, ref inCheckBox, ref inText);
    if (hitIndex < 0 || !inText)
      return;
    OnEditEntry(sender, null);
  }
  private void OnListKeyDown(object sender, KeyEventArgs args)
  {
    if (args.KeyCode == Keys.N && args.Control && !args.Alt && !args.Shift)
    {
      args.Handled = args.SuppressKeyPress = true;
      this.OnNewEntry(null, null);
      return;
    }
    if (args.KeyCode == Keys.Delete && !args.Control && !args.Alt && !args.Shift)
    {
      args.Handled = args.SuppressKeyPress = true;
      this.OnDeleteEntry(sender, null);
      return;
    }
    if (args.KeyCode == Keys.Return && !args.Control && !args.Alt && !args.Shift)
    {
      args.Handled = args.SuppressKeyPress = true;
      this.OnEditEntry(sender, null);
    }
  }
  private void OnEntryRequested(object sender, EventArgs args)
  {
    if (sender == null)
      return;
    if (sender.GetType() != typeof(ListEntry))
      return;
    this.OnNewEntry(sender, args);
  }
  #endregion
  #region "Implementaciones"
  public override void BindContext(SelectionManager selection, string resourceName)
  {
    base.BindContext(selection, resourceName);
    this.entryDialog.TranslateResource(selection, StringTable.Get(-300795508));
  }
  public override void ApplyLocalizedText()
  {
    this.toolStrip.SuspendLayout();
    this.mMain.Text = this.TranslateText(StringTable.Get(-300795501), StringTable.Get(-300808975));
    this.mMain.ToolTipText = this.TranslateText(StringTable.Get(-300795463), StringTable.Get(-300795934));
    this.miNew.Text = this.TranslateText(StringTable.Get(-300795443), StringTable.Get(-300796386));
    this.miDuplicate.Text = this.TranslateText(StringTable.Get(-300795439), StringTable.Get(-300796336));
    this.tsbEdit.Text = this.TranslateText(StringTable.Get(-300795420), StringTable.Get(-300761771));
    this.tsbEdit.ToolTipText = this.TranslateText(StringTable.Get(-300795891), StringTable.Get(-300796300));
    this.tsbDelete.Text = this.TranslateText(StringTable.Get(-300795888), StringTable.Get(-300808695));
    this.tsbDelete.ToolTipText = this.TranslateText(StringTable.Get(-300795845), StringTable.Get(-300796250));
    this.tsbUp.Text = this.TranslateText(StringTable.Get(-300795840), string.Empty);
    this.tsbUp.ToolTipText = this.TranslateText(StringTable.Get(-300795797), StringTable.Get(-300796175));
    this.tsbDown.Text = this.TranslateText(StringTable.Get(-300795792), string.Empty);
    this.tsbDown.ToolTipText = this.TranslateText(StringTable.Get(-300795747), StringTable.Get(-300796197));
    this.toolStrip.ResumeLayout();
    this.entryDialog.Initialize();
  }
  public override void RefreshFromData()
  {
    if (this.Session == null)
      return;
    this.Loading = true;
    int index = Math.Max(0, this.listBox.SelectedIndex);
    this.listBox.SetTimeFormat(this.Session.Identity.GetTimeFormat());
    this.listBox.SetDateFormat(this.Session.Identity.GetDateFormat());
    this.listBox.BeginUpdate();
    this.listBox.Items.Clear();
    this.listBox.AddEntries(this.Session.Cache);
    if (index >= 0 && index < this.listBox.Items.Count)
      this.listBox.SelectedIndex = index;
    this.listBox.EndUpdate();
    this.entryDialog.SetDailyDates(this.Session.Options.DailyDates);
    this.entryDialog.SetListItems(this.Session.Options.ListItems);
    this.entryDialog.SetTimeFormat(this.Session.Identity.GetTimeFormat());
    this.entryDialog.SetDateFormat(this.Session.Identity.GetDateFormat());
    this.RefreshListFont();
    this.Loading = false;
  }
  private void RefreshListFont()
  {
    this.listBox.Font = this.listBox.Font;
  }
  #endregion
}
