using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class ComboPromptDialog: Form
{
    private IContainer components;
    private Button buttonOK;
    private Button buttonCancel;
    private Label label;
    private ComboBox comboBox;
    private CheckBox checkPrimary;
    private CheckBox checkSecondary;
    private Label labelDivider;
    private EventHandler acceptedHandlers;
    private EventHandler cancelledHandlers;

    public ComboPromptDialog()
    {
        this.InitializeComponent();

        this.comboBox.KeyDown += this.OnComboKeyDown;
        this.buttonCancel.Click += this.OnButtonCancelClick;
        this.buttonOK.Click += this.OnButtonOKClick;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.buttonOK = new Button();
        this.buttonCancel = new Button();
        this.label = new Label();
        this.comboBox = new ComboBox();
        this.checkPrimary = new CheckBox();
        this.checkSecondary = new CheckBox();
        this.labelDivider = new Label();
        base.SuspendLayout();
        this.buttonOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
        this.buttonOK.Location = new System.Drawing.Point(260, 0x7c);
        this.buttonOK.Margin = new Padding(4, 4, 4, 4);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(100, 0x1c);
        this.buttonOK.TabIndex = 6;
        this.buttonOK.Text = "OK";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.buttonCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
        this.buttonCancel.Location = new System.Drawing.Point(0x98, 0x7c);
        this.buttonCancel.Margin = new Padding(4, 4, 4, 4);
        this.buttonCancel.Name = "buttonCancel";
        this.buttonCancel.Size = new System.Drawing.Size(100, 0x1c);
        this.buttonCancel.TabIndex = 5;
        this.buttonCancel.Text = "Cancel";
        this.buttonCancel.UseVisualStyleBackColor = true;
        this.label.AutoSize = true;
        this.label.Location = new System.Drawing.Point(11, 15);
        this.label.Margin = new Padding(4, 0, 4, 0);
        this.label.Name = "label";
        this.label.Size = new System.Drawing.Size(0x23, 0x11);
        this.label.TabIndex = 0;
        this.label.Text = "Go to:";
        this.comboBox.FormattingEnabled = true;
        this.comboBox.Location = new System.Drawing.Point(0x3d, 11);
        this.comboBox.Margin = new Padding(4);
        this.comboBox.Name = "comboGoto";
        this.comboBox.Size = new System.Drawing.Size(0x129, 0x18);
        this.comboBox.TabIndex = 1;
        this.checkPrimary.AutoSize = true;
        this.checkPrimary.Location = new System.Drawing.Point(0x3d, 0x31);
        this.checkPrimary.Margin = new Padding(4, 4, 4, 4);
        this.checkPrimary.Name = "checkDefaultPage";
        this.checkPrimary.Size = new System.Drawing.Size(0x66, 0x15);
        this.checkPrimary.TabIndex = 2;
        this.checkPrimary.Text = "Default Page";
        this.checkPrimary.UseVisualStyleBackColor = true;
        this.checkSecondary.AutoSize = true;
        this.checkSecondary.Location = new System.Drawing.Point(0x3d, 0x49);
        this.checkSecondary.Margin = new Padding(4, 4, 4, 4);
        this.checkSecondary.Name = "checkDefaultZoom";
        this.checkSecondary.Size = new System.Drawing.Size(0x8e, 0x15);
        this.checkSecondary.TabIndex = 3;
        this.checkSecondary.Text = "Remember Page Scale";
        this.checkSecondary.UseVisualStyleBackColor = true;
        this.labelDivider.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
        this.labelDivider.BorderStyle = BorderStyle.Fixed3D;
        this.labelDivider.Location = new System.Drawing.Point(15, 0x6f);
        this.labelDivider.Margin = new Padding(4, 0, 4, 0);
        this.labelDivider.Name = "labelDivider";
        this.labelDivider.Size = new System.Drawing.Size(0x159, 2);
        this.labelDivider.TabIndex = 4;
        base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(0x173, 0xa2);
        base.Controls.Add(this.labelDivider);
        base.Controls.Add(this.checkSecondary);
        base.Controls.Add(this.checkPrimary);
        base.Controls.Add(this.comboBox);
        base.Controls.Add(this.label);
        base.Controls.Add(this.buttonCancel);
        base.Controls.Add(this.buttonOK);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.Margin = new Padding(4);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "DialogGoto";
        this.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Navigate To";
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddAcceptedHandler(EventHandler handler)
    {
        this.acceptedHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveAcceptedHandler(EventHandler handler)
    {
        this.acceptedHandlers -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddCancelledHandler(EventHandler handler)
    {
        this.cancelledHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveCancelledHandler(EventHandler handler)
    {
        this.cancelledHandlers -= handler;
    }

    public string GetSelectedText()
    {
        return this.comboBox.Text;
    }

    public List<string> GetHistoryItems()
    {
        List<string> list = new List<string>();

        foreach (string item in comboBox.Items)
        {
            list.Add(item);
        }

        string text = this.comboBox.Text;
        if (string.IsNullOrEmpty(text) == false)
        {
            if (list.Count < 1 || text != list[0])
            {
                list.Insert(0, text);
            }
        }
        return list;
    }

    public bool IsPrimaryChecked()
    {
        return this.checkPrimary.Checked;
    }

    public bool IsSecondaryChecked()
    {
        return this.checkSecondary.Checked;
    }

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        this.comboBox.Focus();
    }

    private void OnComboKeyDown(object sender, KeyEventArgs args)
    {
        if (args.KeyCode == Keys.Return)
        {
            args.Handled = true;
            args.SuppressKeyPress = true;
            if (((args.Shift || args.Control) || args.Alt))
            {
                OnButtonCancelClick(sender, null);
            }
            else
            {
                OnButtonOKClick(sender, null);
            }
        }
        else if (args.KeyCode == Keys.Escape)
        {
            args.Handled = true;
            args.SuppressKeyPress = true;
            base.Close();
        }
    }

    private void OnButtonCancelClick(object sender, EventArgs args)
    {
        if (this.cancelledHandlers != null)
        {
            this.cancelledHandlers(this, null);
        }
    }

    private void OnButtonOKClick(object sender, EventArgs args)
    {
        if (this.acceptedHandlers != null)
        {
            this.acceptedHandlers(this, null);
        }
    }

    public void SetItems(List<string> items, bool primaryChecked, bool secondaryChecked)
    {
        this.comboBox.BeginUpdate();
        this.comboBox.Items.Clear();

        foreach (string item in items)
        {
            if (!string.IsNullOrEmpty(item))
            {
                this.comboBox.Items.Add(item);
            }
        }

        if (this.comboBox.Items.Count > 0)
        {
            this.comboBox.SelectedIndex = 0;
        }
        this.comboBox.EndUpdate();

        this.checkPrimary.Checked = primaryChecked;
        this.checkSecondary.Checked = secondaryChecked;
    }
}
