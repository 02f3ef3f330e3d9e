/*
 * Holds three per-axis scale factors, each starting at 1, with paired get and set methods, and
 * loads them from an XML node or appends them to a builder as XML elements.
 */
using System.Text;
using System.Xml;

public sealed class ScaleSettings
{
    private float scaleX = 1f;
    private float scaleY = 1f;
    private float scaleZ = 1f;

    public ScaleSettings()
    {
    }

    public float ScaleX()
    {
        return scaleX;
    }

    public void ScaleX(float value)
    {
        scaleX = value;
    }

    public float ScaleY()
    {
        return scaleY;
    }

    public void ScaleY(float value)
    {
        scaleY = value;
    }

    public float ScaleZ()
    {
        return scaleZ;
    }

    public void ScaleZ(float value)
    {
        scaleZ = value;
    }

    public void ReadXml(XmlNode node)
    {
        // Resetting first means a null node leaves all three at 1 instead of at earlier values.
        scaleX = scaleY = scaleZ = 1.0f;

        if (node == null)
        {
            return;
        }

        // The 1.0 argument is the default handed to XmlHelper.GetDouble for each axis, and every
        // result is narrowed from double to float.
        scaleX = (float)XmlHelper.GetDouble(node, "ScaleX", 1.0);
        scaleY = (float)XmlHelper.GetDouble(node, "ScaleY", 1.0);
        scaleZ = (float)XmlHelper.GetDouble(node, "ScaleZ", 1.0);
    }

    public void WriteTo(StringBuilder sb)
    {
        sb.AppendLine(XmlHelper.WrapDouble("ScaleX", (double)scaleX));
        sb.AppendLine(XmlHelper.WrapDouble("ScaleY", (double)scaleY));
        sb.AppendLine(XmlHelper.WrapDouble("ScaleZ", (double)scaleZ));
    }
}
