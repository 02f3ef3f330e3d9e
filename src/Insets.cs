using System.Text;

// The four widths around a box (left, top, right, bottom).
public class Insets : SerializableSection
{
	public int Left;
	public int Top;
	public int Right;
	public int Bottom;

	public Insets(int all)
	{
		Left = Top = Right = Bottom = all;
	}

	public int Horizontal()
	{
		return Left + Right;
	}

	public int Vertical()
	{
		return Top + Bottom;
	}

	// The names other callers use: x (left) ≡ Uniform, y (top), SetUniform sets all four.
	public int x { get { return Left; } set { Left = value; } }

	public int y { get { return Top; } set { Top = value; } }

	public int Uniform { get { return Left; } }

	public void SetUniform(int all)
	{
		Left = Top = Right = Bottom = all;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		Left = ValueConverter.ParseInt(reader.GetValue(prefix + "Left", string.Empty), Left);
		Top = ValueConverter.ParseInt(reader.GetValue(prefix + "Top", string.Empty), Top);
		Right = ValueConverter.ParseInt(reader.GetValue(prefix + "Right", string.Empty), Right);
		Bottom = ValueConverter.ParseInt(reader.GetValue(prefix + "Bottom", string.Empty), Bottom);
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapInt("Left", Left));
		builder.AppendLine(XmlHelper.WrapInt("Top", Top));
		builder.AppendLine(XmlHelper.WrapInt("Right", Right));
		builder.AppendLine(XmlHelper.WrapInt("Bottom", Bottom));
		return true;
	}
}
