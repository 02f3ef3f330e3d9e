using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

public sealed class PreviewOverlayForm : BackdropForm
{
  private Workspace2 fQuickMenuLogic;
  private AppSettings fSettingBubble;
  private TileRenderer fSettingsDrawer;
  private ControlResizer fResizer;
  private WindowBounds fSettingBubblePositioner;
  private AutoSaveTimer fNonfocusedDrawing;
  private bool fBubbleDragged;
  private IContainer fcomponents;
  private ThemedContextMenu qmContextMenu;
  private ToolStripMenuItem tsmiOpenManager;
  private ToolStripSeparator toolStripSeparator15;
  private ToolStripMenuItem tsmiClose;
  private ToolStripSeparator toolStripSeparator14;
  private ToolStripMenuItem tsmiLockPosition;
  private ToolStripMenuItem tsmiOpenItem;
  private ToolStripMenuItem bubbleSettingsTsmi;

  private int fFocusedItemIdx = -1;

  // Ctor
  public PreviewOverlayForm(Workspace2 iQuickMenuLogic, AppSettings iSettingBubble)
  {
    fQuickMenuLogic = iQuickMenuLogic;
    fSettingBubble = iSettingBubble;
    fSettingsDrawer = new TileRenderer();

    this.SetRenderOnLoad(false);

    // Load other stuff.
    InitializeComponent();
    InitializeWindow();
    InitializeMyStuff();
  }


  private void qmContextMenu_Opening(object sender, CancelEventArgs e)
  {
    tsmiLockPosition.Checked = !SettingBubble().IsMovable;
  }
  private void tsmiOpenItem_Click(object sender, EventArgs e)
  {
    if (fFocusedItemIdx >= 0 && fFocusedItemIdx < SettingBubble().Tiles.GetCount())
    {
      fQuickMenuLogic.ProcessFileItem(SettingBubble().Tiles.GetItem(fFocusedItemIdx));
    }
  }
  private void bubbleSettingsTsmi_Click(object sender, EventArgs e)
  {
    try
    {
      if (fFocusedItemIdx < 0 || fFocusedItemIdx >= SettingBubble().Tiles.GetCount())
      {
        return;
      }

      FileItem item = SettingBubble().Tiles.GetItem(fFocusedItemIdx);
      EditDialog f = new EditDialog();
      f.StartPosition = FormStartPosition.CenterScreen;
      f.InitializeGui(item);
      if (f.ShowDialog() != DialogResult.OK)
      {
        return;
      }
      item.mCaption = f.mCaptionString;
      item.mIsBold = f.mBoldEnabled;
      item.mIcon = f.mIcon;
      item.mCaptionColor = f.mCaptionColor;
      item.mIconColor = f.mIconColor;

      RefreshMe(1, null);
    }
    catch { }
  }
  private void tsmiClose_Click(object sender, EventArgs e)
  {
    fQuickMenuLogic.SelectTab(IndexOfSetting(), false);
    return;
  }

  private void tsmiLockPosition_Click(object sender, EventArgs e)
  {
    SettingBubble().IsMovable = !tsmiLockPosition.Checked;
    UpdateTopMost();
    return;
  }
  private void tsmiOpenManager_Click(object sender, EventArgs e)
  {
    fQuickMenuLogic.View.Navigator.SelectTab(IndexOfSetting());
    fQuickMenuLogic.RaiseSettingChanged(StringTable.Get(-300758097), null);
  }


  void BoundsChangedEvent(object sender, EventArgs e)
  {
    if (sender == null)
    {
      return;
    }
    fBubbleDragged = true;
    System.Drawing.Rectangle bubbleRect = (System.Drawing.Rectangle)sender;
    System.Drawing.Rectangle alignedRect = fSettingBubblePositioner.FitToNearestScreen(bubbleRect);
    bubbleRect.X = alignedRect.X;
    bubbleRect.Y = alignedRect.Y;

    ApplyBounds(bubbleRect);
    StorePosition();
  }

  void TimerTickEvent(object sender, EventArgs e)
  {
    RenderOverlay();
  }

