using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// All playlist and app settings for a single station in one place. Mostly for convenient
/// serialization.
/// </summary>
public sealed class ConfigEntry : SerializableSection
{
   public TitleStyle details = new TitleStyle();
   public ListItem2 properties = new ListItem2();
   public ImageSet options = new ImageSet();

   public
   ConfigEntry()
   {
   }

   public
   ConfigEntry(string name)
   {
      SetName(name);
   }

   public
   ConfigEntry(string name, string value)
   {
      SetName(name);
      SetValue(value);
   }

   public string
   GetName()
   {
      return properties.name;
   }

   public void
   SetName(string name)
   {
      properties.name = name;
   }

   public string
   GetValue()
   {
      return properties.value;
   }

   public void
   SetValue(string value)
   {
      properties.value = value;
   }

   public bool
   IsActive()
   {
      return properties.IsActive();
   }

   public bool
   IsLocked()
   {
      return properties.IsLocked();
   }

   public bool
   IsHidden()
   {
      return properties.IsHidden();
   }

   public override string
   ToString()
   {
      return GetName() + " - " + GetValue();
   }

   public override bool
   ReadFrom(ConfigReader reader, string prefix)
   {
      details.ReadFrom(reader, prefix + "Playlist.");
      properties.ReadFrom(reader, prefix + "Settings.");
      options.ReadFrom(reader, prefix + "AppSettings.");
      return true;
   }

   public override bool
   WriteTo(StringBuilder builder)
   {
      builder.AppendLine("<Playlist>");
      details.WriteTo(builder);
      builder.AppendLine("</Playlist>");
      builder.AppendLine("<Settings>");
      properties.WriteTo(builder);
      builder.AppendLine("</Settings>");
      builder.AppendLine("<AppSettings>");
      options.WriteTo(builder);
      builder.AppendLine("</AppSettings>");
      return true;
   }
}

/// <summary>
/// This class represents a desktop ListView that supports drag-and-drop reordering of the
/// items. The active item index follows the active item as the items move.
/// </summary>
public sealed class ReorderableListView : ListView
{
   private EventHandler itemDropped;
   private EventHandler activeItemChanged;
   private ListViewItem dragItem;
   private ListViewItem activeItem;
   private int activeIndex = -1;
   private ImageList imageList = new ImageList();

   public
   ReorderableListView()
   {
      SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      SetStyle(ControlStyles.ResizeRedraw, true);
      SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
      SmallImageList = imageList;
      View = View.Details;
      HideSelection = false;
      HeaderStyle = ColumnHeaderStyle.Nonclickable;
      FullRowSelect = true;
      MultiSelect = true;
      ShowGroups = false;
   }

   public void
   AddItemDropped(EventHandler handler)
   {
      itemDropped += handler;
   }

   public void
   RemoveItemDropped(EventHandler handler)
   {
      itemDropped -= handler;
   }

   public void
   AddActiveItemChanged(EventHandler handler)
   {
      activeItemChanged += handler;
   }

   public void
   RemoveActiveItemChanged(EventHandler handler)
   {
      activeItemChanged -= handler;
   }

   public int
   GetActiveIndex()
   {
      return activeIndex;
   }

   public void
   SetActiveIndex(int index)
   {
      activeIndex = index;
   }

   public ImageList
   GetImageList()
   {
      return imageList;
   }

   /// <summary>
   /// Signaled when the user starts dragging an item. Remembers the dragged item and the
   /// active item so the active index can be restored when the drag ends.
   /// </summary>
   /// <param name="e">Drag parameters</param>
   protected override void
   OnItemDrag(ItemDragEventArgs e)
   {
      base.OnItemDrag(e);
      dragItem = e.Item as ListViewItem;
      if(dragItem == null) {
         return;
      }
      if(activeIndex >= 0) {
         activeItem = Items[activeIndex];
         return;
      }
      activeItem = null;
   }

   protected override void
   OnMouseUp(MouseEventArgs e)
   {
      base.OnMouseUp(e);
      if(activeItem != null) {
         activeIndex = Items.IndexOf(activeItem);
      }
      if(dragItem != null && itemDropped != null) {
         itemDropped(this, null);
      }
      activeItem = null;
      dragItem = null;
   }

