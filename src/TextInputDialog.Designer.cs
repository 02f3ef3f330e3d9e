using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// - ---------------------------------------------------------------------------------------------
public sealed class TextInputDialog : Form
{
	private System.ComponentModel.IContainer Components;

	// - ---------------------------------------------------------------------------------------------
	public TextInputDialog()
	{
		InitializeComponent();

		// .........................................................................................
		txtString.KeyDown += txtString_KeyDown;
		btnSave.Click += btnSave_Click;
		btnCancel.Click += btnCancel_Click;
	}

	// - ---------------------------------------------------------------------------------------------
	string _wrValue = string.Empty;
	public string GetEnteredText()
	{
		return _wrValue;
	}

	// - ---------------------------------------------------------------------------------------------
	public void SetEnteredText(string Value)
	{
		_wrValue = Value;
	}

	// - ---------------------------------------------------------------------------------------------
	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);

		txtString.Text = _wrValue;
		txtString.Focus();
	}

	// - ---------------------------------------------------------------------------------------------
	void txtString_KeyDown(object sender, KeyEventArgs e)
	{
		if(e.KeyCode == Keys.Return)
		{
			e.Handled = e.SuppressKeyPress = true;
			btnSave_Click(this, null);
			return;
		}

		if(e.KeyCode == Keys.Escape)
		{
			e.Handled = e.SuppressKeyPress = true;
			btnCancel_Click(this, null);
			return;
		}
	}


	// - ---------------------------------------------------------------------------------------------
	void btnSave_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.OK;
		_wrValue = txtString.Text;
		if(_wrValue == null)
		{
			_wrValue = string.Empty;
		}
		_wrValue = _wrValue.Trim();
		this.Close();
	}

	// - ---------------------------------------------------------------------------------------------
	void btnCancel_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}
	
	// - ---------------------------------------------------------------------------------------------
	protected override void Dispose(bool disposing)
	{
		if(disposing && (this.Components != null))
		{
			this.Components.Dispose();
		}

		base.Dispose(disposing);
	}

	// ---------------------------------------------------------------------------------------------
	private void InitializeComponent()
	{
		// ---------------------------------------------------------------------------------------------
		tlp						= new TableLayoutPanel();
		btnSave					= new Button();
		lblString				= new Label();
		btnCancel				= new Button();
		txtString				= new TextBox();
		tlp.SuspendLayout();
		this.SuspendLayout();
		// 
		// tlp
		// 
		tlp.ColumnCount = 3;
		tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		tlp.Controls.Add(btnSave, 1, 4);
		tlp.Controls.Add(lblString, 0, 0);
		tlp.Controls.Add(btnCancel, 2, 4);
		tlp.Controls.Add(txtString, 1, 0);
		tlp.Dock					= DockStyle.Fill;
		tlp.Location				= new Point(10, 10);
		tlp.Name					= "tlp";
		tlp.RowCount				= 5;
		tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
		tlp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		tlp.Size					= new Size(351, 71);
		tlp.TabIndex				= 8;
		// 
		// btnSave
		// 
		btnSave.Anchor				= ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
		btnSave.Location			= new Point(142, 40);
		btnSave.Name				= "btnSave";
		btnSave.Size				= new Size(100, 28);
		btnSave.TabIndex			= 7;
		btnSave.Text				= "OK";
		btnSave.UseVisualStyleBackColor = true;
		// 
		// lblString
		// 
		lblString.Anchor			= AnchorStyles.Left;
		lblString.AutoSize			= true;
		lblString.Location			= new Point(3, 5);
		lblString.Margin			= new Padding(3, 3, 13, 3);
		lblString.Name				= "lblString";
		lblString.Size				= new Size(35, 17);
		lblString.TabIndex			= 1;
		lblString.Text				= "String:";
		// 
		// btnCancel
		// 
		btnCancel.Anchor			= ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right))
									);
		btnCancel.Location			= new Point(248, 40);
		btnCancel.Name				= "btnCancel";
		btnCancel.Size				= new Size(100, 28);
		btnCancel.TabIndex			= 0;
		btnCancel.Text				= "&Cancel";
		btnCancel.UseVisualStyleBackColor = true;
		// 
		// txtString
		// 
		txtString.Anchor			= ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
		tlp.SetColumnSpan(txtString, 2);
		txtString.Location			= new Point(54, 3);
		txtString.Name				= "txtString";
		txtString.Size				= new Size(294, 22);
		txtString.TabIndex			= 8;
		// 
		// TextInputDialog
		// 
		AutoScaleDimensions			= new SizeF(8F, 16F);
		AutoScaleMode				= AutoScaleMode.Font;
		ClientSize					= new Size(371, 91);
		this.Controls.Add(tlp);
		FormBorderStyle				= FormBorderStyle.FixedDialog;
		Margin 						= new Padding(4);
		MaximizeBox					= false;
		MinimizeBox					= false;
		Name						= "Options";
		Padding						= new Padding(10);
		ShowIcon					= false;
		ShowInTaskbar				= false;
		StartPosition				= FormStartPosition.CenterParent;
		Text						= "Options";
		tlp.ResumeLayout(false);
		tlp.PerformLayout();
		this.ResumeLayout(false);
	}        

	// ---------------------------------------------------------------------------------------------
	TableLayoutPanel 				tlp;
	Button 							btnSave;
	Label 							lblString;
	Button 							btnCancel;
	TextBox 						txtString;
}
