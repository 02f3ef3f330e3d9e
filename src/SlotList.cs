using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// A collection of images
/// </summary>
public sealed class SlotList : List<Slot>
{
	#region Public methods

	/// <summary>
	/// Gets the number of positions in the sequence.
	/// </summary>
	/// <returns>The number of positions.</returns>
	public int NextIndex()
	{
		int riPositions = 0;

		foreach (Slot riImage in this)
		{
			riPositions = Math.Max(riPositions, riImage.Value);
		}

		return riPositions + 1;
	}

	/// <summary>
	/// Gets the indexes of the images accociated with the specified position.
	/// </summary>
	/// <param name="positionIndex">The position.</param>
	/// <returns>The indexes of the images.</returns>
	public List<int> FindIndicesByValue(int positionIndex)
	{
		List<int> riImages = new List<int>();

		for (int ii = 0; ii < Count; ii++)
		{
			if (this[ii].Value == positionIndex)
			{
				riImages.Add(ii);
			}
		}

		return riImages;
	}

	/// <summary>
	/// Returns true if the sequence has an image for the specified position.
	/// </summary>
	/// <param name="positionIndex">The position.</param>
	/// <returns>True if an image exists for the position.</returns>
	public bool ContainsValue(int positionIndex)
	{
		List<int> images = FindIndicesByValue(positionIndex);
		return images.Count > 0;
	}

	/// <summary>
	/// Removes the images with the indexes specifed from the sequence.
	/// </summary>
	/// <param name="imageIndexes">The image indexes.</param>
	public void RemoveIndices(List<int> imageIndexes)
	{
		// sort list - avoid invalid indexes as images are removed.
		imageIndexes.Sort();

		// remove in reverse order
		for (int ii = imageIndexes.Count - 1; ii >= 0; ii--)
		{
			if (imageIndexes[ii] >= 0 && imageIndexes[ii] < Count)
			{
				RemoveAt(imageIndexes[ii]);
			}
		}
	}

	/// <summary>
	/// Formats as a string for display purposes.
	/// </summary>
	/// <param name="text">The text.</param>
	public void AppendTo(StringBuilder text)
	{
		text.Append("Sequence [");

		foreach (Slot riImage in this)
		{
			text.Append(" ");
			riImage.AppendTo(text);
			text.Append(",");
		}

		text.Append(" ]\r\n");
	}

	/// <summary>
	/// Writes the object to the file system.
	/// </summary>
	/// <param name="filePath">The file path.</param>
	public void SaveToFile(string filePath)
	{
		StringBuilder text = new StringBuilder();
		AppendTo(text);
		File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
	}

	/// <summary>
	/// Returns a byte array with a value for each of the images in the sequence.
	/// </summary>
	/// <returns>The values of the images.</returns>
	public byte[] ToByteArray()
	{
		byte[] output = new byte[Count];

		for (int ii = 0; ii < Count; ii++)
		{
			output[ii] = this[ii].Value;
		}

		return output;
	}
	#endregion

	#region Overriden methods

	/// <summary>
	/// Returns a String representation of this object.
	/// </summary>
	/// <returns>An encoded string.</returns>
	public override string ToString()
	{
		if (Count < 1)
		{
			return String.Empty;
		}

		byte[] serialized = ToByteArray();
		return TextCodec.Encode(serialized);
	}
	#endregion

	#region Read Methods

	/// <summary>
	/// Reads the object from an XML node tree.
	/// </summary>
	/// <param name="node">The node.</param>
	public void LoadFromXml(XmlNode node)
	{
		Clear();

		if (node == null)
		{
			return;
		}

		foreach (XmlNode riNode in node.ChildNodes)
		{
			if (riNode.Name != "Image")
			{
				continue;
			}

			Slot riImage = new Slot();
			riImage.LoadFromXml(riNode);
			Add(riImage);
		}
	}

	/// <summary>
	/// Reads the image list from a XML file.
	/// </summary>
	/// <param name="filePath">The path to the file.</param>
	public void LoadFromXmlFile(string filePath)
	{
		try
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(filePath);
			LoadFromXml(document.DocumentElement);
		}
		catch
		{
			Clear();
		}
	}
	#endregion

	#region Serialization Methods

	/// <summary>
	/// Populates the object from a byte array.
	/// </summary>
	/// <param name="serialized">A byte array.</param>
	public bool LoadFromBytes(byte[] serialized)
	{
		try
		{
			Clear();

			if (serialized == null || serialized.Length < 1)
			{
				return true;
			}

			for (int ii = 0; ii < serialized.Length; ii++)
			{
				Slot riImage = new Slot();
				riImage.Value = serialized[ii];
				Add(riImage);
			}

			return true;
		}
		catch
		{
			// ignore errors.
		}

		Clear();
		return false;
	}

	/// <summary>
	/// Populates the object from an encoded string.
	/// </summary>
	/// <param name="serialized">An encoded string.</param>
	public bool LoadFromText(string serialized)
	{
		try
		{
			Clear();
			byte[] bytes = TextCodec.Decode(serialized);
			return LoadFromBytes(bytes);
		}
		catch
		{
			// ignore errors
		}

		Clear();
		return false;
	}
	#endregion
}
