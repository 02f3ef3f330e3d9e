/*
 * Static helpers over trees of ChartSeries elements, where each element has a Name and a list of
 * child Elements. They build a default element, search and collect nodes depth first in child
 * order, test strings against a fixed set of recognized keys, and convert between text made of a
 * number with an optional unit suffix and a value plus a unit code. The collect methods append to
 * a list the caller supplies and never clear it.
 */
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;

public sealed class NodeHelper
{
    private static HybridDictionary knownKeys;

    /// <summary>
    /// The element spans its whole container in unit coordinates, from (0, 0) to (1, 1), and value
    /// and unit become its corner radius and radius mode.
    /// </summary>
    public static ChartSeries CreateElement(Color color, double value, int unit)
    {
        ChartSeries series = new ChartSeries();
        series.Name = StringTable.Get(-300796757);
        series.Visible = true;
        series.Shape = 1;
        series.CornerRadius = value;
        series.RadiusMode = unit;
        series.FillMode = 11;
        // Fill alpha is the color's alpha scaled by 225/255, and the end fill's alpha by 64/255,
        // using integer division: alpha 255 gives 225 and 64, and alpha 128 gives 112 and 32.
        series.FillColor = Color.FromArgb(225 * color.A / 255, color);
        series.FillEndColor = Color.FromArgb(64 * color.A / 255, color);
        series.LineColor = color;
        series.LineWidth = 1.0;
        series.LineStyle = 0;
        series.X1 = 0.0;
        series.Y1 = 0.0;
        series.X2 = 1.0;
        series.Y2 = 1.0;
        return series;
    }

    /// <summary>
    /// Returns the direct parent of child, searching depth first and comparing by reference;
    /// returns null when child is root itself or is not in the tree.
    /// </summary>
    public static ChartSeries FindParent(ChartSeries root, ChartSeries child)
    {
        ChartSeries result;
        foreach (ChartSeries current in root.Elements)
        {
            if (child == current)
            {
                result = root;
                return result;
            }
            ChartSeries parent = NodeHelper.FindParent(current, child);
            if (parent != null)
            {
                result = parent;
                return result;
            }
        }
        result = null;
        return result;
    }

    /// <summary>
    /// Returns the first node, in pre-order starting with node itself, whose name equals name
    /// ignoring case, or null if there is none.
    /// </summary>
    public static ChartSeries FindByName(ChartSeries node, string name)
    {
        if (string.Compare(node.Name, name, true) == 0)
        {
            return node;
        }
        foreach (ChartSeries current in node.Elements)
        {
            ChartSeries found = NodeHelper.FindByName(current, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static void CollectByName(ChartSeries node, string name, ElementList list)
    {
        // Unlike FindByName, this matches when name occurs anywhere in the node name, ignoring
        // case, and it collects every match rather than only the first.
        if (node.Name.IndexOf(name, System.StringComparison.InvariantCultureIgnoreCase) >= 0)
        {
            list.Add(node);
        }
        foreach (ChartSeries current in node.Elements)
        {
            NodeHelper.CollectByName(current, name, list);
        }
    }

    public static void CollectVisible(ChartSeries node, ElementList list)
    {
        // A hidden node excludes its whole subtree, even children that are marked visible.
        if (!node.Visible)
        {
            return;
        }
        list.Add(node);
        foreach (ChartSeries current in node.Elements)
        {
            NodeHelper.CollectVisible(current, list);
        }
    }

    public static void CollectMatching(ChartSeries node, ElementList list)
    {
        if (NodeHelper.IsBracketed(node))
        {
            list.Add(node);
        }
        foreach (ChartSeries current in node.Elements)
        {
            NodeHelper.CollectMatching(current, list);
        }
    }

    public static bool IsBracketed(ChartSeries node)
    {
        // The name must both start and end with the same marker string.
        return node.Name.StartsWith(StringTable.Get(-300764904)) && node.Name.EndsWith(StringTable.Get(-300764904));
    }

    /// <summary>
    /// The set is built on first use and holds only the hash codes of the twenty listed strings, so
    /// a lookup compares key.GetHashCode against those codes; key must not be null.
    /// </summary>
    public static bool IsKnownKey(string key)
    {
        bool result;
        if (NodeHelper.knownKeys == null)
        {
            byte marker = 1;
            NodeHelper.knownKeys = new HybridDictionary();
            NodeHelper.knownKeys.Add(StringTable.Get(-300756076).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784875).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784859).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784663).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784647).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300785143).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784844).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784827).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784812).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784793).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784778).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784743).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784725).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784712).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784695).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300784679).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300785126).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300785131).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300793268).GetHashCode(), marker);
            NodeHelper.knownKeys.Add(StringTable.Get(-300785108).GetHashCode(), marker);
        }
        // Two different strings with equal hash codes cannot be told apart here.
        result = NodeHelper.knownKeys.Contains(key.GetHashCode());
        return result;
    }

    /// <summary>
    /// Reads a leading run of digits, '.', '-' and '+' as an invariant-culture number, and
    /// everything from the first other character onward, digits included, as a unit suffix. No
    /// suffix gives unit 1; otherwise the suffix is lowercased and compared with two table strings
    /// for units 3 and 2. value and unit are written only on success, so "12.5" yields 12.5 and
    /// unit 1, while an empty number, an unknown suffix or a null text (caught below) returns false
    /// and leaves both unchanged.
    /// </summary>
    public static bool TryParseValue(string text, ref double value, ref int unit)
    {
        bool result;
        try
        {
            string digits = string.Empty;
            string unitText = string.Empty;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (unitText.Length > 0)
                {
                    unitText += c;
                }
                else
                {
                    if (char.IsNumber(c) || c == '.' || c == '-' || c == '+')
                    {
                        digits += c;
                    }
                    else
                    {
                        unitText += c;
                    }
                }
            }
            double parsed = value;
            if (!double.TryParse(digits, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out parsed))
            {
                result = false;
                return result;
            }
            if (string.IsNullOrEmpty(unitText))
            {
                value = parsed;
                unit = 1;
                result = true;
                return result;
            }
            unitText = unitText.ToLower();
            if (unitText == StringTable.Get(-300775280))
            {
                value = parsed;
                unit = 3;
                result = true;
                return result;
            }
            if (unitText == StringTable.Get(-300775692))
            {
                value = parsed;
                unit = 2;
                result = true;
                return result;
            }
        }
        catch
        {
        }
        result = false;
        return result;
    }

    /// <summary>
    /// Writes the number in the invariant culture and appends the suffix for unit 2 or 3; any other
    /// unit, including 1, gives the bare number.
    /// </summary>
    public static string FormatWithUnit(double value, int unit)
    {
        string text = value.ToString(NumberFormatInfo.InvariantInfo);
        if (unit == 2)
        {
            return text + StringTable.Get(-300775692);
        }
        if (unit == 3)
        {
            return text + StringTable.Get(-300775280);
        }
        return text;
    }
}
