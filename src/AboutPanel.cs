using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

public sealed class AboutPanel : BufferedUserControl
{
	protected ProfileSelector infoPanel = null;

	private LinkTextBox linkText = null;
	private System.Windows.Forms.GroupBox groupBox = null;
	private System.EventHandler changedHandler = null;

	public AboutPanel():base()
	{
		InitializeComponent();
		infoPanel.AddSelectionChanged(new EventHandler(RaiseChanged));
		linkText.AddLinkHandler(new LinkTextBox.LinkClickHandler(OnLinkClicked));
	}

	private void InitializeComponent()
	{
		this.groupBox = new System.Windows.Forms.GroupBox();
		this.linkText = new LinkTextBox();
		this.infoPanel = new ProfileSelector();
		this.groupBox.SuspendLayout();
		this.SuspendLayout();

		this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox.Controls.Add(this.linkText);
		this.groupBox.Controls.Add(this.infoPanel);
		this.groupBox.Location = new System.Drawing.Point(0, 0);
		this.groupBox.Name = StringTable.Get(-300746816);
		this.groupBox.Size = new System.Drawing.Size(305, 238);
		this.groupBox.TabIndex = 0;
		this.groupBox.TabStop = false;
		this.groupBox.Text = StringTable.Get(-300754986);

		this.linkText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		this.linkText.BackColor = SystemColors.Control;
		this.linkText.BorderStyle = BorderStyle.None;
		this.linkText.Location = new System.Drawing.Point(13, 30);
		this.linkText.Name = StringTable.Get(-300755055);
		this.linkText.Size = new System.Drawing.Size(282, 117);
		this.linkText.TabIndex = 3;
		this.linkText.Text = StringTable.Get(-300764805);

		this.infoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
		this.infoPanel.Location = new System.Drawing.Point(10, 153);
		this.infoPanel.Name = StringTable.Get(-300755026);
		this.infoPanel.Size = new System.Drawing.Size(282, 72);
		this.infoPanel.TabIndex = 2;

		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Controls.Add(this.groupBox);
		this.Name = StringTable.Get(-300746776);
		this.Size = new System.Drawing.Size(305, 238);
		this.groupBox.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void AddChangedHandler(System.EventHandler handler)
	{
		changedHandler += handler;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void RemoveChangedHandler(System.EventHandler handler)
	{
		changedHandler -= handler;
	}

	protected override void OnLoad(System.EventArgs e)
	{
		base.OnLoad(e);
		RefreshContent();
	}

	private void OnLinkClicked(object sender, string link, System.Windows.Forms.MouseEventArgs e)
	{
		try
		{
			NativeShell.Open(infoPanel.GetProfile().description);
		}
		catch { }
	}

	protected void RaiseChanged(object sender, System.EventArgs e)
	{
		if (changedHandler != null)
		{
			changedHandler(sender, null);
		}
	}

	public override void ApplyContext(SelectionManager e, string x)
	{
		base.ApplyContext(e, x);

		infoPanel.ApplyContext(e, x);
	}

	public override void RefreshContent()
	{
		SuspendLayout();

		groupBox.Text = TranslateText(StringTable.Get(-300747252), StringTable.Get(-300754986));

		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		builder.AppendLine(StringTable.Get(-300754949));
		builder.AppendLine(StringTable.Get(-300755399));
		builder.AppendLine(StringTable.Get(-300755350));
		builder.AppendLine(string.Empty);

		builder.AppendLine(StringTable.Get(-300755318));
		builder.AppendLine(StringTable.Get(-300755269));
		builder.AppendLine(StringTable.Get(-300755230));

		builder.AppendLine(StringTable.Get(-300754645));
		builder.AppendLine(StringTable.Get(-300754623));
		linkText.SetContent(TranslateText(StringTable.Get(-300754557), builder.ToString()));

		infoPanel.UpdateColors();

		ResumeLayout();
	}


	public void BindProfile(ConfigRecord record, ProfileController owner)
	{
		infoPanel.Bind(record, owner);
	}
}