   protected override void
   OnMouseMove(MouseEventArgs e)
   {
      base.OnMouseMove(e);
      MoveDraggedItems();
   }

   /// <summary>
   /// Activate an item by index. The active item is shown in bold, optionally selected and
   /// made visible in the control.
   /// </summary>
   /// <param name="index">Index of the item to activate</param>
   /// <param name="selectItem">Also select the item</param>
   public void
   ActivateItem(int index, bool selectItem)
   {
      try {
         if(index >= Items.Count) {
            return;
         }
         BeginUpdate();
         activeIndex = index;
         if(activeIndex >= 0) {
            for(int i = 0; i < Items.Count; i++) {
               if(activeIndex != i) {
                  if(Items[i].Font.Style == FontStyle.Bold) {
                     Items[i].Font = new Font(Font, FontStyle.Regular);
                  }
               }
               else if(Items[i].Font.Style != FontStyle.Bold) {
                  Items[i].Font = new Font(Font, FontStyle.Bold);
               }
            }
            if(selectItem) {
               SelectedItems.Clear();
               Items[index].Selected = true;
            }
            Items[index].EnsureVisible();
         }
         EndUpdate();
         if(activeItemChanged != null) {
            if(activeIndex < 0 || activeIndex >= Items.Count) {
               activeItemChanged(null, null);
            }
            else {
               activeItemChanged(Items[activeIndex].Tag, null);
            }
         }
      }
      catch {
      }
   }

   /// <summary>
   /// Move the selected items to the item under the mouse cursor while dragging.
   /// </summary>
   private void
   MoveDraggedItems()
   {
      try {
         if(dragItem == null) {
            return;
         }
         Point pt = PointToClient(Cursor.Position);
         ListViewItem target = GetItemAt(pt.X, pt.Y);
         if(target == null || target.Index == dragItem.Index) {
            return;
         }
         List<int> selected = GetSelectedIndexList();
         if(selected.Count < 1) {
            return;
         }
         int offset = target.Index - dragItem.Index;
         if(offset < 0 && selected[0] + offset < 0) {
            offset = -selected[0];
         }
         else if(offset > 0 && selected[selected.Count - 1] + offset >= Items.Count) {
            offset = Items.Count - 1 - selected[selected.Count - 1];
         }
         if(offset == 0) {
            return;
         }
         BeginUpdate();
         int start = offset < 0 ? 0 : selected.Count - 1;
         int step = offset < 0 ? 1 : -1;
         int k = start;
         while(k >= 0 && k < selected.Count) {
            int index = selected[k];
            ListViewItem item = Items[index];
            Items.RemoveAt(index);
            int dest = selected[k] + offset;
            if(dest < 0) {
               dest = 0;
            }
            if(dest >= Items.Count) {
               dest = Items.Count;
            }
            Items.Insert(dest, item);
            k += step;
         }
         if(offset < 0) {
            EnsureVisible(selected[0] + offset);
         }
         else {
            EnsureVisible(selected[selected.Count - 1] + offset);
         }
      }
      catch {
      }
      EndUpdate();
   }

   /// <summary>
   /// Returns a sorted list of currently selected item indices.
   /// </summary>
   /// <returns>Selected item indices</returns>
   public List<int>
   GetSelectedIndexList()
   {
      List<int> list = new List<int>();
      if(SelectedIndices.Count < 1) {
         return list;
      }
      int[] indices = new int[SelectedIndices.Count];
      SelectedIndices.CopyTo(indices, 0);
      list.AddRange(indices);
      list.Sort();
      return list;
   }
}

/// <summary>
/// This control renders a color swatch over a checkerboard background, framed by a 3D border.
/// </summary>
public sealed class ColorSwatch : PressableControl
{
   private ChartConfig chart = new ChartConfig();

   public
   ColorSwatch()
   {
      TabStop = false;
      Cursor = Cursors.Hand;
      chart.columns = 1;
      chart.spacing = 0;
      chart.selectedIndex = -1;
      chart.offset = 0;
      chart.highlightColor = Color.Transparent;
      chart.borderWidth = 1;
      chart.borderColor = Color.White;
      chart.backColor = Color.LightGray;
   }

   public int
   GetBorderWidth()
   {
      return chart.borderWidth;
   }

