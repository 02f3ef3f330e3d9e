using System.Text;

// A width and a height.
public class Extent : SerializableSection
{
	public int Width;
	public int gcg;

	// The names other callers use for Width and gcg.

	public Extent(int width, int height)
	{
		Width = width;
		gcg = height;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		Width = ValueConverter.ParseInt(reader.GetValue(prefix + "Width", string.Empty), Width);
		gcg = ValueConverter.ParseInt(reader.GetValue(prefix + "Height", string.Empty), gcg);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapInt("Width", Width));
		builder.AppendLine(XmlHelper.WrapInt("Height", gcg));
		return true;
	}
}
