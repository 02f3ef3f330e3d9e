/*
 * Holds two parallel groups of options, a general group and a display group, plus a bounds profile
 * and two string lists, and converts them to and from config for the XmlConfigLoader base.
 * ReadSection fills each field from a ConfigReader by key with a per-field default. It delegates
 * the bounds to BoundsProfile.ReadFrom and the lists to reader.Read. WriteText emits the same data
 * as XML lines in a fixed order, with the two groups, the bounds and the lists each placed between
 * fixed lines from the string table.
 */
using System.Collections.Generic;
using System.Text;

public sealed class GeneralSettings : XmlConfigLoader
{
  public bool generalVisible = true;
  public bool generalEnabled = true;
  /// <summary>
  /// Scale defaults to 50 in both groups, matching the 50.0 fallback ReadSection uses, while
  /// displayZoom defaults to 0.
  /// </summary>
  public double generalScale = 50;
  public bool generalTooltips = true;
  public string generalFolder = string.Empty;
  public bool generalAutoStart = true;
  public bool generalHistory = true;
  public bool displayVisible = true;
  public bool displayShuffle;
  public bool displayRepeat = true;
  public bool displayProxy;
  public double displayZoom;
  public bool displayEnabled = true;
  public double displayScale = 50;
  public bool displayAutoStart = true;
  public bool displayHistory = true;

  /// <summary>
  /// Reads and writes its own part of the config, so this class only hands it the reader or the
  /// builder.
  /// </summary>
  public BoundsProfile section = new BoundsProfile();
  /// <summary>
  /// Both lists are replaced wholesale on read by whatever reader.Read returns, not merged with
  /// existing entries.
  /// </summary>
  public List<string> dailyDates = new List<string>();
  public List<string> listItems = new List<string>();

  public GeneralSettings() { }

  protected override bool ReadSection(ConfigReader reader)
  {
    generalVisible = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766388), string.Empty), true);
    generalEnabled = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766358), string.Empty), true);
    // ParseDouble falls back to 50.0 when the key is missing or empty, so an absent scale reads as
    // 50 rather than 0.
    generalScale = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300766328), string.Empty), 50.0);
    generalTooltips = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766295), string.Empty), true);
    generalFolder = reader.GetValue(StringTable.Get(-300766262), string.Empty);
    generalAutoStart = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766232), string.Empty), true);
    generalHistory = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766705), string.Empty), true);
    displayVisible = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766686), string.Empty), true);
    displayShuffle = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766653), string.Empty), false);
    displayRepeat = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766624), string.Empty), true);
    // Reset to false on every read without looking up any key, yet WriteText still writes it, so a
    // stored true does not survive a load.
    displayProxy = false;
    displayZoom = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300766578), string.Empty), 0.0);
    displayEnabled = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766546), string.Empty), true);
    displayScale = ValueConverter.ParseDouble(reader.GetValue(StringTable.Get(-300766513), string.Empty), 50.0);
    displayAutoStart = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766481), string.Empty), true);
    displayHistory = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300765947), string.Empty), true);
    // BoundsProfile reads its values under its own key from the same reader.
    section.ReadFrom(reader, StringTable.Get(-300765893));
    dailyDates = reader.Read(StringTable.Get(-300700801));
    listItems = reader.Read(StringTable.Get(-300700802));
    return true;
  }

  protected override bool WriteText(StringBuilder builder)
  {
    builder.AppendLine(StringTable.Get(-300769621));
    builder.AppendLine(StringTable.Get(-300765888));
    // Several element names are shared between the groups, such as the one for generalVisible and
    // displayVisible. The fixed lines around each group are what keep the two sets apart in the
    // output.
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), generalVisible));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), generalEnabled));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776379), generalScale));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765842), generalTooltips));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300765837), generalFolder));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765823), generalAutoStart));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765804), generalHistory));
    builder.AppendLine(StringTable.Get(-300765765));
    builder.AppendLine(StringTable.Get(-300765750));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765872), displayVisible));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300772562), displayShuffle));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765731), displayRepeat));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765720), displayProxy));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300770914), displayZoom));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), displayEnabled));
    builder.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300776379), displayScale));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765823), displayAutoStart));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300765804), displayHistory));
    builder.AppendLine(StringTable.Get(-300765721));
    builder.AppendLine(StringTable.Get(-300766199));
    section.WriteTo(builder);
    builder.AppendLine(StringTable.Get(-300766183));
    builder.AppendLine(StringTable.Get(-300791461));
    builder.AppendLine(StringTable.Get(-300766979));
    // Every date goes out under the same item element name. An empty list leaves just the
    // surrounding fixed lines.
    foreach (string text in dailyDates)
      builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300750404), text));
    builder.AppendLine(StringTable.Get(-300766453));
    builder.AppendLine(StringTable.Get(-300700803));
    // Uses the same item element name as the dates, so only the enclosing fixed lines separate the
    // two lists.
    foreach (string text in listItems)
      builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300750404), text));
    builder.AppendLine(StringTable.Get(-300700804));
    builder.AppendLine(StringTable.Get(-300791435));
    builder.AppendLine(StringTable.Get(-300769582));
    return true;
  }
}
