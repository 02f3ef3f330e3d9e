using System;
using System.Drawing;

// A host's setting change: the sender, the setting's name and its value.
public delegate void StateChangedHandler(object sender, string name, object data);

/// <summary>
/// The desktop hosts' picture loader (the texture of a tile style); the timer's session has the same loader as
/// ClientSession.Assets.
/// </summary>
public sealed class Clipboard
{
	// Loads a picture, shrunk to fit maxSize (or scaled to it when stretch is set).
	public Image ddj(string path, int maxSize, bool stretch)
	{
		using (Image image = Image.FromFile(path))
		{
			double scale = Math.Min((double)maxSize / image.Width, (double)maxSize / image.Height);
			if (!stretch)
			{
				scale = Math.Min(1.0, scale);
			}
			return new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale)));
		}
	}
}
