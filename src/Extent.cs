using System.Text;

// A width and a height.
public class Extent : SerializableSection
{
	public int Width;
	public int Height;

	public Extent(int width, int height)
	{
		Width = width;
		Height = height;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		Width = ValueConverter.ParseInt(reader.GetValue(prefix + "Width", string.Empty), Width);
		Height = ValueConverter.ParseInt(reader.GetValue(prefix + "Height", string.Empty), Height);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapInt("Width", Width));
		builder.AppendLine(XmlHelper.WrapInt("Height", Height));
		return true;
	}
}
