using System.Windows.Forms;

/// <summary>
/// A read-only text whose web links can be clicked.
/// </summary>
public sealed class LinkTextBox : RichTextBox
{
	public delegate void LinkClickHandler(object sender, string link, MouseEventArgs e);

	private LinkClickHandler linkClicked;

	public LinkTextBox()
	{
		ReadOnly = true;
		DetectUrls = true;
	}

	public void AddLinkHandler(LinkClickHandler handler)
	{
		linkClicked += handler;
	}

	public void SetContent(string text)
	{
		Text = text;
	}

	protected override void OnLinkClicked(LinkClickedEventArgs e)
	{
		base.OnLinkClicked(e);
		if (linkClicked != null) linkClicked(this, e.LinkText, null);
	}
}