   public Color
   GetBorderColor()
   {
      return chart.borderColor;
   }

   public Color
   GetBackColor()
   {
      return chart.backColor;
   }

   protected override void
   OnPaint(PaintEventArgs e)
   {
      base.OnPaint(e);
      e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
      e.Graphics.CompositingQuality = CompositingQuality.Default;
      e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
      e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
      e.Graphics.Clear(BackColor);
      Rectangle rc;
      rc = new Rectangle();
      rc.X = Margin.Left;
      rc.Y = Margin.Top;
      rc.Width = ClientSize.Width - Margin.Horizontal;
      rc.Height = ClientSize.Height - Margin.Vertical;
      DrawBackground(e.Graphics, rc);
      DrawChart(e.Graphics, rc);
      DrawBorder(e.Graphics);
   }

   public void
   SetStyle2(int borderWidth, Color borderColor, Color backColor)
   {
      try {
         chart.borderWidth = borderWidth;
         chart.borderColor = borderColor;
         chart.backColor = backColor;
      }
      catch {
      }
      Invalidate();
   }

   private void
   DrawBackground(Graphics graphics, Rectangle area)
   {
      HatchBrush brush = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White);
      graphics.RenderingOrigin = new Point(area.X, area.Y);
      graphics.FillRectangle(brush, area);
   }

   private void
   DrawChart(Graphics graphics, Rectangle area)
   {
      chart.Draw(graphics, area, 1, null);
   }

   private void
   DrawBorder(Graphics graphics)
   {
      ControlPaint.DrawBorder3D(graphics, ClientRectangle, GetBorderStyle());
   }
}

/// <summary>
/// This class provides static methods for manipulating system volume using the Win32 mixer
/// API functions.
/// </summary>
public sealed class MixerVolume
{
   public
   MixerVolume()
   {
   }

   /// <summary>
   /// Retrieves and fills out the given mixer control.
   /// </summary>
   /// <param name="h">Handle of the mixer</param>
   /// <param name="lctype">Line component type</param>
   /// <param name="ctype">Control type</param>
   /// <param name="control">Returned control structure</param>
   /// <param name="value">Returned control value</param>
   /// <returns>Success</returns>
   private static bool
   GetControl(int h, int lctype, int ctype, out MciInterop.MIXERCONTROL control, out int value)
   {
      MciInterop.MIXERLINECONTROLS mcs;
      mcs = new MciInterop.MIXERLINECONTROLS();
      MciInterop.MIXERLINE ml;
      ml = new MciInterop.MIXERLINE();
      MciInterop.MIXERCONTROLDETAILS mcd;
      mcd = new MciInterop.MIXERCONTROLDETAILS();
      MciInterop.MIXERCONTROLDETAILS_UNSIGNED mcdus;
      mcdus = new MciInterop.MIXERCONTROLDETAILS_UNSIGNED();
      value = -1;
      control = new MciInterop.MIXERCONTROL();
      ml.cbStruct = Marshal.SizeOf(ml);
      ml.dwComponentType = lctype;
      int r = MciInterop.mixerGetLineInfo(h, ref ml, MciInterop.MIXER_GETLINEINFOF_COMPONENTTYPE);
      if(r != MciInterop.MMSYSERR_NOERROR) {
         return false;
      }
      mcs.pamxctrl = Marshal.AllocCoTaskMem(152);
      mcs.cbStruct = Marshal.SizeOf(mcs);
      mcs.dwLineID = ml.dwLineID;
      mcs.dwControlType = ctype;
      mcs.cControls = 1;
      mcs.cbmxctrl = 152;
      control.cbStruct = 152;
      r = MciInterop.mixerGetLineControls(h, ref mcs, MciInterop.MIXER_GETLINECONTROLSF_ONEBYTYPE);
      bool success;
      if(r == MciInterop.MMSYSERR_NOERROR) {
         success = true;
         control = (MciInterop.MIXERCONTROL)Marshal.PtrToStructure(mcs.pamxctrl, typeof(MciInterop.MIXERCONTROL));
      }
      else {
         success = false;
      }
      int detailsSize = Marshal.SizeOf(typeof(MciInterop.MIXERCONTROLDETAILS));
      int valueSize = Marshal.SizeOf(typeof(MciInterop.MIXERCONTROLDETAILS_UNSIGNED));
      mcd.cbStruct = detailsSize;
      mcd.dwControlID = control.dwControlID;
      mcd.paDetails = Marshal.AllocCoTaskMem(valueSize);
      mcd.cChannels = 1;
      mcd.item = 0;
      mcd.cbDetails = valueSize;
      r = MciInterop.mixerGetControlDetails(h, ref mcd, MciInterop.MIXER_GETCONTROLDETAILSF_VALUE);
      mcdus = (MciInterop.MIXERCONTROLDETAILS_UNSIGNED)Marshal.PtrToStructure(mcd.paDetails, typeof(MciInterop.MIXERCONTROLDETAILS_UNSIGNED));
      value = mcdus.dwValue;
      return success;
   }

