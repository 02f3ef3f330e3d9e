using System.Drawing;
using System.IO;

/// <summary>
/// One tile of a desktop tab: a file or folder to open, with the caption, icon and colours the edit dialog sets.
/// </summary>
public sealed class FileItem
{
	public string mPath = string.Empty;
	public string mCaption = string.Empty;
	public bool mIsBold;
	public string mIcon = string.Empty;
	// Transparent (Empty) when not set: the caption takes the theme's text colour.
	public Color mCaptionColor = Color.Empty;
	public Color mIconColor = Color.Transparent;
	// The key that opens the item (a Keys name), empty for none.
	public string mKey = string.Empty;

	// The caption the tile shows.
	public string Caption { get { return mCaption; } }

	// Takes the file or folder; with check set only one that exists. The caption is its name.
	public bool SetPath(string path, bool check)
	{
		if (string.IsNullOrEmpty(path) || (check && !File.Exists(path) && !Directory.Exists(path)))
		{
			return false;
		}
		mPath = path;
		mCaption = Path.GetFileNameWithoutExtension(path.TrimEnd('\\', '/'));
		return true;
	}

	// Opens the item; false when it cannot be opened.
	public bool Open()
	{
		try
		{
			NativeShell.Open(mPath);
			return true;
		}
		catch
		{
		}
		return false;
	}

	// The file the tile's icon is taken from.
	public string GetIconFile()
	{
		return string.IsNullOrEmpty(mIcon) ? mPath : mIcon;
	}
}
