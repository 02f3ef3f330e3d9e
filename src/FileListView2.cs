using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

public sealed class FileListView2 : ListView
{
  private ListViewItem fWaitItem;
  private UniqueItemList fStartupItemFileInfoCache = new UniqueItemList();
  private DropData fCachedDetailLoadItems = new DropData();
  private ImageList fImageList = new ImageList();

  public FileListView2()
  {
    this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    this.SetStyle(ControlStyles.ResizeRedraw, true);
    this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

    this.SmallImageList = fImageList;

    InitializeColumns();
    InitializeWaitItem();

    this.View = System.Windows.Forms.View.Details;
    this.HideSelection = false;
    this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
    this.FullRowSelect = true;
    this.MultiSelect = true;
    this.ShowGroups = false;

    this.VirtualMode = true;
  }

  public FileEntry GetSelectedEntry()
  {
    try
    {
      ListViewItem vi = this.FocusedItem;
      if (vi != null && vi.Tag != null)
      {
        return (FileEntry)vi.Tag;
      }
      if (this.SelectedIndices.Count < 1)
      {
        return null;
      }
      return GetEntry(this.SelectedIndices[0]);
    }
    catch
    {
    }
    return null;
  }

  public ImageList GetImageList()
  {
    return fImageList;
  }

  protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
  {
    base.OnRetrieveVirtualItem(e);
    try
    {
      FileEntry entry = fCachedDetailLoadItems[e.ItemIndex];
      ListViewItem item = new ListViewItem(entry.FileName);
      AddSubItem(item, System.IO.Path.GetDirectoryName(entry.FullPath));
      if (entry.Metadata != null)
      {
        AddSubItem(item, entry.Metadata.CreationTimeString);
        AddSubItem(item, entry.Metadata.LastWriteTimeString);
        AddSubItem(item, entry.Metadata.LastAccessTimeString);
        AddSubItem(item, entry.Metadata.FileSizeString);
        AddSubItem(item, entry.Metadata.HiddenString);
        AddSubItem(item, entry.Metadata.OwnerString);
        AddSubItem(item, entry.Metadata.FileExtension);
      }
      else
      {
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
        AddSubItem(item, string.Empty);
      }

      if (fImageList.Images.Count > 1)
      {
        item.ImageIndex = (entry.Format == FileFormat.DiskObject ? 0 : 1);
      }
      item.Tag = entry;
      e.Item = item;
    }
    catch
    {
      e.Item = fWaitItem;
    }
    return;
  }

  public void SetSortKeys(UniqueItemList items)
  {
    fStartupItemFileInfoCache = items;
  }
  public int GetEntryCount()
  {
    return fCachedDetailLoadItems.Count;
  }

  public FileEntry GetEntry(int index)
  {
    return fCachedDetailLoadItems[index];
  }

  public void ClearEntries()
  {
    this.VirtualListSize = 0;
    fCachedDetailLoadItems.Clear();
  }
  public void AddEntry(FileEntry entry)
  {
    fCachedDetailLoadItems.Add(entry);
  }

  public void RemoveEntryAt(int index)
  {
    fCachedDetailLoadItems.RemoveAt(index);
  }

  public void RemoveEntries(DropData entries)
  {
    this.BeginUpdate();
    for (int i = 0; i < entries.Count; i++)
    {
      try
      {
        fCachedDetailLoadItems.Remove(entries[i]);
      }
      catch { }
    }

    UpdateVirtualSize();
    this.EndUpdate();
  }

  public void InvalidateRange(int fromInd, int toInd)
  {
    try
    {
      if (fCachedDetailLoadItems.Count < 1)
      {
        return;
      }

      Rectangle itemRect0 = this.GetItemRect(0);
      int dy = itemRect0.Height;
      int viewItemCount = (int)Math.Ceiling((double)this.ClientRectangle.Height / Math.Max(1, dy));
      int topInd = this.TopItem.Index;
      int botInd = topInd + viewItemCount;
      topInd = Math.Max(0, Math.Min(fCachedDetailLoadItems.Count - 1, topInd));
      botInd = Math.Max(0, Math.Min(fCachedDetailLoadItems.Count - 1, botInd));
      int topInvalidFrom = fStartupItemFileInfoCache.IndexOf(GetEntry(topInd));
      int botInvalidFrom = fStartupItemFileInfoCache.IndexOf(GetEntry(botInd));

      if (topInvalidFrom > toInd || botInvalidFrom < fromInd)
      {
        // page invalidation doesn't concern us
        return;
      }

      bool needsInvalidate = false;

      if (!needsInvalidate && fromInd <= topInvalidFrom && topInvalidFrom <= toInd)
      {
        needsInvalidate = true;
      }

      if (!needsInvalidate && fromInd <= botInvalidFrom && botInvalidFrom <= toInd)
      {
        needsInvalidate = true;
      }

      if (!needsInvalidate)
      {
        for (int index = topInd + 1; index < botInd; ++index)
        {
          int invalidFrom = fStartupItemFileInfoCache.IndexOf(GetEntry(index));
          if (fromInd <= invalidFrom && invalidFrom <= toInd)
          {
            needsInvalidate = true;
            break;
          }
        }
      }

      if (needsInvalidate)
      {
        Invalidate();
      }
    }
    catch { }
    return;
  }

  public DropData GetSelectedEntries()
  {
    DropData result = new DropData();
    int[] indices = new int[SelectedIndices.Count];
    SelectedIndices.CopyTo(indices, 0);
    for (int i = 0; i < indices.Length; ++i)
    {
      result.Add(GetEntry(indices[i]));
    }
    return result;
  }

  public void UpdateVirtualSize()
  {
    this.VirtualListSize = fCachedDetailLoadItems.Count;
  }

  private void InitializeColumns()
  {
    this.Columns.Clear();
    this.Columns.Add(StringTable.Get(-300767295), 200);
    this.Columns.Add(StringTable.Get(-300764163), 200);
    this.Columns.Add(StringTable.Get(-300751099), 60, HorizontalAlignment.Right);
    this.Columns.Add(StringTable.Get(-300751086), 60, HorizontalAlignment.Left);
    this.Columns.Add(StringTable.Get(-300751071), 60, HorizontalAlignment.Left);
    this.Columns.Add(StringTable.Get(-300751043), 40, HorizontalAlignment.Left);
    this.Columns.Add(StringTable.Get(-300764904), 24, HorizontalAlignment.Right);
    this.Columns.Add(StringTable.Get(-300767855), 60, HorizontalAlignment.Left);
    this.Columns.Add(StringTable.Get(-300751050), 60, HorizontalAlignment.Left);
  }
  private void InitializeWaitItem()
  {
    fWaitItem = new ListViewItem(string.Empty);
    for (int i = 1; i < this.Columns.Count; i++)
    {
      fWaitItem.SubItems.Add(string.Empty);
    }
  }
  private void AddSubItem(ListViewItem iItem, string iText)
  {
    if (iText == null)
    {
      iItem.SubItems.Add(string.Empty);
    }
    else
    {
      iItem.SubItems.Add(iText);
    }
  }
}
