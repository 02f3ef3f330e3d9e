using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// The picture of one file, loaded once and handed out at the sizes asked for: the file itself when it is a picture,
/// else the icon the system associates with it.
/// </summary>
public sealed class CachedImage
{
	/// <summary>
	/// How a file's picture is loaded. Used: [0] load picture files as themselves, [1] stretch them instead of keeping
	/// the aspect ratio, [2] fall back to the file's associated icon.
	/// </summary>
	public sealed class EditorFlags
	{
		public bool[] Flags;

		public EditorFlags() : this(true, false, true, false, false, false)
		{
		}

		public EditorFlags(bool loadPictures, bool stretch, bool useAssociatedIcon, bool d, bool e, bool f)
		{
			Flags = new bool[] { loadPictures, stretch, useAssociatedIcon, d, e, f };
		}
	}

	private Image source;
	private EditorFlags flags = new EditorFlags();
	private Dictionary<Size, Image> sized = new Dictionary<Size, Image>();

	public void Load(string path, EditorFlags options)
	{
		flags = options ?? flags;
		try
		{
			if (flags.Flags[0] && File.Exists(path))
			{
				using (Image loaded = Image.FromFile(path))
				{
					source = new Bitmap(loaded);
				}
			}
		}
		catch
		{
		}
		try
		{
			if (source == null && flags.Flags[2] && File.Exists(path))
			{
				source = Icon.ExtractAssociatedIcon(path).ToBitmap();
			}
		}
		catch
		{
		}
	}

	public Image GetImage(double w, double h)
	{
		if (source == null || w < 1 || h < 1)
		{
			return null;
		}
		Size size = new Size((int)w, (int)h);
		Image image;
		if (!sized.TryGetValue(size, out image))
		{
			image = ImageTools.Resize(source, size.Width, size.Height, flags.Flags[1] ? 0 : 2, Color.Transparent);
			sized.Add(size, image);
		}
		return image;
	}

	// Frees the pictures.
	public void FreeImages(bool keepSource)
	{
		foreach (Image image in sized.Values)
		{
			image.Dispose();
		}
		sized.Clear();
		if (!keepSource && source != null)
		{
			source.Dispose();
			source = null;
		}
	}
}