  void RefreshMe(object sender, EventArgs e)
  {
    int idx = -1;
    if (sender != null)
    {
      if (sender.GetType() == typeof(System.Drawing.Point))
      {
        idx = ((System.Drawing.Point)sender).Y;
      }
    }
    if (idx < 0 || SettingBubble() == fQuickMenuLogic.Tabs[idx])
    {
      fSettingsDrawer.ClearTiles();
      StorePosition();
      if (!RecalculateLayout())
      {
        fNonfocusedDrawing.Restart();
      }
    }
  }
  protected override void OnLoad(EventArgs e)
  {
    if (!RecalculateLayout())
    {
      fNonfocusedDrawing.Restart();
    }
    base.OnLoad(e);
  }

  // Overrides.
  protected override void OnFormClosing(FormClosingEventArgs e)
  {
    if (e.CloseReason == CloseReason.UserClosing)
    {
      // Cancel the Closing event from closing the form.
      e.Cancel = true;
      tsmiClose_Click(this, null);
      return;
    }
    base.OnFormClosing(e);
  }
  protected override void OnMouseMove(MouseEventArgs e)
  {
    base.OnMouseMove(e);
    if (e.Button == MouseButtons.None)
    {
      ProcessMouse(e.Location);
    }
  }
  protected override void OnMouseDown(MouseEventArgs e)
  {
    base.OnMouseDown(e);
    ProcessMouse(e.Location);
    if (e.Button == MouseButtons.Left)
    {
      fBubbleDragged = false;
    }
  }
  protected override void OnMouseUp(MouseEventArgs e)
  {
    base.OnMouseUp(e);
    if (e.Button == MouseButtons.Left && e.Clicks > 0 && !fBubbleDragged)
    {
      tsmiOpenItem_Click(this, null);
    }
  }
  protected override void OnDragEnter(DragEventArgs e)
  {
    base.OnDragEnter(e);
    if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
    {
      e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
    }
  }
  protected override void OnDragDrop(DragEventArgs e)
  {
    base.OnDragDrop(e);
    int arg = IndexOfSetting();
    if (fQuickMenuLogic.DropFilesToTab(arg, e) > 0)
    {
      RefreshMe(1, null);
    }
  }
  protected override void DrawContent(Graphics iGraph, RectangleF iVisibleClipBounds)
  {
    try
    {
      iGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      iGraph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
      iGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
      iGraph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;

      int ctextMaxAlpha = 0;
      ctextMaxAlpha = Math.Max(ctextMaxAlpha, (int)SettingBubble().Display.Labels.Font.GetPrimaryColor().A);
      ctextMaxAlpha = Math.Max(ctextMaxAlpha, (int)SettingBubble().Display.Labels.Font.GetSecondaryColor().A);

      if (ctextMaxAlpha < 128)
      {
        iGraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
      }
      else
      {
        iGraph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
      }

      iGraph.Clear(Color.Transparent);
      fSettingsDrawer.RenderTiles(iGraph, iVisibleClipBounds, SettingBubble(), fFocusedItemIdx, fQuickMenuLogic.Recent, fQuickMenuLogic.Images);
    }
    catch { }
  }

  public void SubscribeChanges(EventSource iSource)
  {
    iSource.Subscribe(new EventHandler(this.RefreshMe));
  }
  public void ReapplyPosition()
  {
    StorePosition();
  }
  // The menu's texts in the chosen language: each item's key is its name under the prefix.
  public void TranslateResource(SelectionManager iSelection, string iPrefix)
  {
    ResourceLookup texts = new ResourceLookup();
    texts.SetLanguage(iSelection, iPrefix);
    tsmiOpenItem.Text = texts.GetItemString(tsmiOpenItem.Name, StringTable.Get(-300759660));
    bubbleSettingsTsmi.Text = texts.GetItemString(bubbleSettingsTsmi.Name, StringTable.Get(-300791358));
    tsmiOpenManager.Text = texts.GetItemString(tsmiOpenManager.Name, StringTable.Get(-300762314));
    tsmiLockPosition.Text = texts.GetItemString(tsmiLockPosition.Name, StringTable.Get(-300762232));
    tsmiClose.Text = texts.GetItemString(tsmiClose.Name, StringTable.Get(-300762205));
  }
  public void RefreshSelection()
  {
    RefreshMe(this, null);
  }
  public void RefreshSetting()
  {
    RefreshSelection();
  }
  // The tab is removed: the bubble goes away for good.
  public void ShowOverlay()
  {
    try
    {
      base.Show();
      this.BringToFront();
      Activate();
      RenderOverlay();
    }
    catch { }
  }
  public void HideOverlay()
  {
    try
    {
      this.Hide();
    }
    catch { }
  }