   /// <summary>
   /// Sets the given control value.
   /// </summary>
   /// <param name="h">Handle of the mixer</param>
   /// <param name="control">Control structure</param>
   /// <param name="value">New control value</param>
   /// <returns>Success</returns>
   private static bool
   SetControlValue(int h, MciInterop.MIXERCONTROL control, int value)
   {
      MciInterop.MIXERCONTROLDETAILS mcd;
      mcd = new MciInterop.MIXERCONTROLDETAILS();
      MciInterop.MIXERCONTROLDETAILS_UNSIGNED mcds;
      mcds = new MciInterop.MIXERCONTROLDETAILS_UNSIGNED();
      mcd.item = 0;
      mcd.dwControlID = control.dwControlID;
      mcd.cbStruct = Marshal.SizeOf(mcd);
      mcd.cbDetails = Marshal.SizeOf(mcds);
      mcd.cChannels = 1;
      mcds.dwValue = value;
      mcd.paDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(MciInterop.MIXERCONTROLDETAILS_UNSIGNED)));
      Marshal.StructureToPtr(mcds, mcd.paDetails, false);
      return MciInterop.MMSYSERR_NOERROR == MciInterop.mixerSetControlDetails(h, ref mcd, 0);
   }

   /// <summary>
   /// Retrieve the volume for the system destination.
   /// </summary>
   /// <returns>Volume percent (0->1)</returns>
   public static float
   GetVolume()
   {
      try {
         int h;
         MciInterop.MIXERCONTROL mc;
         mc = new MciInterop.MIXERCONTROL();
         MciInterop.mixerOpen(out h, 0, 0, 0, 0);
         int v;
         int componentType = MciInterop.MIXERLINE_COMPONENTTYPE_DST_SPEAKERS;
         int controlType = MciInterop.MIXERCONTROL_CONTROLTYPE_VOLUME;
         GetControl(h, componentType, controlType, out mc, out v);
         MciInterop.mixerClose(h);
         return v / 65535f;
      }
      catch {
      }
      return -1;
   }

   /// <summary>
   /// Sets the volume of the system destination.
   /// </summary>
   /// <param name="volume">Volume percent (0->1)</param>
   public static void
   SetVolume(float volume)
   {
      try {
         int h;
         MciInterop.MIXERCONTROL mc;
         mc = new MciInterop.MIXERCONTROL();
         MciInterop.mixerOpen(out h, 0, 0, 0, 0);
         int v;
         int componentType = MciInterop.MIXERLINE_COMPONENTTYPE_DST_SPEAKERS;
         int controlType = MciInterop.MIXERCONTROL_CONTROLTYPE_VOLUME;
         GetControl(h, componentType, controlType, out mc, out v);
         int level = (int)(volume * 65535);
         if(level > mc.lMaximum) {
            level = mc.lMaximum;
         }
         if(level < mc.lMinimum) {
            level = mc.lMinimum;
         }
         SetControlValue(h, mc, level);
         MciInterop.mixerClose(h);
      }
      catch {
      }
   }
}

/// <summary>
/// This class holds the list of stations and reads and writes them with the settings.
/// </summary>
public sealed class ConfigEntryList : List<ConfigEntry>
{
   /// <summary>
   /// Convenience method for searching for the index of a station with the given name.
   /// </summary>
   /// <param name="name">Name to search for</param>
   /// <param name="exact">Exact or partial match</param>
   /// <returns>Index of the item</returns>
   public int
   FindIndex(string name, bool exact)
   {
      if(exact) {
         for(int n = 0; n < Count; n++) {
            if(string.Compare(this[n].GetName(), name, true) == 0) {
               return n;
            }
         }
      }
      else {
         for(int n = 0; n < Count; n++) {
            if(this[n].GetName().StartsWith(name, StringComparison.InvariantCultureIgnoreCase)) {
               return n;
            }
         }
      }
      return -1;
   }

