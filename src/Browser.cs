using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

// The play-list pane: the entries in play order, narrowed by the filter text; a double-click (or Enter) plays
// one, and files dropped on it are added.
public sealed class FileListView : UserControl
{
	private AppContext context;
	private FileListView2 list = new FileListView2();
	private UniqueItemList entries = new UniqueItemList();
	private string filter = string.Empty;
	private EventHandler historyAdded;

	public FileListView()
	{
		list.Dock = DockStyle.Fill;
		list.AllowDrop = true;
		list.ItemActivate += OnItemActivate;
		list.DragEnter += OnDragEnter;
		list.DragDrop += OnDragDrop;
		Controls.Add(list);
	}

	public void vl()
	{
	}

	public void SetHost(AppContext context)
	{
		this.context = context;
		context.Output.AddListSetHandler(OnListSet);
		context.Output.AddListClearedHandler(OnListCleared);
		context.Output.AddPositionHandler(OnPosition);
		context.Output.AddFilterHandler(OnFilter);
		string[] widths = context.Options.listColumns.Split(',');
		for (int i = 0; i < widths.Length && i < list.Columns.Count; i++)
		{
			list.Columns[i].Width = ValueConverter.ParseInt(widths[i], list.Columns[i].Width);
		}
	}

	// The handler gets the filter text with which an entry was played.
	public void AddHistoryAddedHandler(EventHandler handler)
	{
		historyAdded += handler;
	}

	// Keeps the column widths in the options.
	public void SaveColumnWidths()
	{
		List<string> widths = new List<string>();
		foreach (ColumnHeader column in list.Columns)
		{
			widths.Add(column.Width.ToString());
		}
		context.Options.listColumns = string.Join(",", widths.ToArray());
	}

	private void OnListSet(object sender, EventArgs e)
	{
		ImportRequest request = (ImportRequest)sender;
		if (request.clear)
		{
			entries.Clear();
		}
		entries.AddRange(request.items);
		Fill();
	}

	private void OnListCleared(object sender, EventArgs e)
	{
		entries.Clear();
		Fill();
	}

	private void OnFilter(object sender, EventArgs e)
	{
		filter = (sender as string) ?? string.Empty;
		Fill();
	}

	private void OnPosition(object sender, EventArgs e)
	{
		int index = (int)sender;
		list.SelectedIndices.Clear();
		for (int i = 0; i < list.GetEntryCount() && index >= 0 && index < entries.Count; i++)
		{
			if (list.GetEntry(i) == entries[index])
			{
				list.SelectedIndices.Add(i);
				list.EnsureVisible(i);
			}
		}
	}

	private void Fill()
	{
		list.BeginUpdate();
		list.ClearEntries();
		foreach (FileEntry entry in entries)
		{
			if (filter.Length == 0 || entry.FileName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0)
			{
				list.AddEntry(entry);
			}
		}
		list.SetSortKeys(entries);
		list.UpdateVirtualSize();
		list.EndUpdate();
		list.Invalidate();
	}

	private void OnItemActivate(object sender, EventArgs e)
	{
		FileEntry entry = list.GetSelectedEntry();
		if (entry == null)
		{
			return;
		}
		if (filter.Length > 0 && historyAdded != null)
		{
			historyAdded(filter, EventArgs.Empty);
		}
		context.Output.SelectIndex(entries.IndexOf(entry));
	}

	private void OnDragEnter(object sender, DragEventArgs e)
	{
		e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
	}

	private void OnDragDrop(object sender, DragEventArgs e)
	{
		string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
		if (paths != null)
		{
			context.Output.OpenPaths(paths, false, false);
		}
	}
}

// The folder pane: the folder tree, opened as it is expanded; choosing a folder shows its pictures.
public sealed class DirectoryTreeView : UserControl
{
	private AppContext context;
	private TreeView tree = new TreeView();

	public DirectoryTreeView()
	{
		tree.Dock = DockStyle.Fill;
		tree.HideSelection = false;
		tree.BeforeExpand += delegate(object sender, TreeViewCancelEventArgs e) { Expand(e.Node); };
		tree.AfterSelect += delegate(object sender, TreeViewEventArgs e) { context.Output.BrowseFolder((string)e.Node.Tag); };
		Controls.Add(tree);
	}

	public void vl()
	{
	}

	// Lists the drives and opens the folder chosen last time.
	public void SetHost(AppContext context)
	{
		this.context = context;
		tree.Nodes.Clear();
		foreach (string drive in Environment.GetLogicalDrives())
		{
			tree.Nodes.Add(CreateNode(drive, drive));
		}
		SelectPath(context.Options.browseFolder);
	}

