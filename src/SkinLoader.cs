/*
 * Loads a clock skin from an XML file, choosing one of two document kinds from the root element,
 * and draws it with the caller's color and inversion. Draw paints nothing until a Load succeeds,
 * and a file that fails to load or is not recognized leaves nothing to draw.
 */
using System.Drawing;
using System.Xml;

public sealed class SkinLoader : ClockPart
{
    private IClockDocument document;

    private PaintBrushStyle brushStyle = new PaintBrushStyle();

    private ScaleSettings scale = new ScaleSettings();

    public bool Load(string path)
    {
        // The previous document is dropped first, so a failed load leaves no skin rather than the
        // old one.
        this.document = null;
        bool result;
        try
        {
            XmlDocument xmlDocument = new XmlDocument();
            // With no resolver, external resources the file refers to, such as DTDs or external
            // entities, are not resolved.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(path);
            XmlNode root = xmlDocument.DocumentElement;
            if (root == null)
            {
                result = false;
                return result;
            }
            string type = XmlHelper.GetAttribute(root, StringTable.Get(-300751844), string.Empty);
            // Either the type attribute or the root element name, each compared ignoring case,
            // selects the chart-element document; a different root name selects the face document,
            // and any other root makes Load return false.
            if (string.Compare(type, StringTable.Get(-300809988), true) == 0 || string.Compare(root.Name, StringTable.Get(-300756076), true) == 0)
            {
                ClockDocument clockDocument = new ClockDocument();
                clockDocument.Load(root);
                this.document = clockDocument;
            }
            else
            {
                if (string.Compare(root.Name, StringTable.Get(-300750941), true) == 0)
                {
                    ClockFace clockFace = new ClockFace();
                    clockFace.Load(root);
                    XmlNode styleNode = root.SelectSingleNode(StringTable.Get(-300809471));
                    if (styleNode != null)
                    {
                        // scale changes only here and is not reset between loads, so settings from
                        // an earlier face file stay in place for a later one that has no style
                        // node.
                        this.scale.ReadXml(styleNode);
                    }
                    clockFace.GetHands().SetShowSecondHand(false);
                    this.document = clockFace;
                }
            }
        }
        catch
        {
            this.document = null;
        }
        result = (null != this.document);
        return result;
    }

    public void Draw(Graphics graphics, RectangleF bounds, System.DateTime time, Color color, bool inverted)
    {
        if (this.document == null)
        {
            return;
        }
        // The same brush style object is refreshed with the color and inversion on every call.
        this.brushStyle.Set(color, inverted);
        this.document.Draw(graphics, bounds, time, this.brushStyle, this.scale);
    }
}
