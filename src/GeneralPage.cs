using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The "General" settings page: the workspace's title.
/// </summary>
public sealed class GeneralPage : SettingsPage2
{
	private TableLayoutPanel m_panMain;
	private Label m_labTitle;
	private TextBox m_txtTitle;

	public GeneralPage(Workspace man) : base(man)
	{
		InitializeComponent();
		m_txtTitle.TextChanged += new EventHandler(OnValueChanged);
	}

	private void InitializeComponent()
	{
		m_panMain = new TableLayoutPanel();
		m_labTitle = new Label();
		m_txtTitle = new TextBox();
		m_panMain.SuspendLayout();
		SuspendLayout();

		m_labTitle.Anchor = AnchorStyles.Left;
		m_labTitle.AutoSize = true;
		m_labTitle.Margin = new Padding(0, 0, 23, 0);
		m_labTitle.Name = "m_labTitle";
		m_labTitle.Text = "Title:";

		m_txtTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		m_txtTitle.Name = "m_txtTitle";
		m_txtTitle.TabIndex = 1;

		m_panMain.ColumnCount = 2;
		m_panMain.ColumnStyles.Add(new ColumnStyle());
		m_panMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		m_panMain.Controls.Add(m_labTitle, 0, 0);
		m_panMain.Controls.Add(m_txtTitle, 1, 0);
		m_panMain.Dock = DockStyle.Fill;
		m_panMain.Name = "m_panMain";
		m_panMain.RowCount = 2;
		m_panMain.RowStyles.Add(new RowStyle());
		m_panMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

		BackColor = SystemColors.Window;
		Controls.Add(m_panMain);
		Name = "GeneralPage";
		Padding = new Padding(10);
		Size = new Size(375, 381);
		m_panMain.ResumeLayout(false);
		m_panMain.PerformLayout();
		ResumeLayout(false);
	}

	private void OnValueChanged(object sender, EventArgs e)
	{
		if (m_bIn || m_man == null) return;
		if (m_man.Options.Title == m_txtTitle.Text) return;
		ApplyChanges();
		SetModified(1);
	}

	// Writes the page's values to the host's options.
	public void ApplyChanges()
	{
		if (m_man == null) return;
		m_man.Options.Title = m_txtTitle.Text;
	}

	public override void LoadSettings()
	{
		if (m_man == null) return;
		m_bIn = true;
		m_txtTitle.Text = m_man.Options.Title;
		m_bIn = false;
	}

	public void SaveTo(SelectionManager manager, string prefix)
	{
		ApplyDisplayContext(manager, prefix);
	}

	public void UpdateTexts()
	{
		m_labTitle.Text = GetText("m_labTitle.Text", "Title:");
	}
}
