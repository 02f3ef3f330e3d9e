using System.Windows.Forms;

// The help link of ButtonDialog: its caption is the whole link.
public sealed class HelpLinkLabel : LinkLabel
{
	public void SetCaption(string caption)
	{
		Text = caption ?? string.Empty;
		LinkArea = new LinkArea(0, Text.Length);
	}

	public string GetCaption()
	{
		return Text;
	}
}
