using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

public sealed class InfoDialog : Form
{
    private TextSection section;
    private Button okButton;
    private Label descriptionLabel;
    private TableLayoutPanel layoutPanel;
    private Label iconLabel;
    private Button minimizeButton;
    private Label titleLabel;
    private UpdateWatcher updateWatcher = new UpdateWatcher();

    public InfoDialog()
    {
        this.InitializeComponent();
        this.ShowIcon = true;
        this.Icon = AppResources.GetIcon10();
        this.WindowState = FormWindowState.Normal;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.updateWatcher.AddUpdateHandler(this.OnUpdate);
        this.iconLabel.ImageAlign = ContentAlignment.MiddleCenter;
        this.iconLabel.Image = this.Icon.ToBitmap();
        this.minimizeButton.Click += this.OnMinimizeClick;
        this.okButton.Click += this.OnOkClick;
    }

    private void InitializeComponent()
    {
        this.okButton = new Button();
        this.descriptionLabel = new Label();
        this.titleLabel = new Label();
        this.minimizeButton = new Button();
        this.iconLabel = new Label();
        this.layoutPanel = new TableLayoutPanel();
        this.layoutPanel.SuspendLayout();
        base.SuspendLayout();
        this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.okButton.AutoSize = true;
        this.okButton.Location = new Point(174, 50);
        this.okButton.Margin = new Padding(3, 13, 0, 0);
        this.okButton.Name = StringTable.Get(-300764860);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringTable.Get(-300769057);
        this.okButton.UseVisualStyleBackColor = true;
        this.descriptionLabel.AutoSize = true;
        this.layoutPanel.SetColumnSpan(this.descriptionLabel, 3);
        this.descriptionLabel.ForeColor = SystemColors.ControlDarkDark;
        this.descriptionLabel.Location = new Point(58, 16);
        this.descriptionLabel.Margin = new Padding(0, 0, 0, 3);
        this.descriptionLabel.Name = StringTable.Get(-300764842);
        this.descriptionLabel.Size = new Size(50, 13);
        this.descriptionLabel.TabIndex = 4;
        this.descriptionLabel.Text = StringTable.Get(-300764805);
        this.titleLabel.AutoSize = true;
        this.layoutPanel.SetColumnSpan(this.titleLabel, 3);
        this.titleLabel.Location = new Point(58, 0);
        this.titleLabel.Margin = new Padding(0, 0, 0, 3);
        this.titleLabel.Name = StringTable.Get(-300764791);
        this.titleLabel.Size = new Size(30, 13);
        this.titleLabel.TabIndex = 3;
        this.titleLabel.Text = StringTable.Get(-300764775);
        this.minimizeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.minimizeButton.AutoSize = true;
        this.minimizeButton.Location = new Point(93, 50);
        this.minimizeButton.Margin = new Padding(3, 3, 3, 0);
        this.minimizeButton.Name = StringTable.Get(-300764782);
        this.minimizeButton.Size = new Size(75, 23);
        this.minimizeButton.TabIndex = 0;
        this.minimizeButton.Text = StringTable.Get(-300764764);
        this.minimizeButton.UseVisualStyleBackColor = true;
        this.iconLabel.Location = new Point(0, 0);
        this.iconLabel.Margin = new Padding(0, 0, 10, 0);
        this.iconLabel.Name = StringTable.Get(-300777085);
        this.layoutPanel.SetRowSpan(this.iconLabel, 3);
        this.iconLabel.Size = new Size(48, 50);
        this.iconLabel.TabIndex = 2;
        this.layoutPanel.AutoSize = true;
        this.layoutPanel.ColumnCount = 4;
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 58f));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.layoutPanel.Controls.Add(this.iconLabel, 0, 0);
        this.layoutPanel.Controls.Add(this.minimizeButton, 2, 2);
        this.layoutPanel.Controls.Add(this.okButton, 3, 2);
        this.layoutPanel.Controls.Add(this.descriptionLabel, 1, 1);
        this.layoutPanel.Controls.Add(this.titleLabel, 1, 0);
        this.layoutPanel.Dock = DockStyle.Fill;
        this.layoutPanel.Location = new Point(10, 10);
        this.layoutPanel.Name = StringTable.Get(-300776680);
        this.layoutPanel.RowCount = 3;
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.Size = new Size(249, 73);
        this.layoutPanel.TabIndex = 6;
        this.AutoSize = true;
        this.ClientSize = new Size(269, 93);
        base.Controls.Add(this.layoutPanel);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new Size(275, 125);
        this.Name = StringTable.Get(-300764752);
        this.Padding = new Padding(10);
        this.Text = StringTable.Get(-300764710);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        this.updateWatcher.Start(this.section.GetTimes());
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        this.updateWatcher.Stop();
        base.OnClosing(e);
    }

    private void OnUpdate(object sender, EventArgs args)
    {
        if (base.IsDisposed)
        {
            return;
        }
        this.UpdateTexts((DateTime)sender);
        this.WindowState = FormWindowState.Normal;
        base.BringToFront();
        base.Activate();
    }

    private void OnMinimizeClick(object sender, EventArgs args)
    {
        this.WindowState = FormWindowState.Minimized;
    }

    private void OnOkClick(object sender, EventArgs args)
    {
        this.DialogResult = DialogResult.OK;
        base.Close();
    }

    public bool LoadRelease(TextSection release)
    {
        this.section = release;
        if (this.section == null || release.GetSource() == null || release.GetTimes() == null || release.GetTimes().Count < 1)
        {
            return false;
        }
        this.Text = this.section.Footer;
        this.UpdateTexts(this.section.GetTimes()[0]);
        return true;
    }

    private void UpdateTexts(DateTime time)
    {
        base.SuspendLayout();
        this.titleLabel.Text = this.section.GetSource().Format(this.section.Title, time);
        this.descriptionLabel.Text = this.section.GetSource().Format(this.section.Description, time);
        base.ResumeLayout();
    }
}
