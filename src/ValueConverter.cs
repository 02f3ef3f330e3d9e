/*
 * Static helpers for settings text: clean-ups for string lists, parsers that turn text into
 * numbers, booleans, colours, points, sizes, fonts and dates, and writers that turn those values
 * back into text. Parsers and writers use the invariant culture, so stored text reads the same on
 * any locale. On null, empty or unparseable input, most parsers return the caller's default
 * instead of throwing. Compound values are split on '|' when parsed and joined with a table string
 * when written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Drawing;

public sealed class ValueConverter
{
    public ValueConverter()
    {
    }
    /// <summary>
    /// Returns the first index whose string compares equal, or -1 for a null or empty list or no
    /// match.
    /// </summary>
    public static int IndexOfInList(string value, List<string> list, bool ignoreCase)
    {
        if (list == null || list.Count < 1)
        {
            return -1;
        }
        for (int index = 0; index < list.Count; index++)
        {
            if (string.Compare(value, list[index], ignoreCase) == 0)
            {
                return index;
            }
        }
        return -1;
    }
    /// <summary>
    /// Keeps the last occurrence of each string, in place. Walking down from the end, each item
    /// removes its earlier copies. Each removal shifts the current item left, so index is
    /// decremented to keep pointing at it; for example, a, b, a becomes b, a.
    /// </summary>
    public static void RemoveDuplicates(List<string> list, bool ignoreCase)
    {
        for (int index = list.Count - 1; index >= 0; index--)
        {
            string current = list[index];
            for (int other = index - 1; other >= 0; other--)
            {
                if (string.Compare(current, list[other], ignoreCase) == 0)
                {
                    list.RemoveAt(other);
                    index--;
                }
            }
        }
    }
    /// <summary>
    /// Removes count items from the end. Zero or less removes nothing, and count at or above the
    /// size empties the list; for example, five items with count 2 leave the first three.
    /// </summary>
    public static void TruncateFromEnd(List<string> list, int count)
    {
        if (count < 1)
        {
            return;
        }
        if (count >= list.Count)
        {
            list.Clear();
            return;
        }
        list.RemoveRange(list.Count - count, count);
    }
    /// <summary>
    /// Keeps the first count items by cutting the rest: count at or above the size leaves the list
    /// alone, and zero or less empties it.
    /// </summary>
    public static void KeepFirst(List<string> list, int count)
    {
        ValueConverter.TruncateFromEnd(list, list.Count - count);
    }
    public static void RemoveMissingFiles(List<string> list)
    {
        // Walks backwards so removals do not shift unvisited items. Paths that make File.Exists
        // throw count as missing and are removed.
        for (int index = list.Count - 1; index >= 0; index--)
        {
            bool missing = true;
            try
            {
                missing = !File.Exists(list[index]);
            }
            catch
            {
            }
            if (missing)
            {
                list.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// Removes every occurrence of each part, in the order given, skipping empty parts. Searching
    /// again from the start after each removal also catches matches formed by joining: removing ab
    /// from aabb leaves ab, then nothing. On an exception, the text as changed so far is returned.
    /// </summary>
    public static string RemoveSubstrings(string text, IEnumerable<string> parts, bool ignoreCase)
    {
        try
        {
            StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (string part in parts)
            {
                int position = text.IndexOf(part, comparison);
                while (part.Length > 0 && position >= 0)
                {
                    text = text.Remove(position, part.Length);
                    position = text.IndexOf(part, comparison);
                }
            }
        }
        catch
        {
        }
        return text;
    }
    /// <summary>
    /// Uses invariant culture rules; TextInfo.ToTitleCase leaves all-caps words as they are.
    /// </summary>
    public static string ToTitleCase(string text)
    {
        return CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text);
    }
    /// <summary>
    /// NumberStyles.Number accepts a sign, surrounding spaces and thousands separators, so 1,234
    /// gives 1234.
    /// </summary>
    public static int ParseInt(string text, int defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        int result = defaultValue;
        if (!int.TryParse(text, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
        {
            return defaultValue;
        }
        return result;
    }
    public static long ParseLong(string text, long defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        long result = 0L;
        if (!long.TryParse(text, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out result))
        {
            return defaultValue;
        }
        return result;
    }
    /// <summary>
    /// Exponents are also allowed here, so 1.5e3 gives 1500.
    /// </summary>
    public static double ParseDouble(string text, double defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        double result = defaultValue;
        if (!double.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, NumberFormatInfo.InvariantInfo, out result))
        {
            return defaultValue;
        }
        return result;
    }
    /// <summary>
    /// Each result accepts one string compared exactly and another compared case-insensitively; the
    /// exact ones are the texts BoolToText writes. Anything else, null included, gives the default.
    /// </summary>
    public static bool ParseBool(string text, bool defaultValue)
    {
        if (text == StringTable.Get(-300766062) || string.Compare(text, StringTable.Get(-300752171), true) == 0)
        {
            return true;
        }
        if (text == StringTable.Get(-300754038) || string.Compare(text, StringTable.Get(-300793322), true) == 0)
        {
            return false;
        }
        return defaultValue;
    }
    public static Color ParseColor(string text, Color defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        int argb = 0;
        // An integer is read as packed ARGB, the form ColorToText writes when asHex is false; for
        // example, -1 is opaque white.
        if (int.TryParse(text, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out argb))
        {
            return Color.FromArgb(argb);
        }
        try
        {
            // Otherwise HTML notation such as #RRGGBB or a colour name is tried, and a failure
            // gives the default.
            return System.Drawing.ColorTranslator.FromHtml(text);
        }
        catch
        {
        }
        return defaultValue;
    }
    public static PointF ParsePointF(string text, PointF defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        // Needs exactly two parts. NumberStyles.Float takes exponents but not thousands
        // separators, so 1.5|2 gives (1.5, 2).
        string[] parts = text.Split(new char[] { '|' });
        if (parts == null || parts.Length != 2)
        {
            return defaultValue;
        }
        double pointX = defaultValue.X;
        if (!double.TryParse(parts[0], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out pointX))
        {
            return defaultValue;
        }
        double pointY = defaultValue.Y;
        if (!double.TryParse(parts[1], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out pointY))
        {
            return defaultValue;
        }
        return new PointF((float)pointX, (float)pointY);
    }
    public static Size ParseSize(string text, Size defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        // Same two-part layout as ParsePointF, but each part is an integer read with
        // NumberStyles.Number.
        string[] parts = text.Split(new char[] { '|' });
        if (parts == null || parts.Length != 2)
        {
            return defaultValue;
        }
        int width = 0;
        if (!int.TryParse(parts[0], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out width))
        {
            return defaultValue;
        }
        int height = 0;
        if (!int.TryParse(parts[1], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out height))
        {
            return defaultValue;
        }
        return new Size(width, height);
    }
    public static SizeF ParseSizeF(string text, SizeF defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        string[] parts = text.Split(new char[] { '|' });
        if (parts == null || parts.Length != 2)
        {
            return defaultValue;
        }
        float width = 0;
        if (!float.TryParse(parts[0], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out width))
        {
            return defaultValue;
        }
        float height = 0;
        if (!float.TryParse(parts[1], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out height))
        {
            return defaultValue;
        }
        return new SizeF(width, height);
    }
    public static Font ParseFont(string text, Font defaultValue)
    {
        try
        {
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }

            // Expects name|size|style|unit, with style and unit as integer enum values; for
            // example, name|9.75|1|3 is 9.75-point bold. Errors from the Font constructor are
            // caught and give the default.
            string[] parts = text.Split(new char[] { '|' });
            if (parts == null || parts.Length != 4)
            {
                return defaultValue;
            }

            string name = parts[0];

            string sizeText = parts[1];

            string styleText = parts[2];

            string unitText = parts[3];

            double size = 0F;
            if (!double.TryParse(sizeText, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out size))
            {
                return defaultValue;
            }

            int style = 0;
            if (!int.TryParse(styleText, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out style))
            {
                return defaultValue;
            }

            int unit = 0;
            if (!int.TryParse(unitText, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out unit))
            {
                return defaultValue;
            }

            return new Font(name, (float)size, (FontStyle)style, (GraphicsUnit)unit);
        }
        catch
        {
        }
        return defaultValue;
    }
    public static DateTime ParseDate(string text, DateTime defaultValue)
    {
        if (string.IsNullOrEmpty(text))
        {
            return defaultValue;
        }
        DateTime result = defaultValue;
        // First tries the table format exactly, allowing extra white space and converting to UTC,
        // then falls back to a raw tick count; these are the two forms DateToText writes.
        if (DateTime.TryParseExact(text, StringTable.Get(-300793310), DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | DateTimeStyles.AdjustToUniversal, out result))
        {
            return result;
        }
        // long.MinValue marks a failed parse.
        long ticks = ValueConverter.ParseLong(text, long.MinValue);
        if (long.MinValue != ticks)
        {
            return new DateTime(ticks);
        }
        return defaultValue;
    }
    public static string Unescape(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        string result = text;

        // Each pair here is one of Escape's pairs reversed, so the two methods must change
        // together for text to round-trip.
        result = result.Replace(StringTable.Get(-300752197), StringTable.Get(-300752205));
        result = result.Replace(StringTable.Get(-300770232), StringTable.Get(-300752177));
        result = result.Replace(StringTable.Get(-300770240), StringTable.Get(-300752168));

        return result;
    }
    public static string IntToText(int value)
    {
        return value.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string LongToText(long value)
    {
        return value.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string DoubleToText(double value)
    {
        return value.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string BoolToText(bool value)
    {
        // Writes the exact-match strings that ParseBool checks first.
        if (!value)
        {
            return StringTable.Get(-300754038);
        }
        return StringTable.Get(-300766062);
    }
    public static string PointFToText(PointF value)
    {
        return value.X.ToString(NumberFormatInfo.InvariantInfo) + StringTable.Get(-300777267) + value.Y.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string SizeToText(Size value)
    {
        return value.Width.ToString(NumberFormatInfo.InvariantInfo) + StringTable.Get(-300777267) + value.Height.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string SizeFToText(SizeF value)
    {
        return value.Width.ToString(NumberFormatInfo.InvariantInfo) + StringTable.Get(-300777267) + value.Height.ToString(NumberFormatInfo.InvariantInfo);
    }
    public static string ColorToText(Color value, bool asHex)
    {
        if (asHex)
        {
            // Hex form: a table prefix, then A, R, G and B, each formatted with a table format
            // string.
            return StringTable.Get(-300764904) + value.A.ToString(StringTable.Get(-300793268)) + value.R.ToString(StringTable.Get(-300793268)) + value.G.ToString(StringTable.Get(-300793268)) + value.B.ToString(StringTable.Get(-300793268));
        }
        // Signed packed ARGB, which ParseColor reads back through its integer path.
        return ValueConverter.IntToText(value.ToArgb());
    }
    public static string FontToText(Font value)
    {
        // Writes the four fields ParseFont expects: name, size, style as an int and unit as an
        // int.
        string result = string.Empty;
        result = result + value.Name + StringTable.Get(-300777267);
        result = result + value.Size.ToString(NumberFormatInfo.InvariantInfo) + StringTable.Get(-300777267);
        result = result + ((int)value.Style).ToString(NumberFormatInfo.InvariantInfo) + StringTable.Get(-300777267);
        result += ((int)value.Unit).ToString(NumberFormatInfo.InvariantInfo);
        return result;
    }
    public static string DateToText(DateTime value, bool asTicks)
    {
        if (asTicks)
        {
            // The tick form keeps full precision; the formatted form keeps only what the table
            // format includes.
            return ValueConverter.LongToText(value.Ticks);
        }
        return value.ToString(StringTable.Get(-300793310), DateTimeFormatInfo.InvariantInfo);
    }
    public static string Escape(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        string result = text;

        result = result.Replace(StringTable.Get(-300752205), StringTable.Get(-300752197));
        result = result.Replace(StringTable.Get(-300752177), StringTable.Get(-300770232));
        result = result.Replace(StringTable.Get(-300752168), StringTable.Get(-300770240));

        return result;
    }
}
