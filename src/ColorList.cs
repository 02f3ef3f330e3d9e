using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// A list of colours that sorts by name.
/// </summary>
public sealed class ColorList : List<Color>
{
	public void SortByName()
	{
		Sort((a, b) => string.Compare(a.Name, b.Name, System.StringComparison.OrdinalIgnoreCase));
	}
}

/// <summary>
/// A named colour, shown by its name in a list.
/// </summary>
public class ColorEntry
{
	public string Name;
	public Color Color;

	public ColorEntry(string name, Color color)
	{
		Name = name;
		Color = color;
	}

	public override string ToString()
	{
		return Name;
	}
}

public static class gh
{
	public sealed class ColorEntry : global::ColorEntry
	{
		public ColorEntry(string name, Color color) : base(name, color)
		{
		}
	}
}
