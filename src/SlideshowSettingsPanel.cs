using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The "Slideshow" settings page: the time each picture is shown and the shuffle switch.
/// </summary>
public sealed class SlideshowSettingsPanel : SettingsPage2
{
	private TableLayoutPanel m_panMain;
	private Label m_labInterval;
	private NumericUpDown m_numInterval;
	private CheckBox m_chkShuffle;

	public SlideshowSettingsPanel(Workspace man) : base(man)
	{
		InitializeComponent();
		m_numInterval.ValueChanged += new EventHandler(OnValueChanged);
		m_chkShuffle.CheckedChanged += new EventHandler(OnValueChanged);
	}

	private void InitializeComponent()
	{
		m_panMain = new TableLayoutPanel();
		m_labInterval = new Label();
		m_numInterval = new NumericUpDown();
		m_chkShuffle = new CheckBox();
		m_panMain.SuspendLayout();
		SuspendLayout();

		m_labInterval.Anchor = AnchorStyles.Left;
		m_labInterval.AutoSize = true;
		m_labInterval.Margin = new Padding(0, 0, 23, 0);
		m_labInterval.Name = "m_labInterval";
		m_labInterval.Text = "Seconds per picture:";

		m_numInterval.Minimum = 1;
		m_numInterval.Maximum = 3600;
		m_numInterval.Name = "m_numInterval";
		m_numInterval.Size = new Size(60, 20);
		m_numInterval.TabIndex = 1;

		m_chkShuffle.AutoSize = true;
		m_panMain.SetColumnSpan(m_chkShuffle, 2);
		m_chkShuffle.Name = "m_chkShuffle";
		m_chkShuffle.TabIndex = 2;
		m_chkShuffle.Text = "Shuffle";
		m_chkShuffle.UseVisualStyleBackColor = true;

		m_panMain.ColumnCount = 2;
		m_panMain.ColumnStyles.Add(new ColumnStyle());
		m_panMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		m_panMain.Controls.Add(m_labInterval, 0, 0);
		m_panMain.Controls.Add(m_numInterval, 1, 0);
		m_panMain.Controls.Add(m_chkShuffle, 0, 1);
		m_panMain.Dock = DockStyle.Fill;
		m_panMain.Name = "m_panMain";
		m_panMain.RowCount = 3;
		m_panMain.RowStyles.Add(new RowStyle());
		m_panMain.RowStyles.Add(new RowStyle());
		m_panMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

		BackColor = SystemColors.Window;
		Controls.Add(m_panMain);
		Name = "SlideshowSettingsPanel";
		Padding = new Padding(10);
		Size = new Size(375, 381);
		m_panMain.ResumeLayout(false);
		m_panMain.PerformLayout();
		ResumeLayout(false);
	}

	private void OnValueChanged(object sender, EventArgs e)
	{
		if (m_bIn || m_man == null) return;
		m_man.Options.Interval = (int)m_numInterval.Value;
		m_man.Options.Shuffle = m_chkShuffle.Checked;
		SetModified(1);
	}

	public override void LoadSettings()
	{
		if (m_man == null) return;
		m_bIn = true;
		m_numInterval.Value = Math.Max(m_numInterval.Minimum, Math.Min(m_numInterval.Maximum, m_man.Options.Interval));
		m_chkShuffle.Checked = m_man.Options.Shuffle;
		m_bIn = false;
	}

	public void SaveTo(SelectionManager manager, string prefix)
	{
		ApplyDisplayContext(manager, prefix);
	}

	public void UpdateTexts()
	{
		m_labInterval.Text = GetText("m_labInterval.Text", "Seconds per picture:");
		m_chkShuffle.Text = GetText("m_chkShuffle.Text", "Shuffle");
	}
}
