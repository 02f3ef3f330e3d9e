using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public sealed class FileScaleDialog : BaseForm
{
    private Label labelPercent;
    private NumericUpDown numZoom;
    private Label labelZoom;
    private TextBox textImage;
    private Label labelImage;
    private Button buttonBrowse;
    private Label labelDivider;
    private TableLayoutPanel tableLayout;
    private Button buttonOK;
    private EventHandler changedHandlers;
    private bool updating;
    public string FilePath = string.Empty;
    public double Scale = 1.0;

    public FileScaleDialog()
    {
        this.InitializeComponent();
        this.AdjustLayout();

        this.buttonBrowse.Click += this.OnBrowseClick;
        this.numZoom.ValueChanged += this.OnZoomChanged;
        this.buttonOK.Click += this.OnOkClick;
    }

    private void InitializeComponent()
    {
        this.buttonOK = new Button();
        this.labelPercent = new Label();
        this.numZoom = new NumericUpDown();
        this.labelZoom = new Label();
        this.textImage = new TextBox();
        this.labelImage = new Label();
        this.buttonBrowse = new Button();
        this.labelDivider = new Label();
        this.tableLayout = new TableLayoutPanel();
        ((ISupportInitialize)this.numZoom).BeginInit();
        this.tableLayout.SuspendLayout();
        base.SuspendLayout();
        this.buttonOK.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
        this.buttonOK.AutoSize = true;
        this.tableLayout.SetColumnSpan(this.buttonOK, 2);
        this.buttonOK.Location = new System.Drawing.Point(0xdb, 0x4b);
        this.buttonOK.Margin = new Padding(3, 3, 0, 0);
        this.buttonOK.Name = "buttonOK";
        this.buttonOK.Size = new System.Drawing.Size(0x4b, 0x17);
        this.buttonOK.TabIndex = 7;
        this.buttonOK.Text = "OK";
        this.buttonOK.UseVisualStyleBackColor = true;
        this.labelPercent.Anchor = AnchorStyles.Left;
        this.labelPercent.AutoSize = true;
        this.labelPercent.Location = new System.Drawing.Point(0xa5, 0x20);
        this.labelPercent.Name = "labelPercent";
        this.labelPercent.Size = new System.Drawing.Size(15, 13);
        this.labelPercent.TabIndex = 5;
        this.labelPercent.Text = "%";
        this.numZoom.Location = new System.Drawing.Point(0x63, 0x1d);
        this.numZoom.Name = "numZoom";
        this.numZoom.Size = new System.Drawing.Size(60, 20);
        this.numZoom.TabIndex = 4;
        this.numZoom.TextAlign = HorizontalAlignment.Right;
        this.numZoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
        this.labelZoom.Anchor = AnchorStyles.Left;
        this.labelZoom.AutoSize = true;
        this.labelZoom.Location = new System.Drawing.Point(0, 0x20);
        this.labelZoom.Margin = new Padding(0, 0, 0x17, 0);
        this.labelZoom.Name = "labelZoom";
        this.labelZoom.Size = new System.Drawing.Size(0x49, 13);
        this.labelZoom.TabIndex = 3;
        this.labelZoom.Text = "Image Zoom:";
        this.textImage.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        this.tableLayout.SetColumnSpan(this.textImage, 3);
        this.textImage.Location = new System.Drawing.Point(0x63, 3);
        this.textImage.Name = "textImage";
        this.textImage.ReadOnly = true;
        this.textImage.Size = new System.Drawing.Size(0x98, 20);
        this.textImage.TabIndex = 1;
        this.labelImage.Anchor = AnchorStyles.Left;
        this.labelImage.AutoSize = true;
        this.labelImage.Location = new System.Drawing.Point(0, 6);
        this.labelImage.Margin = new Padding(0, 0, 0x17, 0);
        this.labelImage.Name = "labelImage";
        this.labelImage.Size = new System.Drawing.Size(0x34, 13);
        this.labelImage.TabIndex = 0;
        this.labelImage.Text = "Image File:";
        this.buttonBrowse.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
        this.buttonBrowse.Location = new System.Drawing.Point(0x104, 3);
        this.buttonBrowse.Margin = new Padding(3, 3, 0, 3);
        this.buttonBrowse.Name = "buttonBrowse";
        this.buttonBrowse.Size = new System.Drawing.Size(0x22, 20);
        this.buttonBrowse.TabIndex = 2;
        this.buttonBrowse.Text = "...";
        this.buttonBrowse.UseVisualStyleBackColor = true;
        this.labelDivider.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
        this.labelDivider.BorderStyle = BorderStyle.Fixed3D;
        this.tableLayout.SetColumnSpan(this.labelDivider, 5);
        this.labelDivider.Location = new System.Drawing.Point(0, 0x3b);
        this.labelDivider.Margin = new Padding(0, 7, 0, 7);
        this.labelDivider.Name = "labelDivider";
        this.labelDivider.Size = new System.Drawing.Size(0x126, 2);
        this.labelDivider.TabIndex = 6;
        this.tableLayout.AutoSize = true;
        this.tableLayout.ColumnCount = 5;
        this.tableLayout.ColumnStyles.Add(new ColumnStyle());
        this.tableLayout.ColumnStyles.Add(new ColumnStyle());
        this.tableLayout.ColumnStyles.Add(new ColumnStyle());
        this.tableLayout.ColumnStyles.Add(new ColumnStyle());
        this.tableLayout.ColumnStyles.Add(new ColumnStyle());
        this.tableLayout.Controls.Add(this.labelImage, 0, 0);
        this.tableLayout.Controls.Add(this.labelDivider, 0, 2);
        this.tableLayout.Controls.Add(this.labelZoom, 0, 1);
        this.tableLayout.Controls.Add(this.buttonBrowse, 4, 0);
        this.tableLayout.Controls.Add(this.numZoom, 1, 1);
        this.tableLayout.Controls.Add(this.textImage, 1, 0);
        this.tableLayout.Controls.Add(this.labelPercent, 2, 1);
        this.tableLayout.Controls.Add(this.buttonOK, 3, 3);
        this.tableLayout.Dock = DockStyle.Fill;
        this.tableLayout.Location = new System.Drawing.Point(10, 10);
        this.tableLayout.Name = "tableLayout";
        this.tableLayout.RowCount = 4;
        this.tableLayout.RowStyles.Add(new RowStyle());
        this.tableLayout.RowStyles.Add(new RowStyle());
        this.tableLayout.RowStyles.Add(new RowStyle());
        this.tableLayout.RowStyles.Add(new RowStyle());
        this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
        this.tableLayout.Size = new System.Drawing.Size(0x126, 0x62);
        this.tableLayout.TabIndex = 0;
        base.AutoSize = true;
        this.ClientSize = new System.Drawing.Size(0x13a, 0x76);
        base.Controls.Add(this.tableLayout);
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(320, 150);
        base.Name = "DialogImage";
        base.Padding = new Padding(10);
        this.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Change Image";
        ((ISupportInitialize)this.numZoom).EndInit();
        this.tableLayout.ResumeLayout(false);
        this.tableLayout.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChangedHandler(EventHandler handler)
    {
        this.changedHandlers += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChangedHandler(EventHandler handler)
    {
        this.changedHandlers -= handler;
    }

    private void OnBrowseClick(object sender, EventArgs args)
    {
        System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
        if (!String.IsNullOrEmpty(FilePath) && File.Exists(FilePath))
        {
            ofd.FileName = FilePath;
        }
        ofd.Title = TranslateText("Title:selectFileToOpen", "Select File To Open");
        ofd.Filter = "PNG Images (*.png)|*.png|Windows Bitmaps (*.bmp)|*.bmp|All Files (*.*)|*.*";
        if (ofd.ShowDialog() != DialogResult.OK)
        {
            return;
        }
        this.textImage.Text = ofd.FileName;
        ApplyValues();
    }

    private void OnZoomChanged(object sender, EventArgs args)
    {
        ApplyValues();
    }

    private void OnOkClick(object sender, EventArgs args)
    {
        base.Close();
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        Initialize();
        LoadValues();
    }

    public override void Initialize()
    {
        Text = TranslateText("t_le", "Image");
        this.labelImage.Text = TranslateText("t_image#display", "Image File:");
        this.labelZoom.Text = TranslateText("t_imageZoom", "Image Zoom:");
        this.labelPercent.Text = TranslateText("t_percent", "%");
        this.buttonOK.Text = TranslateText("t_dialogButtonCancel", "OK");
        AdjustLayout();
    }

    private void LoadValues()
    {
        this.updating = true;
        this.textImage.Text = FilePath;
        this.numZoom.Value = numZoom.Value = (int) (100.0 * Scale);
        this.updating = false;
    }

    private void ApplyValues()
    {
        if (!this.updating)
        {
            FilePath = textImage.Text;
            Scale = 0.01 * ((double) numZoom.Value);
            if (this.changedHandlers != null)
            {
                this.changedHandlers(this, null);
            }
        }
    }

    private void AdjustLayout()
    {
        textImage.Width = (int) (30.0f * textImage.Font.GetHeight() / 2);
        buttonBrowse.Height = textImage.Height;
    }
}




public sealed class FilterNode
{
    private bool modified;
    private string name = String.Empty;
    private List<FilterNode> children = new List<FilterNode>();
    private List<long> ids = new List<long>();

    public FilterNode(string name)
    {
        this.name = name;
    }

    public bool HasModifications()
    {
        if (modified)
        {
            return true;
        }
        foreach (FilterNode chapter in children)
        {
            if (chapter.HasModifications())
            {
                return true;
            }
        }
        return false;
    }

    public string GetName()
    {
        return name;
    }

    public void SetName(string name)
    {
        this.name = name;
        modified = true;
    }

    public List<FilterNode> GetChildNodes()
    {
        return children;
    }

    public List<long> GetIds()
    {
        return ids;
    }

    public bool LoadFromXml(System.Xml.XmlNode node)
    {
        try
        {
            if ((node == null) || (node.Attributes.Count < 1) || (node.ChildNodes.Count < 1))
            {
                return false;
            }
            children.Clear();
            ids.Clear();
            name = node.Attributes[0].Value;
            if ((node.ChildNodes[0] != null) && (node.ChildNodes[0].InnerText != null))
            {
                string pages = node.ChildNodes[0].InnerText;
                if (!string.IsNullOrEmpty(pages))
                {
                    foreach (string item in pages.Split(','))
                    {
                        long page = ValueConverter.ParseLong(item, 0L);
                        if (page > 0)
                        {
                            ids.Add(page);
                        }
                    }
                }
            }
            for (int i = 1; i < node.ChildNodes.Count; i++)
            {
                FilterNode chapter = new FilterNode(String.Empty);
                if (chapter.LoadFromXml(node.ChildNodes[i]))
                {
                    children.Add(chapter);
                }
            }
            return true;
        }
        catch
        { }
        return false;
    }

    public bool LoadFile(string path)
    {
        try
        {
            if (String.IsNullOrEmpty(path) || (File.Exists(path) == false))
            {
                return false;
            }
            else
            {
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();
                document.XmlResolver = null;
                document.Load(path);
                return LoadFromXml(document.FirstChild);
            }
        }
        catch
        { }
        return false;
    }

    public bool WriteTo(System.Text.StringBuilder builder)
    {
        builder.AppendLine("<section title=\"" + System.Security.SecurityElement.Escape(name) + "\">");
        builder.Append("<pages>");
        for (int i = 0; i < ids.Count; i++)
        {
            if (i > 0)
            {
                builder.Append(",");
            }
            builder.Append(ValueConverter.LongToText(ids[i]));
        }
        builder.AppendLine("</pages>");
        for (int i = 0; i < children.Count; i++)
        {
            children[i].WriteTo(builder);
        }
        builder.AppendLine("</section>");
        return true;
    }

    public bool SaveFile(string path)
    {
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        if (WriteTo(builder) == false)
        {
            return false;
        }
        return XmlConfigLoader.WriteTextFile(builder, path);
    }

    public int GetChildCount()
    {
        return children.Count;
    }

    public FilterNode GetChild(int index)
    {
        return children[index];
    }

    public void AddChild(FilterNode chapter)
    {
        modified = true;
        children.Add(chapter);
    }

    public void RemoveChild(FilterNode chapter)
    {
        if (children.Remove(chapter))
        {
            modified = true;
        }
    }

    public void RemoveIds(List<long> pages, bool chapters)
    {
        if (pages.Count > 0)
        {
            modified = true;
        }
        ids.Sort();
        foreach (long page in pages)
        {
            int index = ids.BinarySearch(page);
            if (index >= 0)
            {
                ids.RemoveAt(index);
            }
        }
        if (chapters)
        {
            for (int i = 0; i < children.Count; i++)
            {
                children[i].RemoveIds(pages, chapters);
            }
        }
    }

    public void AddIds(List<long> pages)
    {
        if (pages.Count > 0)
        {
            modified = true;
        }
        ids.AddRange(pages);
        ids.Sort();
        for (int i = ids.Count - 2; i >= 0; i--)
        {
            if (ids[i] == ids[i + 1])
            {
                ids.RemoveAt(i + 1);
            }
        }
    }

    public void ClearIds()
    {
        if (ids.Count > 0)
        {
            modified = true;
            ids.Clear();
        }
    }
}
