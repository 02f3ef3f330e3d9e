/*
 * Holds a tree of chart elements loaded from XML and draws it over the clock bounds. SetRoot
 * flattens the visible part of the tree into a list, and Draw walks that list in order, so
 * elements added or hidden later are not picked up until SetRoot is called again. The text of
 * elements with one particular name is treated as a date-time format and expanded for the time
 * being drawn.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text;
using System.Xml;

public sealed class ClockDocument : IClockDocument
{
    private ChartSeries root = new ChartSeries();

    private ElementList elements = new ElementList();

    public ChartSeries GetRoot()
    {
        return this.root;
    }

    public void SetRoot(ChartSeries value)
    {
        // Passing null leaves the list empty, so Draw does nothing.
        this.root = value;
        this.elements.Clear();
        if (this.root != null)
        {
            NodeHelper.CollectVisible(this.root, this.elements);
        }
    }

    public void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, PaintBrushStyle style, ScaleSettings scale)
    {
        if (this.elements.Count < 1)
        {
            return;
        }
        graphics.SmoothingMode = SmoothingMode.AntiAlias;
        graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        foreach (ChartSeries current in this.elements)
        {
            bool drawn = false;
            if (string.Compare(current.Name, StringTable.Get(-300809431), true) == 0)
            {
                string format = current.Text;
                // The format is swapped out only for this draw and then restored, so the stored
                // text stays a format for the next frame; if formatting or drawing throws, the
                // text is restored and the element is drawn below with its raw text.
                try
                {
                    current.Text = time.ToString(format);
                    current.Draw(graphics, bounds, 1f, style, false);
                    current.Text = format;
                    drawn = true;
                }
                catch
                {
                    current.Text = format;
                }
            }
            if (!drawn)
            {
                current.Draw(graphics, bounds, 1f, style, false);
            }
        }
    }

    public void Load(XmlNode node)
    {
        // A null node keeps the current tree, while a node that fails to parse clears it.
        if (node == null)
        {
            return;
        }
        ChartSeries series = new ChartSeries();
        if (!series.LoadFromXml(node))
        {
            this.SetRoot(null);
            return;
        }
        this.SetRoot(series);
    }

    public void WriteTo(StringBuilder builder)
    {
        if (this.root != null)
        {
            this.root.WriteTo(builder);
        }
    }
}
