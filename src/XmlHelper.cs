/*
 * Reads and writes settings as XML text through lenient helpers that return a caller-supplied
 * default instead of throwing. The Get methods find a value as a child element or an attribute,
 * parse it with the invariant culture, and fall back to the default on any miss or parse failure.
 * The Wrap and AppendList methods produce the matching text, such as "x|y" pairs, ARGB integers, a
 * font element with four attributes, and lists of <n> items. Path lookups in FindNode and
 * SelectNodes match element names case-insensitively, one segment at a time.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Globalization;
using System.Drawing;

public sealed class XmlHelper
{
    /// <summary>
    /// Returns the first attribute whose name matches ignoring case; a null node or a missing
    /// attribute yields def.
    /// </summary>
    public static string GetAttribute(XmlNode node, string name, string def)
    {
        try
        {
            for (int ai = 0; ai < node.Attributes.Count; ai++)
            {
                if (0 == string.Compare(node.Attributes[ai].Name, name, true))
                {
                    string val = node.Attributes[ai].Value;
                    if (null == val)
                    {
                        return string.Empty;
                    }

                    return val;
                }
            }
        }
        catch
        {
        }
        return def;
    }

    /// <summary>
    /// name may be a path such as "a/b"; a child that is found but has no text gives an empty
    /// string, not def.
    /// </summary>
    public static string GetChildText(XmlNode node, string name, string def)
    {
        try
        {
            XmlNode child = XmlHelper.FindNode(node, name);
            if (null != child)
            {
                string val = child.InnerText;
                if (null == val)
                {
                    return string.Empty;
                }

                return val;
            }
        }
        catch
        {
        }
        return def;
    }

    /// <summary>
    /// Walks one segment per level, taking the first child whose name matches ignoring case:
    /// "a/b/c" returns the first c under the first b under the first a, and any missing segment
    /// returns null.
    /// </summary>
    public static XmlNode FindNode(XmlNode node, string name)
    {
        try
        {
            // Backslash is the separator unless the path contains a slash, so a single path cannot
            // mix the two.
            char sep = '\\';
            if (name.IndexOf('/') >= 0)
            {
                sep = '/';
            }

            string[] names = name.Split(sep);
            XmlNode item = node;
            for (int ni = 0; ni < names.Length; ni++)
            {
                XmlNode parent = item;
                for (int ii = 0; ii < item.ChildNodes.Count; ii++)
                {
                    if (0 == string.Compare(item.ChildNodes[ii].Name, names[ni], true))
                    {
                        item = item.ChildNodes[ii];
                        break;
                    }
                }
                // The item is unchanged only when no child matched this segment.
                if (item == parent)
                {
                    return null;
                }
            }

            return item;
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Works like FindNode for every segment but the last, where all matching children are
    /// collected, so "list/n" returns every n under the first list; a missing intermediate segment
    /// gives an empty list.
    /// </summary>
    public static List<XmlNode> SelectNodes(XmlNode node, string name)
    {
        List<XmlNode> nodes = new List<XmlNode>();
        try
        {
            char sep = '\\';
            if (name.IndexOf('/') >= 0)
            {
                sep = '/';
            }

            string[] names = name.Split(sep);
            XmlNode item = node;
            for (int ni = 0; ni < names.Length; ni++)
            {
                XmlNode parent = item;
                for (int ii = 0; ii < item.ChildNodes.Count; ii++)
                {
                    if (0 == string.Compare(item.ChildNodes[ii].Name, names[ni], true))
                    {
                        // At the last segment there is no break, so the scan continues and picks
                        // up every match.
                        if (ni == (names.Length - 1))
                        {
                            nodes.Add(item.ChildNodes[ii]);
                        }
                        else
                        {
                            item = item.ChildNodes[ii];
                            break;
                        }
                    }
                }
                if (ni < (names.Length - 1) && item == parent)
                {
                    break;
                }
            }
        }
        catch
        {
        }
        return nodes;
    }

    public static string EscapeValue(string val)
    {
        if (string.IsNullOrEmpty(val))
        {
            return val;
        }

        string xml = val;
        // The ampersand is replaced first so the entities added afterwards are not escaped a
        // second time.
        xml = xml.Replace("&", "&amp;");
        xml = xml.Replace("\"", "&quot;");
        xml = xml.Replace("<", "&lt;");
        xml = xml.Replace(">", "&gt;");
        return xml;
    }

    public static string UnescapeValue(string val)
    {
        if (string.IsNullOrEmpty(val))
        {
            return val;
        }

        string xml = val;
        xml = xml.Replace("&quot;", "\"");
        xml = xml.Replace("&lt;", "<");
        xml = xml.Replace("&gt;", ">");
        // The ampersand is restored last, so "&amp;lt;" becomes "&lt;" rather than "<".
        xml = xml.Replace("&amp;", "&");
        return xml;
    }

    /// <summary>
    /// name is tried first as an XPath expression and then as an exact attribute name; an element's
    /// InnerXml, not its InnerText, is unescaped and returned, and an invalid expression or a null
    /// parent yields def.
    /// </summary>
    public static string GetNodeText(XmlNode parent, string name, string def)
    {
        try
        {
            XmlNode item = parent.SelectSingleNode(name);
            if (null != item)
            {
                return XmlHelper.UnescapeValue(item.InnerXml);
            }
            else
            {
                XmlAttribute attribute = parent.Attributes[name];
                if (null != attribute)
                {
                    return XmlHelper.UnescapeValue(attribute.Value);
                }
            }
        }
        catch
        {
        }
        return def;
    }

    public static int GetInt(XmlNode parent, string name, int def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (val.Length < 1)
        {
            return def;
        }

        int intVal = def;
        // NumberStyles.Number accepts a sign, surrounding spaces and invariant thousands
        // separators, so "1,234" parses as 1234; text that does not parse returns def.
        if (false == int.TryParse(val, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out intVal))
        {
            return def;
        }

        return intVal;
    }

    public static long GetLong(XmlNode parent, string name, long def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (val.Length < 1)
        {
            return def;
        }

        long longVal = def;
        if (false == long.TryParse(val, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out longVal))
        {
            return def;
        }

        return longVal;
    }

    public static double GetDouble(XmlNode parent, string name, double def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (val.Length < 1)
        {
            return def;
        }

        double dblVal = def;
        // NumberStyles.Number has no exponent flag, so "1e3" returns def even though it is a valid
        // double.
        if (false == double.TryParse(val, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out dblVal))
        {
            return def;
        }

        return dblVal;
    }

    public static bool GetBool(XmlNode parent, string name, bool def)
    {
        // A missing value falls back to the text of def; a present value is true only for "true"
        // in any case or for "1", so "yes" reads as false.
        string text = XmlHelper.GetNodeText(parent, name, def ? "true" : "false");
        return ("true" == text.ToLower()) || ("1" == text);
    }

    public static Color GetColor(XmlNode parent, string name, Color def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (string.IsNullOrEmpty(val))
        {
            return def;
        }

        int intVal = 0;
        // An integer is taken as packed ARGB, the form WrapColor writes, so opaque red is stored
        // as -65536; any other text goes to ColorTranslator.FromHtml, which takes forms such as
        // "#FF0000" or a color name.
        if (int.TryParse(val, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out intVal))
        {
            return Color.FromArgb(intVal);
        }

        try
        {
            return ColorTranslator.FromHtml(val);
        }
        catch
        {
        }

        return def;
    }

    public static PointF GetPointF(XmlNode parent, string name, PointF def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (val.Length < 1)
        {
            return def;
        }

        // Expects exactly "x|y", the form WrapPointF writes: "1.5|2" gives (1.5, 2), while one
        // part or three parts return def.
        string[] vals = val.Split('|');
        if (vals.Length != 2)
        {
            return def;
        }

        double x = def.X;
        if (false == double.TryParse(vals[0], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out x))
        {
            return def;
        }

        double y = def.Y;
        if (false == double.TryParse(vals[1], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out y))
        {
            return def;
        }

        return new PointF((float)x, (float)y);
    }

    public static Size GetSize(XmlNode parent, string name, Size def)
    {
        string val = XmlHelper.GetNodeText(parent, name, string.Empty);
        if (val.Length < 1)
        {
            return def;
        }

        // Uses the same "w|h" layout as WrapSize, and both parts must be integers.
        string[] vals = val.Split('|');
        if (vals.Length != 2)
        {
            return def;
        }

        int w = 0;
        if (false == int.TryParse(vals[0], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out w))
        {
            return def;
        }

        int h = 0;
        if (false == int.TryParse(vals[1], NumberStyles.Number, NumberFormatInfo.InvariantInfo, out h))
        {
            return def;
        }

        return new Size(w, h);
    }

    public static Font GetFont(XmlNode parent, string name, Font def)
    {
        try
        {
            XmlNode element = parent.SelectSingleNode(name);
            if (null == element)
            {
                return def;
            }

            // All four attributes that WrapFont writes are required; a missing one throws and is
            // caught, returning def.
            string font = element.Attributes["font"].Value;
            string size = element.Attributes["size"].Value;
            string style = element.Attributes["style"].Value;
            string unit = element.Attributes["unit"].Value;

            double sizeValue = 0;
            if (false == double.TryParse(size, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out sizeValue))
            {
                return def;
            }

            int styleValue = 0;
            if (false == int.TryParse(style, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out styleValue))
            {
                return def;
            }

            int unitValue = 0;
            if (false == int.TryParse(unit, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out unitValue))
            {
                return def;
            }

            // Style and unit are stored as the enums' integer values and cast back unchecked; a
            // font the constructor rejects also ends in def.
            return new Font(font, (float)sizeValue, (System.Drawing.FontStyle)styleValue, (System.Drawing.GraphicsUnit)unitValue);
        }
        catch
        {
        }

        return def;
    }

    /// <summary>
    /// Reads the items AppendList writes: each child's text becomes one entry, and empty entries
    /// are kept as "" only when keepEmpty is set. An empty name reads the children of parent
    /// itself, and a path that is not found gives an empty list.
    /// </summary>
    public static List<string> SelectTextList(XmlNode parent, string name, bool keepEmpty)
    {
        List<string> vals = new List<string>();

        XmlNode enode = parent;
        if (false == string.IsNullOrEmpty(name))
        {
            enode = XmlHelper.FindNode(parent, name);
        }

        if ((null != enode) && (enode.ChildNodes.Count > 0))
        {
            for (int ei = 0; ei < enode.ChildNodes.Count; ei++)
            {
                try
                {
                    string val = XmlHelper.UnescapeValue(enode.ChildNodes[ei].InnerText);
                    if (false == string.IsNullOrEmpty(val))
                    {
                       vals.Add(val);
                    }
                    else if (keepEmpty)
                    {
                        vals.Add(string.Empty);
                    }
                }
                catch
                {
                }
            }
        }

        return vals;
    }

    public static string WrapElement(string name, string value)
    {
        // Only the value is escaped; name is inserted as given.
        return "<" + name + ">" + XmlHelper.EscapeValue(value) + "</" + name + ">";
    }

    public static string WrapInt(string name, int value)
    {
        // Invariant formatting keeps the text parseable by GetInt whatever the current culture is.
        return XmlHelper.WrapElement(name, value.ToString(NumberFormatInfo.InvariantInfo));
    }

    public static string WrapLong(string name, long value)
    {
        return XmlHelper.WrapElement(name, value.ToString(NumberFormatInfo.InvariantInfo));
    }

    public static string WrapDouble(string name, double value)
    {
        return XmlHelper.WrapElement(name, value.ToString(NumberFormatInfo.InvariantInfo));
    }

    public static string WrapBool(string name, bool value)
    {
        return XmlHelper.WrapElement(name, value ? "true" : "false");
    }

    public static string WrapPointF(string name, PointF value)
    {
        // The invariant culture keeps the decimal separator a period, which GetPointF's invariant
        // parse expects.
        return XmlHelper.WrapElement(name, value.X.ToString(NumberFormatInfo.InvariantInfo)
            + "|" + value.Y.ToString(NumberFormatInfo.InvariantInfo));
    }

    public static string WrapSize(string name, Size value)
    {
        return XmlHelper.WrapElement(name, value.Width.ToString(NumberFormatInfo.InvariantInfo)
            + "|" + value.Height.ToString(NumberFormatInfo.InvariantInfo));
    }

    public static string WrapColor(string name, Color value)
    {
        // Stored as a single ARGB integer, so GetColor's integer branch reads it back with alpha
        // intact.
        return XmlHelper.WrapInt(name, value.ToArgb());
    }

    /// <summary>
    /// Writes a self-closing element with font, size, style and unit attributes, such as size="9"
    /// style="1" unit="3", the layout GetFont expects.
    /// </summary>
    public static string WrapFont(string name, Font value)
    {
        string font = string.Empty;
        font += "<" + name;
        font += " " + "font" + "=\"" + value.Name + "\"";
        font += " " + "size" + "=\"" + value.Size.ToString(NumberFormatInfo.InvariantInfo) + "\"";
        font += " " + "style" + "=\"" + ((int)value.Style).ToString(NumberFormatInfo.InvariantInfo) + "\"";
        font += " " + "unit" + "=\"" + ((int)value.Unit).ToString(NumberFormatInfo.InvariantInfo) + "\"";
        font += " />";
        return font;
    }

    /// <summary>
    /// Returns AppendList's output as a string.
    /// </summary>
    public static string ListToXml(string name, List<string> vals, bool keepEmpty)
    {
        StringBuilder builder = new StringBuilder();
        XmlHelper.AppendList(builder, name, vals, keepEmpty);
        return builder.ToString();
    }

    /// <summary>
    /// Each value goes on its own line as &lt;n&gt;escaped&lt;/n&gt;, so with keepEmpty false ["a",
    /// "", "b"] writes two items; an empty name omits the enclosing element, and only the items are
    /// appended.
    /// </summary>
    public static void AppendList(StringBuilder builder, string name, List<string> vals, bool keepEmpty)
    {
        bool hasName = false == string.IsNullOrEmpty(name);
        if (hasName)
        {
            builder.AppendLine("<" + name + ">");
        }

        for (int vi = 0; vi < vals.Count; vi++)
        {
            if (false == string.IsNullOrEmpty(vals[vi]))
            {
                builder.AppendLine("<n>" + XmlHelper.EscapeValue(vals[vi]) + "</n>");
            }
            else if (keepEmpty)
            {
                builder.AppendLine("<n />");
            }
        }

        if (hasName)
        {
            builder.AppendLine("</" + name + ">");
        }
    }
}