   /// <summary>
   /// Read the list of stations from the given INI stream.
   /// </summary>
   /// <param name="reader">Input file stream</param>
   /// <param name="prefix">ID prefix</param>
   /// <returns>Success</returns>
   public bool
   LoadEntries(ConfigReader reader, string prefix)
   {
      int n = ValueConverter.ParseInt(reader.GetValue(prefix + "StationCount", string.Empty), 0);
      Clear();
      for(int i = 0; i < n; i++) {
         string key = prefix + "Station" + (1 + i) + ".";
         ConfigEntry entry = new ConfigEntry();
         if(entry.ReadFrom(reader, key)) {
            Add(entry);
         }
      }
      return true;
   }

   /// <summary>
   /// Write out the list of current stations to the output string builder.
   /// </summary>
   /// <param name="builder">String builder to append to</param>
   /// <returns>Success</returns>
   public bool
   SaveEntries(StringBuilder builder)
   {
      builder.AppendLine(XmlHelper.WrapInt("StationCount", Count));
      for(int n = 0; n < Count; n++) {
         string tag = "Station" + (1 + n);
         builder.AppendLine("<" + tag + ">");
         this[n].WriteTo(builder);
         builder.AppendLine("</" + tag + ">");
      }
      return true;
   }
}

/// <summary>
/// An off-screen 32-bit ARGB bitmap which can be drawn to a Graphics object or alpha-blended
/// onto a device context.
/// </summary>
public sealed class OffscreenBitmap : ImageBase
{
   private int width;
   private int height;
   private Bitmap bitmap;
   private IntPtr memoryDc = IntPtr.Zero;
   private IntPtr previousBitmap = IntPtr.Zero;
   private IntPtr bitmapHandle = IntPtr.Zero;

   public
   OffscreenBitmap()
   {
   }

   public
   OffscreenBitmap(int nWidth, int nHeight)
   {
      Create(nWidth, nHeight);
   }

   public int
   Width
   {
      get
      {
         return bitmap.Width;
      }
   }

   public int
   Height
   {
      get
      {
         return bitmap.Height;
      }
   }

   public bool
   IsValid
   {
      get
      {
         return null != bitmap;
      }
   }

   public bool
   Create(int nWidth, int nHeight)
   {
      try {
         if(nWidth > 0 && nHeight > 0) {
            width = nWidth;
            height = nHeight;
            bitmap = new Bitmap(nWidth, nHeight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
         }
      }
      catch {
      }
      return IsValid;
   }

   public void
   Dispose()
   {
      if(IsValid) {
         if(memoryDc != IntPtr.Zero) {
            bitmapHandle = NativeGdi.SelectObject(memoryDc, previousBitmap);
            NativeGdi.DeleteObject(bitmapHandle);
            NativeGdi.DeleteDC(memoryDc);
            memoryDc = IntPtr.Zero;
         }
         GC.SuppressFinalize(bitmap);
         bitmap.Dispose();
         bitmap = null;
      }
   }

   public Graphics
   GetGraphics()
   {
      return Graphics.FromImage(bitmap);
   }

   public void
   Release()
   {
   }

   public void
   DrawTo(Graphics device, int nXDest, int nYDest)
   {
      device.DrawImage(bitmap, nXDest, nYDest);
   }

   public void
   DrawMasked(IntPtr device, int nXDest, int nYDest)
   {
      if(IntPtr.Zero == memoryDc) {
         memoryDc = NativeGdi.CreateCompatibleDC(device);
         previousBitmap = NativeGdi.SelectObject(memoryDc, bitmap.GetHbitmap(Color.FromArgb(0)));
      }
      NativeGdi.AlphaBlend(device, nXDest, nYDest, width, height, memoryDc, 0, 0, width, height, new NativeGdi.NativeBlendFunction(0, 0, 255, 1));
   }
}
