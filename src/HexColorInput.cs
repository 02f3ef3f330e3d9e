using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

public sealed class HexColorInput : ColoredLabelBase
{
    private Label captionLabel;
    private Label hintLabel;
    private TableLayoutPanel layoutPanel;
    private TextBox hexTextBox;
    private bool isUpdating;

    public HexColorInput()
    {
        this.labelText = StringTable.Get(-300765528);
        this.isActive = false;
        this.InitializeComponent();
        this.hexTextBox.TextChanged += this.OnHexTextChanged;
    }

    private void InitializeComponent()
    {
        this.captionLabel = new Label();
        this.hexTextBox = new TextBox();
        this.hintLabel = new Label();
        this.layoutPanel = new TableLayoutPanel();
        this.layoutPanel.SuspendLayout();
        base.SuspendLayout();
        this.captionLabel.Anchor = AnchorStyles.Left;
        this.captionLabel.AutoSize = true;
        this.captionLabel.Location = new Point(0, 3);
        this.captionLabel.Margin = new Padding(0, 0, 13, 0);
        this.captionLabel.Name = StringTable.Get(-300765207);
        this.captionLabel.Size = new Size(31, 13);
        this.captionLabel.TabIndex = 0;
        this.captionLabel.Text = StringTable.Get(-300765210);
        this.hexTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
        this.hexTextBox.Location = new Point(47, 0);
        this.hexTextBox.Margin = new Padding(3, 0, 0, 0);
        this.hexTextBox.Name = StringTable.Get(-300765198);
        this.hexTextBox.Size = new Size(221, 20);
        this.hexTextBox.TabIndex = 1;
        this.hexTextBox.Text = StringTable.Get(-300765691);
        this.hintLabel.Dock = DockStyle.Fill;
        this.hintLabel.Font = new Font(StringTable.Get(-300777138), 7.5f, FontStyle.Regular, GraphicsUnit.Point, 204);
        this.hintLabel.ForeColor = SystemColors.GrayText;
        this.hintLabel.Location = new Point(44, 23);
        this.hintLabel.Margin = new Padding(0, 3, 0, 0);
        this.hintLabel.Name = StringTable.Get(-300765680);
        this.hintLabel.Size = new Size(224, 127);
        this.hintLabel.TabIndex = 2;
        this.hintLabel.Text = StringTable.Get(-300765663);
        this.layoutPanel.ColumnCount = 2;
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.layoutPanel.Controls.Add(this.captionLabel, 0, 0);
        this.layoutPanel.Controls.Add(this.hintLabel, 1, 1);
        this.layoutPanel.Controls.Add(this.hexTextBox, 1, 0);
        this.layoutPanel.Dock = DockStyle.Fill;
        this.layoutPanel.Location = new Point(0, 0);
        this.layoutPanel.Name = StringTable.Get(-300776680);
        this.layoutPanel.RowCount = 2;
        this.layoutPanel.RowStyles.Add(new RowStyle());
        this.layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
        this.layoutPanel.Size = new Size(268, 150);
        this.layoutPanel.TabIndex = 3;
        base.Controls.Add(this.layoutPanel);
        this.Name = StringTable.Get(-300765543);
        this.Size = new Size(268, 150);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        base.ResumeLayout(false);
    }

    protected override void ApplyTextColor(Color color)
    {
        base.ApplyTextColor(color);
        if (this.isUpdating)
        {
            return;
        }
        this.isUpdating = true;
        this.hexTextBox.Text = ColorTranslator.ToHtml(this.textColor);
        this.isUpdating = false;
    }

    public override void ApplyLocalization()
    {
        base.ApplyLocalization();
        this.labelText = base.TranslateText(StringTable.Get(-300767855), StringTable.Get(-300765528));
        this.captionLabel.Text = base.TranslateText(StringTable.Get(-300765210), StringTable.Get(-300765210));
        this.hintLabel.Text = base.TranslateText(StringTable.Get(-300765530), StringTable.Get(-300765520));
    }

    private void OnHexTextChanged(object sender, EventArgs args)
    {
        if (this.isUpdating)
        {
            return;
        }
        this.isUpdating = true;
        try
        {
            string text = this.hexTextBox.Text.Trim();
            Color color = Color.Empty;
            try
            {
                color = ColorTranslator.FromHtml(text);
            }
            catch
            {
                color = Color.Empty;
            }
            if (color.IsEmpty)
            {
                if (!text.StartsWith(StringTable.Get(-300764904)))
                {
                    text = StringTable.Get(-300764904) + text;
                }
                try
                {
                    color = ColorTranslator.FromHtml(text);
                }
                catch
                {
                    color = Color.Empty;
                }
            }
            if (color.IsEmpty)
            {
                string redText = string.Empty;
                string greenText = string.Empty;
                string blueText = string.Empty;
                if (text.Length > 0 && text[0] == '#')
                {
                    text = text.Substring(1);
                }
                int greenLength, redLength;
                if (text.Length <= 2)
                {
                    blueText = text;
                }
                else if (text.Length <= 4)
                {
                    greenLength = text.Length - 2;
                    greenText = text.Substring(0, greenLength);
                    blueText = text.Substring(text.Length - 2, 2);
                }
                else
                {
                    redLength = Math.Min(2, text.Length - 4);
                    redText = text.Substring(text.Length - 4 - redLength, redLength);
                    greenText = text.Substring(text.Length - 4, 2);
                    blueText = text.Substring(text.Length - 2, 2);
                }
                int red = 0;
                int green = 0;
                int blue = 0;
                if (!int.TryParse(redText, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out red))
                {
                    red = 0;
                }
                if (!int.TryParse(greenText, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out green))
                {
                    green = 0;
                }
                if (!int.TryParse(blueText, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out blue))
                {
                    blue = 0;
                }
                color = Color.FromArgb(red, green, blue);
            }
            if (!color.IsEmpty)
            {
                this.textColor = color;
                this.OnChanged();
            }
        }
        catch { }
        this.isUpdating = false;
    }
}
