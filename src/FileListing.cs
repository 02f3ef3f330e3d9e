using System.Collections.Generic;
using System.IO;

public static class FileListing
{
	// The files of a folder that match a pattern (a bare extension such as ".xml" stands for "*.xml"), optionally
	// with those of its subfolders; none when the folder is missing.
	public static List<string> GetFiles(string dir, string pattern, bool recursive)
	{
		List<string> files = new List<string>();
		if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
		{
			files.AddRange(Directory.GetFiles(dir, pattern.StartsWith(".") ? "*" + pattern : pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
		}
		return files;
	}

	// The files of a folder with the given extension (a preset type key such as ".theme").
	public static List<string> GetFilesWithExtension(string dir, string extension, bool recursive)
	{
		return GetFiles(dir, "*" + extension, recursive);
	}

	public static List<string> GetFilesWithExtensions(string dir, IEnumerable<string> extensions, bool recursive)
	{
		List<string> files = new List<string>();
		foreach (string extension in extensions)
		{
			files.AddRange(GetFilesWithExtension(dir, extension, recursive));
		}
		return files;
	}
}
