using System;
using System.Collections.Generic;
using System.IO;

// What a file entry stands for: a file found on disk, or a name whose file is missing.
public enum FileFormat
{
	DiskObject,
	Missing
}

// The details of a file the list view shows in its columns.
public sealed class FileMetadata
{
	public string CreationTimeString;
	public string LastWriteTimeString;
	public string LastAccessTimeString;
	public string FileSizeString;
	public string HiddenString;
	public string OwnerString;
	public string FileExtension;
}

// One item of a play-list: a file by its full path.
public sealed class FileEntry
{
	public string FileName;
	public string FullPath;
	public FileFormat Format = FileFormat.Missing;
	public FileMetadata Metadata;

	public FileEntry(string path)
	{
		FullPath = path;
		FileName = Path.GetFileName(path);
		try
		{
			FileInfo info = new FileInfo(path);
			if (info.Exists)
			{
				Format = FileFormat.DiskObject;
				Metadata = new FileMetadata();
				Metadata.CreationTimeString = info.CreationTime.ToString("g");
				Metadata.LastWriteTimeString = info.LastWriteTime.ToString("g");
				Metadata.LastAccessTimeString = info.LastAccessTime.ToString("g");
				Metadata.FileSizeString = FormatDetector.FormatSize(info.Length, false, true);
				Metadata.HiddenString = (info.Attributes & FileAttributes.Hidden) != 0 ? "H" : string.Empty;
				Metadata.OwnerString = Environment.UserName;
				Metadata.FileExtension = info.Extension;
			}
		}
		catch
		{
		}
	}
}

// A list of file entries, as dropped, opened or played.
public class DropData : List<FileEntry>
{
}

// The entries in play-list order, to find where an entry stands.
public sealed class UniqueItemList : List<FileEntry>
{
}

// Turns paths into play-list items and writes play-list files ("#" lines are comments, one path a line).
public static class StorageItems
{
	public const string ListExtension = ".m3u";

	private static readonly string[] pictureExtensions = { ".bmp", ".gif", ".jpg", ".jpeg", ".png", ".tif", ".tiff", ".ico" };

	public static bool IsListFile(string path)
	{
		return string.Compare(Path.GetExtension(path), ListExtension, true) == 0;
	}

	// A folder gives its pictures by name, a play-list file its entries, any other file itself; a missing path gives null.
	public static DropData StoragePath_To_Items(string path)
	{
		DropData items = new DropData();
		if (Directory.Exists(path))
		{
			List<string> files = new List<string>(Directory.GetFiles(path));
			files.Sort(StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
			{
				if (Array.IndexOf(pictureExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
				{
					items.Add(new FileEntry(Path.GetFullPath(file)));
				}
			}
			return items;
		}
		if (!File.Exists(path))
		{
			return null;
		}
		if (!IsListFile(path))
		{
			items.Add(new FileEntry(Path.GetFullPath(path)));
			return items;
		}
		string folder = Path.GetDirectoryName(Path.GetFullPath(path));
		foreach (string line in File.ReadAllLines(path))
		{
			string entry = line.Trim();
			if (entry.Length > 0 && !entry.StartsWith("#"))
			{
				items.Add(new FileEntry(Path.GetFullPath(Path.Combine(folder, entry))));
			}
		}
		return items;
	}

	// Writes the entries' paths to a play-list file; an existing file is kept unless overwrite is set, and append adds to it.
	public static bool StorageFolder_To_Files(DropData items, string path, bool overwrite, bool append)
	{
		if (File.Exists(path) && !overwrite && !append)
		{
			return false;
		}
		List<string> lines = new List<string>();
		foreach (FileEntry item in items)
		{
			lines.Add(item.FullPath);
		}
		if (append)
		{
			File.AppendAllLines(path, lines);
		}
		else
		{
			File.WriteAllLines(path, lines);
		}
		return true;
	}
}
