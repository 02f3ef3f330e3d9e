using System.Collections.Generic;
using System.Text;

using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Imaging;

public sealed class RenderOptions : XmlConfigLoader
{
  // Ctor
  public RenderOptions()
  {
  }


  protected override bool ReadSection(ConfigReader reader)
  {
    MinimumX = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300793172), string.Empty), double.MinValue);
    MinimumY = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300793140), string.Empty), double.MinValue);
    MinimumColumn = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300793108), string.Empty), int.MinValue);
    MinimumRow = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300792576), string.Empty), int.MinValue);
    LineWidth = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300792537), string.Empty), 1);
    Tolerance = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300792505), string.Empty), 0.1);
    IsEnabled = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792474), string.Empty), false);
    ShowLabels = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792423), string.Empty), true);
    ShowTitles = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792390), string.Empty), true);
    ShowBorder = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792355), string.Empty), false);
    TitleText = reader.GetValue(StringTable.Get(-300792334), string.Empty);
    Scale = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300792810), string.Empty), 1.0);
    ShowShadow = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792755), string.Empty), true);
    FontSize = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300792733), string.Empty), 11);
    ShadowColor = ValueConverter.ParseColor(reader.GetValue(StringTable.Get(-300792700), string.Empty), Color.FromArgb(128, 0, 0, 0));
    OutlineColor = ValueConverter.ParseColor(reader.GetValue(StringTable.Get(-300792645), string.Empty), Color.FromArgb(225, 0, 0, 0));
    ShowGrid = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300792610), string.Empty), true);
    Offset = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300792586), string.Empty), 0);
    Thickness = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300792019), string.Empty), 1.0);
    GridColor = ValueConverter.ParseColor(reader.GetValue(StringTable.Get(-300792000), string.Empty), Color.FromArgb(0, 0, 0));
    Prefix = reader.GetValue(StringTable.Get(-300791962), string.Empty);
    Padding = ValueConverter.ParseInt(reader.GetValue(StringTable.Get(-300791932), string.Empty), 0);
    Suffix = reader.GetValue(StringTable.Get(-300791899), string.Empty);
    BackgroundColor = ValueConverter.ParseColor(reader.GetValue(StringTable.Get(-300791867), string.Empty), Color.White);
    IsLocked = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300791826), string.Empty), false);
    Transparency = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300792319), string.Empty), 0.9);

    IncludedNames.Clear();
    IncludedNames.AddRange(reader.Read(StringTable.Get(-300792288)));

    ExcludedNames.Clear();
    ExcludedNames.AddRange(reader.Read(StringTable.Get(-300792251)));

    return true;
  }

  protected override bool WriteText(System.Text.StringBuilder builder)
  {
    builder.AppendLine(StringTable.Get(-300769621));
    builder.AppendLine(StringTable.Get(-300769397));

    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300792200), IsEnabled));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300792182), ShowLabels));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300792162), ShowTitles));
    builder.AppendLine(StringTable.Get(-300769388));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769358), MinimumX));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769334), MinimumY));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769342), MinimumColumn));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769314), MinimumRow));
    builder.AppendLine(StringTable.Get(-300769299));

    builder.AppendLine(StringTable.Get(-300756064));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), LineWidth));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300748965), Tolerance));
    builder.AppendLine(StringTable.Get(-300756034));

    builder.AppendLine(StringTable.Get(-300769760));
    builder.AppendLine(StringTable.Get(-300792160));
    builder.AppendLine(StringTable.Get(-300802306));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), ShowBorder));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300764163), TitleText));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300797049), Scale));
    builder.AppendLine(StringTable.Get(-300801780));

    builder.AppendLine(StringTable.Get(-300802399));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), ShowShadow));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), FontSize));
    builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300797037), ShadowColor));
    builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300797010), OutlineColor));
    builder.AppendLine(StringTable.Get(-300802336));

    builder.AppendLine(StringTable.Get(-300796995));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), ShowGrid));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300751844), Offset));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776260), Thickness));
    builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300765210), GridColor));
    builder.AppendLine(StringTable.Get(-300796982));
    builder.AppendLine(StringTable.Get(-300792139));

    builder.AppendLine(StringTable.Get(-300792103));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300792106), Prefix));
    builder.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300792089), Padding));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300792073), Suffix));
    builder.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300765210), BackgroundColor));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300791546), IsLocked));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300791512), Transparency));
    builder.AppendLine(StringTable.Get(-300791494));

    builder.AppendLine(StringTable.Get(-300791478));
    builder.AppendLine(StringTable.Get(-300791461));
    foreach (string name in IncludedNames)
    {
      builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300791445), name));
    }
    foreach (string name in ExcludedNames)
    {
      builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300791449), name));
    }
    builder.AppendLine(StringTable.Get(-300791435));
    builder.AppendLine(StringTable.Get(-300791420));

    builder.AppendLine(StringTable.Get(-300769582));
    return true;
  }

  public double MinimumX = double.MinValue;
  public double MinimumY = double.MinValue;
  public int MinimumColumn = int.MinValue;
  public int MinimumRow = int.MinValue;
  public int LineWidth = 1;
  public double Tolerance = 0.1;
  public bool IsEnabled = false;
  public bool ShowLabels = true;
  public bool ShowTitles = true;
  public bool ShowBorder = false;
  public string TitleText = string.Empty;
  public double Scale = 1.0;
  public bool ShowShadow = true;
  public int FontSize = 11;
  public Color ShadowColor = Color.FromArgb(128, 0, 0, 0);
  public Color OutlineColor = Color.FromArgb(225, 0, 0, 0);
  public bool ShowGrid = true;
  public int Offset = 0;
  public double Thickness = 1.0;
  public Color GridColor = Color.FromArgb(0, 0, 0);
  public string Prefix = string.Empty;
  public int Padding = 0;
  public string Suffix = string.Empty;
  public Color BackgroundColor = Color.White;
  public bool IsLocked = false;
  public double Transparency = 0.9;
  public List<string> IncludedNames = new List<string>();
  public List<string> ExcludedNames = new List<string>();
}