  bool RecalculateLayout()
  {
    bool result = UpdateLayoutBounds();
    UpdateTopMost();
    return result;
  }
  bool UpdateLayoutBounds()
  {
    double x, y, width, height;
    Size size = SettingBubble().Display.Layout.GetGridSize(SettingBubble().Tiles.GetCount());
    width = size.Width;
    height = size.Height;
    ScreenFromRelative(SettingBubble().RelativeX, SettingBubble().RelativeY, width, height, out x, out y);
    System.Drawing.Rectangle bounds = RectangleFromAnchor(x, y, width, height, SettingBubble().Display.Anchor);
    System.Drawing.Rectangle alignedRect = fSettingBubblePositioner.FitToNearestScreen(bounds);
    bounds.X = alignedRect.X;
    bounds.Y = alignedRect.Y;
    return ApplyBounds(bounds);
  }
  void UpdateTopMost()
  {
    if (fQuickMenuLogic == null)
    {
      return;
    }
    TopMost = true;
    TopLevel = true;
    this.BringToFront();
    fResizer.SetIsEnabled(SettingBubble().IsMovable);
    fResizer.SetEdgesEnabled(false);
  }
  void StorePosition()
  {
    if (!this.Visible)
    {
      return;
    }
    System.Drawing.Point anchor = AnchorFromRectangle(this.Bounds, SettingBubble().Display.Anchor);
    double relX, relY;
    RelativeFromScreen((double)anchor.X, (double)anchor.Y, out relX, out relY);
    SettingBubble().RelativeX = relX;
    SettingBubble().RelativeY = relY;
  }

