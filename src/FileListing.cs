using System.Collections.Generic;
using System.IO;

public static class FileListing
{
	// The files of a folder that match a pattern, optionally with those of its subfolders; none when the folder is missing.
	// A pattern with no wildcard is an extension (the preset pages pass TypeKey(), e.g. ".layout").
	public static List<string> GetFiles(string dir, string pattern, bool recursive)
	{
		List<string> files = new List<string>();
		if (pattern.IndexOfAny(new char[] { '*', '?' }) < 0)
		{
			pattern = "*" + pattern;
		}
		if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
		{
			files.AddRange(Directory.GetFiles(dir, pattern, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
		}
		return files;
	}

	public static List<string> ListFiles(string dir, string pattern, bool recursive)
	{
		return GetFiles(dir, pattern, recursive);
	}
}
