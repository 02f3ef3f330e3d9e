using System.Text;

// A width and a height.
public class Extent : SerializableSection
{
	public int gcf;
	public int gcg;

	// The names other callers use for gcf and gcg.

	public Extent(int width, int height)
	{
		gcf = width;
		gcg = height;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		gcf = ValueConverter.ParseInt(reader.GetValue(prefix + "Width", string.Empty), gcf);
		gcg = ValueConverter.ParseInt(reader.GetValue(prefix + "Height", string.Empty), gcg);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapInt("Width", gcf));
		builder.AppendLine(XmlHelper.WrapInt("Height", gcg));
		return true;
	}
}
