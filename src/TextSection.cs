/*
 * Section of kind 2 that carries a title, description and footer. It shows them in an InfoDialog
 * when initialised and persists them as three XML elements after the base kind.
 */
using System.Xml;
using System.Text;

public sealed class TextSection : Section
{
    public static string DefaultDescription = StringTable.Get(-300751767);
    public string Title = StringTable.Get(-300751796);
    public string Description = TextSection.DefaultDescription;
    public string Footer = StringTable.Get(-300764710);
    public TextSection()
    {
        // Must match the 2 that Section.FromXml maps to this class.
        kind = 2;
    }
    public override bool Initialize(ListEntry entry, TimestampList timestamps, bool modal)
    {
        if (!base.Initialize(entry, timestamps, modal))
        {
            return false;
        }
        InfoDialog dialog = new InfoDialog();
        if (!dialog.LoadRelease(this))
        {
            return false;
        }
        // A modal dialog blocks until it closes; otherwise Show returns at once and the dialog
        // stays open by itself.
        if (modal)
        {
            dialog.ShowDialog();
        }
        else
        {
            dialog.Show();
        }
        return true;
    }
    public override void WriteTo(StringBuilder builder)
    {
        base.WriteTo(builder);
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300764775), Title));
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300764805), Description));
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300751781), Footer));
    }
    public override bool ReadFrom(XmlNode node)
    {
        // Missing elements read back as empty strings, not the constructor defaults. The base
        // result is ignored, so this always returns true.
        base.ReadFrom(node);
        Title = XmlHelper.GetNodeText(node, StringTable.Get(-300764775), string.Empty);
        Description = XmlHelper.GetNodeText(node, StringTable.Get(-300764805), string.Empty);
        Footer = XmlHelper.GetNodeText(node, StringTable.Get(-300751781), string.Empty);
        return true;
    }
}
