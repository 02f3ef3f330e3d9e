using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Edits one tile: its caption, bold caption, icon file and the caption and icon colours.
/// </summary>
public sealed class EditDialog : Form
{
	public string mCaptionString = string.Empty;
	public bool mBoldEnabled;
	public string mIcon = string.Empty;
	public Color mCaptionColor;
	public Color mIconColor;

	private TextBox captionBox = new TextBox();
	private CheckBox boldBox = new CheckBox();
	private TextBox iconBox = new TextBox();
	private ColorButton captionColor = new ColorButton();
	private ColorButton iconColor = new ColorButton();
	private Button okButton = new Button();
	private Button cancelButton = new Button();

	public EditDialog()
	{
		Text = "Edit Item";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = MinimizeBox = ShowInTaskbar = false;
		ClientSize = new Size(320, 180);
		AddRow("Caption:", captionBox, 10);
		boldBox.Text = "Bold";
		AddRow(string.Empty, boldBox, 38);
		AddRow("Icon:", iconBox, 66);
		AddRow("Caption colour:", captionColor, 94);
		// A caption colour picked from the unset (transparent) one is opaque.
		captionColor.AddChangedHandler(delegate { captionColor.SetColor(Color.FromArgb(255, captionColor.GetColor())); });
		AddRow("Icon colour:", iconColor, 122);
		okButton.Text = "OK";
		okButton.DialogResult = DialogResult.OK;
		okButton.Bounds = new Rectangle(150, 150, 75, 23);
		okButton.Click += new EventHandler(OnOk);
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Bounds = new Rectangle(235, 150, 75, 23);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	private void AddRow(string label, Control control, int top)
	{
		Label caption = new Label();
		caption.Text = label;
		caption.Bounds = new Rectangle(10, top + 3, 100, 18);
		control.Bounds = new Rectangle(110, top, control is ColorButton ? 60 : 200, 21);
		Controls.Add(caption);
		Controls.Add(control);
	}

	public void InitializeGui(FileItem item)
	{
		captionBox.Text = item.mCaption;
		boldBox.Checked = item.mIsBold;
		iconBox.Text = item.mIcon;
		captionColor.SetColor(item.mCaptionColor);
		iconColor.SetColor(item.mIconColor);
		OnOk(this, EventArgs.Empty);
	}

	private void OnOk(object sender, EventArgs e)
	{
		mCaptionString = captionBox.Text;
		mBoldEnabled = boldBox.Checked;
		mIcon = iconBox.Text;
		mCaptionColor = captionColor.GetColor();
		mIconColor = iconColor.GetColor();
	}
}