  void InitializeWindow()
  {
    ApplyBorderlessStyle();
    SetRenderOnLoad(true);
    this.Icon = fQuickMenuLogic.GetIcon();
    this.StartPosition = FormStartPosition.Manual;
    this.WindowState = FormWindowState.Normal;
    this.AllowDrop = true;
    fResizer = new ControlResizer(this, this.DefaultCursor);
    fResizer.GetCursors().DefaultCursor = this.DefaultCursor;
    fResizer.AddBoundsChangedHandler(new EventHandler(this.BoundsChangedEvent));
    fSettingBubblePositioner = new WindowBounds();
    fNonfocusedDrawing = new AutoSaveTimer(15);
    fNonfocusedDrawing.AddElapsedHandler(new EventHandler(this.TimerTickEvent));
  }
  void InitializeMyStuff()
  {
    this.ContextMenuStrip = this.qmContextMenu;
    this.qmContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.qmContextMenu_Opening);
    this.tsmiOpenItem.Click += new System.EventHandler(this.tsmiOpenItem_Click);
    this.bubbleSettingsTsmi.Click += new System.EventHandler(this.bubbleSettingsTsmi_Click);
    this.tsmiLockPosition.CheckOnClick = true;
    this.tsmiLockPosition.Click += new System.EventHandler(this.tsmiLockPosition_Click);
    this.tsmiOpenManager.Image = AppResources.GetBitmap18();
    this.tsmiOpenManager.Click += new System.EventHandler(this.tsmiOpenManager_Click);
    this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
  }

  AppSettings SettingBubble()
  {
    return fSettingBubble;
  }
  int IndexOfSetting()
  {
    return fQuickMenuLogic.Tabs.IndexOf(fSettingBubble);
  }

  void ScreenFromRelative(double iRelX, double iRelY, double iWidth, double iHeight, out double oX, out double oY)
  {
    System.Drawing.Rectangle area = System.Drawing.Rectangle.Empty;
    try
    {
      area = Screen.PrimaryScreen.WorkingArea;
    }
    catch
    {
      area = new System.Drawing.Rectangle(0, 0, 800, 600);
    }
    if (iRelX < -16000d || iRelY < -16000d)
    {
      oX = area.Left + 0.5 * area.Width;
      oY = area.Top + 0.5 * area.Height;
    }
    else
    {
      oX = area.Left + area.Width * iRelX;
      oY = area.Top + area.Height * iRelY;
    }
    double margin = 10d;
    if (Screen.AllScreens.Length == 1)
    {
      if (oX + iWidth < area.Left + margin || oY + iHeight < area.Top + margin || oX > area.Right - margin || oY > area.Bottom - margin)
      {
        oX = area.Left + 0.5 * area.Width;
        oY = area.Top + 0.5 * area.Height;
      }
    }
  }
  void RelativeFromScreen(double iX, double iY, out double oRelX, out double oRelY)
  {
    System.Drawing.Rectangle area = System.Drawing.Rectangle.Empty;
    try
    {
      area = Screen.PrimaryScreen.WorkingArea;
    }
    catch
    {
      area = new System.Drawing.Rectangle(0, 0, 800, 600);
    }
    oRelX = (iX - area.Left) / area.Width;
    oRelY = (iY - area.Top) / area.Height;
  }
  System.Drawing.Rectangle RectangleFromAnchor(double iX, double iY, double iWidth, double iHeight, int iAnchor)
  {
    System.Drawing.Rectangle rect = new System.Drawing.Rectangle((int)iX, (int)iY, (int)iWidth, (int)iHeight);
    if (iAnchor == 0)
    {
      rect.Offset(-rect.Width / 2, -rect.Height / 2);
    }
    else if (iAnchor == 2)
    {
      rect.Offset(-rect.Width / 2, 0);
    }
    else if (iAnchor == 3)
    {
      rect.Offset(-rect.Width, 0);
    }
    else if (iAnchor == 4)
    {
      rect.Offset(-rect.Width, -rect.Height / 2);
    }
    else if (iAnchor == 5)
    {
      rect.Offset(-rect.Width, -rect.Height);
    }
    else if (iAnchor == 6)
    {
      rect.Offset(-rect.Width / 2, -rect.Height);
    }
    else if (iAnchor == 7)
    {
      rect.Offset(0, -rect.Height);
    }
    else if (iAnchor == 8)
    {
      rect.Offset(0, -rect.Height / 2);
    }
    return rect;
  }
  System.Drawing.Point AnchorFromRectangle(System.Drawing.Rectangle iRect, int iAnchor)
  {
    if (iAnchor == 0)
    {
      return new System.Drawing.Point((iRect.Left + iRect.Right) / 2, (iRect.Top + iRect.Bottom) / 2);
    }
    if (iAnchor == 1)
    {
      return new System.Drawing.Point(iRect.Left, iRect.Top);
    }
    if (iAnchor == 2)
    {
      return new System.Drawing.Point((iRect.Left + iRect.Right) / 2, iRect.Top);
    }
    if (iAnchor == 3)
    {
      return new System.Drawing.Point(iRect.Right, iRect.Top);
    }
    if (iAnchor == 4)
    {
      return new System.Drawing.Point(iRect.Right, (iRect.Top + iRect.Bottom) / 2);
    }
    if (iAnchor == 5)
    {
      return new System.Drawing.Point(iRect.Right, iRect.Bottom);
    }
    if (iAnchor == 6)
    {
      return new System.Drawing.Point((iRect.Left + iRect.Right) / 2, iRect.Bottom);
    }
    if (iAnchor == 7)
    {
      return new System.Drawing.Point(iRect.Left, iRect.Bottom);
    }
    if (iAnchor == 8)
    {
      return new System.Drawing.Point(iRect.Left, (iRect.Top + iRect.Bottom) / 2);
    }
    return new System.Drawing.Point(iRect.Left, iRect.Top);
  }
  bool ApplyBounds(System.Drawing.Rectangle iBounds)
  {
    bool moved = iBounds.Left != this.Left || iBounds.Top != this.Top;
    bool resized = iBounds.Width != this.Width || iBounds.Height != this.Height;
    if (!moved && !resized)
    {
      return false;
    }
    if (resized)
    {
      SetRenderOnLoad(false);
      Bitmap emptyBitmap = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
      using (Graphics graphics = Graphics.FromImage(emptyBitmap))
      {
        graphics.Clear(Color.Transparent);
      }
      SetBitmap(emptyBitmap);
      this.MaximumSize = new Size(iBounds.Width, iBounds.Height);
    }
    uint flags = 16u;
    if (!resized)
    {
      flags |= 1u;
    }
    if (!moved)
    {
      flags |= 2u;
    }
    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
    {
      NativeMethods.SetWindowPos(this.Handle, IntPtr.Zero, iBounds.X, iBounds.Y, iBounds.Width, iBounds.Height, flags);
    }
    else
    {
      // Mono has no user32: plain WinForms bounds.
      this.Bounds = iBounds;
    }
    if (resized)
    {
      SetRenderOnLoad(true);
      RenderOverlay();
      return true;
    }
    return false;
  }

  void ProcessMouse(System.Drawing.Point iAt)
  {
    int iFocusedItemIdx = -1;
    for (int i = 0; i < fSettingsDrawer.GetTileBounds().Count; ++i)
    {
      if (fSettingsDrawer.GetTileBounds()[i].Contains(iAt))
      {
        iFocusedItemIdx = i;
        break;
      }
    }

    if (fFocusedItemIdx != iFocusedItemIdx)
    {
      fFocusedItemIdx = iFocusedItemIdx;
      fNonfocusedDrawing.Restart();
    }
    return;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && fcomponents != null) fcomponents.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.qmContextMenu = new ThemedContextMenu();
    this.tsmiOpenItem = new System.Windows.Forms.ToolStripMenuItem();
    this.bubbleSettingsTsmi = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
    this.tsmiOpenManager = new System.Windows.Forms.ToolStripMenuItem();
    this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
    this.tsmiLockPosition = new System.Windows.Forms.ToolStripMenuItem();
    this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
    this.qmContextMenu.SuspendLayout();
    this.SuspendLayout();
    // 
    // qmContextMenu
    // 
    this.qmContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.tsmiOpenItem,
          this.bubbleSettingsTsmi,
          this.toolStripSeparator15,
          this.tsmiOpenManager,
          this.toolStripSeparator14,
          this.tsmiLockPosition,
          this.tsmiClose});
    this.qmContextMenu.Name = StringTable.Get(-300762704);
    this.qmContextMenu.Size = new System.Drawing.Size(153, 148);
    // 
    // tsmiOpenItem
    // 
    this.tsmiOpenItem.Name = StringTable.Get(-300791404);
    this.tsmiOpenItem.Size = new System.Drawing.Size(152, 22);
    this.tsmiOpenItem.Text = StringTable.Get(-300759660);
    // 
    // bubbleSettingsTsmi
    // 
    this.bubbleSettingsTsmi.Name = StringTable.Get(-300791364);
    this.bubbleSettingsTsmi.Size = new System.Drawing.Size(152, 22);
    this.bubbleSettingsTsmi.Text = StringTable.Get(-300791358);
    // 
    // toolStripSeparator15
    // 
    this.toolStripSeparator15.Name = StringTable.Get(-300763125);
    this.toolStripSeparator15.Size = new System.Drawing.Size(149, 6);
    // 
    // tsmiOpenManager
    // 
    this.tsmiOpenManager.Name = StringTable.Get(-300762324);
    this.tsmiOpenManager.Size = new System.Drawing.Size(152, 22);
    this.tsmiOpenManager.Text = StringTable.Get(-300762314);
    // 
    // toolStripSeparator14
    // 
    this.toolStripSeparator14.Name = StringTable.Get(-300762972);
    this.toolStripSeparator14.Size = new System.Drawing.Size(149, 6);
    // 
    // tsmiLockPosition
    // 
    this.tsmiLockPosition.Name = StringTable.Get(-300762258);
    this.tsmiLockPosition.Size = new System.Drawing.Size(152, 22);
    this.tsmiLockPosition.Text = StringTable.Get(-300762232);
    // 
    // tsmiClose
    // 
    this.tsmiClose.Name = StringTable.Get(-300762214);
    this.tsmiClose.Size = new System.Drawing.Size(152, 22);
    this.tsmiClose.Text = StringTable.Get(-300762205);
    // 
    // PreviewOverlayForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.ClientSize = new System.Drawing.Size(250, 250);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.MinimumSize = new System.Drawing.Size(16, 16);
    this.Name = StringTable.Get(-300791344);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.Text = StringTable.Get(-300791323);
    this.qmContextMenu.ResumeLayout(false);
    this.ResumeLayout(false);

  }
}
