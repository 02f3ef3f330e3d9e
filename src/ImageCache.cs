/*
 * Caches loaded CachedImage objects in a dictionary keyed by the lower-cased name they were loaded
 * from, so repeated requests reuse one load. GetImage loads on a miss, or whenever reuse is false,
 * using the current load options. It stores the result under the key and returns an image sized to
 * the request. AddImage and RemoveImage manage entries directly. Each public method catches all
 * exceptions, returning null or doing nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

public sealed class ImageCache
{
	private Dictionary<string, CachedImage> images = new Dictionary<string, CachedImage>();

	private CachedImage.EditorFlags loadOptions = new CachedImage.EditorFlags();

	public CachedImage.EditorFlags GetLoadOptions()
	{
		return this.loadOptions;
	}

	public void SetLoadOptions(CachedImage.EditorFlags value)
	{
		this.loadOptions = value;
	}

	public Image GetImage(string driveLetter, bool reuse, double w, double h)
	{
		try
		{
			string key = driveLetter.ToLower();
			if (reuse && this.images.ContainsKey(key))
			{
				CachedImage cached = this.images[key];
				return cached.GetImage(w, h);
			}
			CachedImage created = new CachedImage();
			created.Load(driveLetter, this.loadOptions);
			this.images[key] = created;
			return created.GetImage(w, h);
		}
		catch
		{
		}
		return null;
	}

	public Image GetThumbnail(string path, bool reuse, int w, int h)
	{
		return this.GetImage(path, reuse, w, h);
	}

	public void AddImage(string driveLetter, CachedImage driveIcon, bool replace)
	{
		try
		{
			if (string.IsNullOrEmpty(driveLetter))
			{
				return;
			}
			string key = driveLetter.ToLower();
			if (this.images.ContainsKey(key))
			{
				if (replace)
				{
					// With replace set, the old entry's images are freed before the new one takes
					// the key.
					this.RemoveImage(key, true);
				}
				else
				{
					return;
				}
			}
			this.images.Add(key, driveIcon);
		}
		catch
		{
		}
	}

	public void RemoveImage(string driveLetter, bool dispose)
	{
		try
		{
			if (string.IsNullOrEmpty(driveLetter))
			{
				return;
			}
			string key = driveLetter.ToLower();
			if (!this.images.ContainsKey(key))
			{
				return;
			}
			CachedImage cached = this.images[key];
			if (dispose)
			{
				cached.FreeImages(false);
			}
			this.images.Remove(key);
		}
		catch
		{
		}
	}
}