	// Keeps the chosen folder in the options.
	public void SaveSelectedFolder()
	{
		if (tree.SelectedNode != null)
		{
			context.Options.browseFolder = (string)tree.SelectedNode.Tag;
		}
	}

	private static TreeNode CreateNode(string text, string path)
	{
		TreeNode node = new TreeNode(text);
		node.Tag = path;
		node.Nodes.Add(new TreeNode());
		return node;
	}

	// Fills in the sub-folders in place of the empty child a node starts with.
	private void Expand(TreeNode node)
	{
		if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
		{
			return;
		}
		node.Nodes.Clear();
		try
		{
			List<string> folders = new List<string>(Directory.GetDirectories((string)node.Tag));
			folders.Sort(StringComparer.OrdinalIgnoreCase);
			if (!context.Browser.sortAscending)
			{
				folders.Reverse();
			}
			foreach (string folder in folders)
			{
				if (context.Browser.showHiddenFiles || (File.GetAttributes(folder) & FileAttributes.Hidden) == 0)
				{
					node.Nodes.Add(CreateNode(Path.GetFileName(folder), folder));
				}
			}
		}
		catch
		{
		}
	}

	private void SelectPath(string path)
	{
		if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
		{
			return;
		}
		string separator = Path.DirectorySeparatorChar.ToString();
		path = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + separator;
		TreeNodeCollection nodes = tree.Nodes;
		TreeNode found = null;
		for (bool deeper = true; deeper; )
		{
			deeper = false;
			foreach (TreeNode node in nodes)
			{
				string nodePath = ((string)node.Tag).TrimEnd(Path.DirectorySeparatorChar) + separator;
				if (path.StartsWith(nodePath, StringComparison.OrdinalIgnoreCase))
				{
					found = node;
					deeper = nodePath.Length < path.Length;
					Expand(node);
					nodes = node.Nodes;
					break;
				}
			}
		}
		if (found != null)
		{
			tree.SelectedNode = found;
		}
	}
}

// The pictures of the folder chosen in the tree; a double-click adds the chosen ones to the list and plays them.
public sealed class ThumbnailView : UserControl
{
	private AppContext context;
	private ListView view = new ListView();
	private ImageList images = new ImageList();
	private string folder;

	public ThumbnailView()
	{
		images.ColorDepth = ColorDepth.Depth32Bit;
		view.Dock = DockStyle.Fill;
		view.LargeImageList = images;
		view.View = View.LargeIcon;
		view.ItemActivate += OnItemActivate;
		Controls.Add(view);
	}

	public void vl()
	{
	}

	public void SetHost(AppContext context)
	{
		this.context = context;
		context.Output.AddFolderHandler(delegate(object sender, EventArgs e) { ShowFolder(sender as string); });
	}

	public void RefreshFolder()
	{
		ShowFolder(folder);
	}

	private void ShowFolder(string path)
	{
		folder = path;
		view.BeginUpdate();
		view.Items.Clear();
		images.Images.Clear();
		int size = context.Browser.compactView ? 48 : 96;
		images.ImageSize = new Size(size, size);
		DropData items = path == null ? null : StorageItems.StoragePath_To_Items(path);
		if (items != null && !context.Browser.sortAscending)
		{
			items.Reverse();
		}
		foreach (FileEntry entry in items ?? new DropData())
		{
			if (context.Browser.showHiddenFiles || entry.Metadata == null || entry.Metadata.HiddenString.Length == 0)
			{
				ListViewItem item = new ListViewItem(entry.FileName, context.Browser.useThumbnails ? AddThumbnail(entry.FullPath, size) : -1);
				item.Tag = entry;
				view.Items.Add(item);
			}
		}
		view.EndUpdate();
	}

	private int AddThumbnail(string path, int size)
	{
		try
		{
			using (Image image = Image.FromFile(path))
			{
				Bitmap thumbnail = new Bitmap(size, size);
				using (Graphics graphics = Graphics.FromImage(thumbnail))
				{
					DrawingHelpers.DrawImageFitted(graphics, image, 0f, 0f, size, size);
				}
				images.Images.Add(thumbnail);
				return images.Images.Count - 1;
			}
		}
		catch
		{
			return -1;
		}
	}

	private void OnItemActivate(object sender, EventArgs e)
	{
		DropData items = new DropData();
		foreach (ListViewItem item in view.SelectedItems)
		{
			items.Add((FileEntry)item.Tag);
		}
		if (items.Count > 0)
		{
			context.Output.AddItems(items, false, true);
		}
	}
}
