/*
 * Holds proxy and file-view preferences and moves them between a config reader and XML text for
 * the XmlConfigLoader base, which calls ReadSection to load and WriteText to save. ReadSection
 * pulls each value by key. WriteText emits the values in a fixed order between fixed lines from
 * the string table. Both methods return true unconditionally, and each field initializer matches
 * the fallback ReadSection uses when its key is missing or unparsable.
 */
using System.Text;

public sealed class AdvancedSettings : XmlConfigLoader
{
  /// <summary>
  /// Proxy strings start empty rather than null, matching the empty default ReadSection uses for a
  /// missing key.
  /// </summary>
  public string proxyHost = string.Empty;
  public string proxyUser = string.Empty;
  public bool proxyEnabled;
  public string proxyPassword = string.Empty;
  public bool allowOverwrite = true;
  public bool confirmDelete = true;
  public bool sortAscending = true;
  public bool useThumbnails = true;
  public bool showHiddenFiles = true;
  public bool showFileSizes = true;
  public bool showDates = true;
  public bool compactView = true;

  public AdvancedSettings() { }

  /// <summary>
  /// Each key is looked up with an empty default. Strings are kept exactly as read, while booleans
  /// go through ValueConverter.ParseBool with a fallback, so a missing or empty key leaves
  /// proxyEnabled false and every other flag true.
  /// </summary>
  protected override bool ReadSection(ConfigReader reader)
  {
    proxyHost = reader.GetValue(StringTable.Get(-300767251), string.Empty);
    proxyUser = reader.GetValue(StringTable.Get(-300767734), string.Empty);
    proxyEnabled = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300767699), string.Empty), false);
    proxyPassword = reader.GetValue(StringTable.Get(-300767676), string.Empty);
    allowOverwrite = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300767619), string.Empty), true);
    confirmDelete = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300767594), string.Empty), true);
    sortAscending = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300767552), string.Empty), true);
    useThumbnails = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300767516), string.Empty), true);
    showHiddenFiles = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766948), string.Empty), true);
    showFileSizes = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766923), string.Empty), true);
    showDates = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766872), string.Empty), true);
    compactView = ValueConverter.ParseBool(reader.GetValue(StringTable.Get(-300766836), string.Empty), true);
    return true;
  }

  protected override bool WriteText(StringBuilder builder)
  {
    builder.AppendLine(StringTable.Get(-300769621));
    builder.AppendLine(StringTable.Get(-300766811));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300766795), proxyHost));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300766782), proxyUser));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300766763), proxyEnabled));
    builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300766724), proxyPassword));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767227), allowOverwrite));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767186), confirmDelete));
    builder.AppendLine(StringTable.Get(-300767160));
    builder.AppendLine(StringTable.Get(-300767141));
    builder.AppendLine(StringTable.Get(-300767125));
    // This element name is reused for the next five flags. Each one sits between its own pair of
    // fixed lines, and those lines are the only thing telling sortAscending, useThumbnails,
    // showHiddenFiles, showFileSizes, showDates and compactView apart in the output, so move a
    // flag together with the lines around it.
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), sortAscending));
    builder.AppendLine(StringTable.Get(-300767113));
    builder.AppendLine(StringTable.Get(-300767100));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), useThumbnails));
    builder.AppendLine(StringTable.Get(-300767082));
    builder.AppendLine(StringTable.Get(-300767045));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), showHiddenFiles));
    builder.AppendLine(StringTable.Get(-300767030));
    builder.AppendLine(StringTable.Get(-300767012));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), showFileSizes));
    builder.AppendLine(StringTable.Get(-300766995));
    builder.AppendLine(StringTable.Get(-300766979));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), showDates));
    builder.AppendLine(StringTable.Get(-300766453));
    builder.AppendLine(StringTable.Get(-300766440));
    builder.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), compactView));
    builder.AppendLine(StringTable.Get(-300766421));
    builder.AppendLine(StringTable.Get(-300766403));
    builder.AppendLine(StringTable.Get(-300769582));
    // Returns true without any check; the builder is only appended to.
    return true;
  }
}
