using System.Text;
using System.Drawing;

public class DisplayOptions : SerializableSection
{
    public bool showLabels;
    private ChartConfig config = new ChartConfig();
    public Color lineColor = Color.Black;
    public string caption = string.Empty;
    public double scale = 1d;

    public DisplayOptions()
    {
        this.config.mode = 2;
        this.config.fontSize = 8d;
    }

    public ChartConfig GetSettings()
    {
        return this.config;
    }

    public bool HasLimit()
    {
        return this.config.angle != -1;
    }

    public bool IsVisible()
    {
        return this.config.style != 0;
    }

    public int GetIndex()
    {
        return this.config.index;
    }

    public void SetIndex(int value)
    {
        this.config.index = value;
    }

    public double GetWeight()
    {
        return this.config.weight;
    }

    public void SetWeight(double value)
    {
        this.config.weight = value;
    }

    public int GetStyle()
    {
        return this.config.style;
    }

    public void SetStyle(int value)
    {
        this.config.style = value;
    }

    public Color GetBackColor()
    {
        return this.config.backColor;
    }

    public void SetBackColor(Color value)
    {
        this.config.backColor = value;
    }

    public Color GetForeColor()
    {
        return this.config.foreColor;
    }

    public void SetForeColor(Color value)
    {
        this.config.foreColor = value;
    }

    public int GetAngle()
    {
        return this.config.angle;
    }

    public void SetAngle(int value)
    {
        this.config.angle = value;
    }

    public double GetOpacity()
    {
        return this.config.opacity;
    }

    public void SetOpacity(double value)
    {
        this.config.opacity = value;
    }

    public Color GetHighlightColor()
    {
        return this.config.highlightColor;
    }

    public void SetHighlightColor(Color value)
    {
        this.config.highlightColor = value;
    }

    public Font CreateFont()
    {
        return new Font(this.GetFontName(), (float)this.GetFontSize(), (FontStyle)this.GetFontStyle(), System.Drawing.GraphicsUnit.Point);
    }

    public void ApplyFont(Font font)
    {
        this.SetFontName(font.Name);
        this.SetFontStyle((int)font.Style);
        this.SetFontSize(font.SizeInPoints);
    }

    public string GetFontName()
    {
        return this.config.fontName;
    }

    public void SetFontName(string value)
    {
        this.config.fontName = value;
    }

    public double GetFontSize()
    {
        return this.config.fontSize;
    }

    public void SetFontSize(double value)
    {
        this.config.fontSize = value;
    }

    public int GetFontStyle()
    {
        return this.config.fontStyle;
    }

    public void SetFontStyle(int value)
    {
        this.config.fontStyle = value;
    }

    public int GetLineWidth()
    {
        return this.config.lineWidth;
    }

    public void SetLineWidth(int value)
    {
        this.config.lineWidth = value;
    }

    public override bool ReadFrom(ConfigReader reader, string prefix)
    {
        this.SetIndex(ValueConverter.ParseInt(reader.GetValue(prefix + StringTable.Get(-300797825), string.Empty), 1));
        this.SetWeight(ValueConverter.ParseDouble(reader.GetValue(prefix + StringTable.Get(-300797810), string.Empty), 0.1));
        this.showLabels = ValueConverter.ParseBool(reader.GetValue(prefix + StringTable.Get(-300797808), string.Empty), false);
        this.caption = reader.GetValue(prefix + StringTable.Get(-300797788), string.Empty);
        this.scale = ValueConverter.ParseDouble(reader.GetValue(prefix + StringTable.Get(-300797769), string.Empty), 1d);
        this.SetStyle(ValueConverter.ParseInt(reader.GetValue(prefix + StringTable.Get(-300797735), string.Empty), 11));
        this.SetBackColor(ValueConverter.ParseColor(reader.GetValue(prefix + StringTable.Get(-300797719), string.Empty), Color.FromArgb(128, 0, 0, 0)));
        this.SetForeColor(ValueConverter.ParseColor(reader.GetValue(prefix + StringTable.Get(-300797701), string.Empty), Color.FromArgb(225, 0, 0, 0)));
        this.SetAngle(ValueConverter.ParseInt(reader.GetValue(prefix + StringTable.Get(-300797171), string.Empty), 0));
        this.SetOpacity(ValueConverter.ParseDouble(reader.GetValue(prefix + StringTable.Get(-300797153), string.Empty), 1d));
        this.SetHighlightColor(ValueConverter.ParseColor(reader.GetValue(prefix + StringTable.Get(-300797151), string.Empty), Color.FromArgb(0, 0, 0)));
        this.SetFontName(reader.GetValue(prefix + StringTable.Get(-300797134), StringTable.Get(-300756009)));
        this.SetFontSize(ValueConverter.ParseDouble(reader.GetValue(prefix + StringTable.Get(-300797118), string.Empty), 8d));
        this.SetFontStyle(ValueConverter.ParseInt(reader.GetValue(prefix + StringTable.Get(-300797102), string.Empty), 0));
        this.SetLineWidth(ValueConverter.ParseInt(reader.GetValue(prefix + StringTable.Get(-300797083), string.Empty), 32));
        this.lineColor = ValueConverter.ParseColor(reader.GetValue(prefix + StringTable.Get(-300797068), string.Empty), Color.Black);
        return true;
    }

    public override bool WriteTo(StringBuilder builder)
    {
        builder.AppendLine(StringTable.Get(-300756064));
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), this.GetIndex()));
        builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300748965), this.GetWeight()));
        builder.AppendLine(StringTable.Get(-300756034));
        builder.AppendLine(StringTable.Get(-300802306));
        builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), this.showLabels));
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300764163), this.caption));
        builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300797049), this.scale));
        builder.AppendLine(StringTable.Get(-300801780));
        builder.AppendLine(StringTable.Get(-300802399));
        builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), this.IsVisible()));
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), this.GetStyle()));
        builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300797037), this.GetBackColor()));
        builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300797010), this.GetForeColor()));
        builder.AppendLine(StringTable.Get(-300802336));
        builder.AppendLine(StringTable.Get(-300796995));
        builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), this.HasLimit()));
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), this.GetAngle()));
        builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776260), this.GetOpacity()));
        builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300765210), this.GetHighlightColor()));
        builder.AppendLine(StringTable.Get(-300796982));
        builder.AppendLine(StringTable.Get(-300796966));
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300767295), this.GetFontName()));
        builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776260), this.GetFontSize()));
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300796951), this.GetFontStyle()));
        builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300796955), this.GetLineWidth()));
        builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300765210), this.lineColor));
        builder.AppendLine(StringTable.Get(-300796943));
        return true;
    }

    public void Draw(Graphics graphics, RectangleF bounds)
    {
        this.config.Draw(graphics, bounds, 1f, null);
    }

    // The title style page's name for the line colour.
    public Color AccentColor { get { return lineColor; } set { lineColor = value; } }
}
