/*
 * A details-mode list with checkboxes that shows one row per file from a FileCollection, each with
 * a 16×16 thumbnail from the workspace's image service. Callers can check, uncheck or invert rows
 * and read back which ones are checked. LoadFiles must run first: it stores the workspace that
 * LoadThumbnail needs and rebuilds the columns, rows and image list together.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class CheckedFileListView : ListView
{
  /// <summary>
  /// Set by LoadFiles. While it is null, LoadThumbnail returns null and every row uses the fallback
  /// icon.
  /// </summary>
  private Workspace2 workspace;
  private ImageList images = new ImageList();

  public CheckedFileListView()
  {
    images.ColorDepth = ColorDepth.Depth32Bit;
    images.ImageSize = new Size(16, 16);
    images.TransparentColor = Color.Transparent;

    this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
    this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
    this.SetStyle(ControlStyles.ResizeRedraw, true);
    this.View = View.Details;
    this.FullRowSelect = true;
    this.HideSelection = false;
    this.HeaderStyle = ColumnHeaderStyle.Nonclickable;
    this.MultiSelect = true;
    this.CheckBoxes = true;
    this.LabelEdit = false;
  }

  public void LoadFiles(Workspace2 owner, FileCollection files)
  {
    workspace = owner;
    this.BeginUpdate();
    this.Columns.Clear();
    this.Columns.Add(StringTable.Get(-300767295), 80);
    this.Columns.Add(StringTable.Get(-300767270), 200);
    this.Items.Clear();
    images.Images.Clear();
    // Image 0 is the fallback icon and each thumbnail is appended after it, so a row's ImageIndex
    // is either 0 or the position of its own image.
    images.Images.Add(AppResources.GetBitmap20());

    for (var i = 0; i < files.GetCount(); i++)
    {
      var item = new ListViewItem();
      // The Tag keeps the FileDescriptor, and rows are added in collection order and start
      // checked.
      item.Tag = files.GetItem(i);
      item.Checked = true;
      item.Text = files.GetItem(i).Name;
      item.SubItems.Add(files.GetItem(i).Description);
      var thumbnail = LoadThumbnail(files.GetItem(i));

      if (thumbnail != null)
      {
        // Anything not exactly the list's image size is resized: a 16×16 image is kept as is,
        // while 32×32 or 16×20 goes through ImageTools.Resize to 16×16.
        if (thumbnail.Width != thumbnail.Height || (thumbnail.Width != images.ImageSize.Width ||
          thumbnail.Height != images.ImageSize.Height))
        {
          thumbnail = ImageTools.Resize(thumbnail, images.ImageSize.Width, images.ImageSize.Height,
            2, Color.Transparent);
        }
      }

      if (thumbnail != null)
      {
        images.Images.Add(thumbnail);
        item.ImageIndex = images.Images.Count - 1;
      }
      else
        item.ImageIndex = 0;

      this.Items.Add(item);
    }

    this.SmallImageList = images;
    this.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    this.EndUpdate();
  }

  public void CheckAll()
  {
    this.BeginUpdate();
    for (var i = 0; i < this.Items.Count; i++)
      this.Items[i].Checked = true;
    this.EndUpdate();
  }

  public void UncheckAll()
  {
    this.BeginUpdate();
    for (var i = 0; i < this.Items.Count; i++)
      this.Items[i].Checked = false;
    this.EndUpdate();
  }

  public void InvertChecks()
  {
    this.BeginUpdate();
    for (var i = 0; i < this.Items.Count; i++)
      this.Items[i].Checked = !this.Items[i].Checked;
    this.EndUpdate();
  }

  /// <summary>
  /// Returns row positions in display order. Because LoadFiles adds rows in collection order, these
  /// match indices into the FileCollection it was given.
  /// </summary>
  public List<int> GetCheckedIndices()
  {
    var indices = new List<int>();
    for (var i = 0; i < this.Items.Count; i++)
    {
      if (this.Items[i].Checked) indices.Add(i);
    }

    return indices;
  }

  private Image LoadThumbnail(FileDescriptor file)
  {
    try
    {
      // The path is the compiler's output folder, a directory separator and the file name. Any
      // exception is swallowed and treated as no thumbnail.
      if (workspace != null && !string.IsNullOrEmpty(file.Name))
      {
        var path = string.Concat(workspace.Compiler.GetOutputFolder(), Path.DirectorySeparatorChar,
          file.Name);

        var thumbnail = workspace.Images.GetThumbnail(path, true, images.ImageSize.Width,
          images.ImageSize.Height);

        if (thumbnail != null) return thumbnail;
      }
    }
    catch { }
    return null;
  }
}
