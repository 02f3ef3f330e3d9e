using System.Text;

// The four widths around a box (left, top, right, bottom).
public class Insets : SerializableSection
{
	public int gbw;
	public int gbx;
	public int gby;
	public int gbz;

	public Insets(int all)
	{
		gbw = gbx = gby = gbz = all;
	}

	// Sets all four widths.

	public int gcb()
	{
		return gbw + gby;
	}

	public int gcc()
	{
		return gbx + gbz;
	}

	// The names other callers use: x (left) ≡ Uniform, y (top), gcb ≡ gcb, gcc ≡ gcc, SetUniform sets all four.
	public int x { get { return gbw; } set { gbw = value; } }

	public int y { get { return gbx; } set { gbx = value; } }

	public int Uniform { get { return gbw; } }

	public void SetUniform(int all)
	{
		gbw = gbx = gby = gbz = all;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		gbw = ValueConverter.ParseInt(reader.bwj(prefix + "Left", string.Empty), gbw);
		gbx = ValueConverter.ParseInt(reader.bwj(prefix + "Top", string.Empty), gbx);
		gby = ValueConverter.ParseInt(reader.bwj(prefix + "Right", string.Empty), gby);
		gbz = ValueConverter.ParseInt(reader.bwj(prefix + "Bottom", string.Empty), gbz);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapInt("Left", gbw));
		builder.AppendLine(XmlHelper.WrapInt("Top", gbx));
		builder.AppendLine(XmlHelper.WrapInt("Right", gby));
		builder.AppendLine(XmlHelper.WrapInt("Bottom", gbz));
		return true;
	}
}
