/*
 * Shows a file's name, path, size, modification time and description in a read-only black text
 * box, plus values that a DataReader delivers later for the fields listed in the constructor.
 * ShowFile fills the box at once and starts a new reader. The reader's callback, OnValuesRead,
 * queues label/value pairs in pendingValues under a lock, and a 500 ms Windows Forms timer moves
 * them into the box through AddInfoLine on the UI thread. The box's Tag keeps every line as a
 * "[T:key]value" template, so RefreshContent can rebuild the text through ExpandTemplate.
 * ShowPlaceholder swaps the box for the add label and clears the path, and clicks on the two
 * labels are forwarded as the panel's own primary and secondary events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using System.Collections.Generic;


/// <summary>
/// Derives from ContainerUserControl; it overrides that class's RefreshContent, and ExpandTemplate
/// relies on the inherited TranslateText.
/// </summary>
public sealed class FileInfoPanel : ContainerUserControl
{
    // Events
    private event EventHandler primaryClicked;
    /// <summary>
    /// Raised by OnSecondaryClick when the remove label is clicked; like the primary event, it is
    /// subscribed only through the synchronized Add/Remove methods.
    /// </summary>
    private event EventHandler secondaryClicked;

    private IContainer components;
    private TextBox infoBox;
    private Label addLabel;
    private Label removeLabel;

    /// <summary>
    /// Path currently shown; empty means the placeholder is showing, which is what HasPath tests
    /// and what lets ShowFile skip reloading the same file.
    /// </summary>
    private string filePath = string.Empty;
    /// <summary>
    /// Replaced by a fresh instance on every ShowFile, so each shown file gets its own reader.
    /// </summary>
    private DataReader reader = new DataReader();
    /// <summary>
    /// Fields requested from the reader; OnValuesRead accepts a result only when it has exactly
    /// this many values, and maps them by position.
    /// </summary>
    private List<FieldId> fields = new List<FieldId>();
    private Timer refreshTimer = new Timer();
    /// <summary>
    /// Flat list of alternating label key and value, written by OnValuesRead and drained by
    /// OnRefreshTick, both under a lock on the list itself.
    /// </summary>
    private List<string> pendingValues = new List<string>();

    public FileInfoPanel()
    {
        InitializeComponent();
        this.addLabel.Click += new EventHandler(this.OnPrimaryClick);
        this.removeLabel.Click += new EventHandler(this.OnSecondaryClick);
        
        // The initial reader is subscribed too, although ShowFile swaps it out before any read is
        // begun.
        this.reader.AddValuesRead(new EventHandler(this.OnValuesRead));
        this.fields.Add(FieldId.hdvnapi);
        this.fields.Add(FieldId.hdvnv7);
        this.fields.Add(FieldId.hdvnv6);
        this.fields.Add(FieldId.hdvctsarex64);
        this.fields.Add(FieldId.hdvctsarex86);
        this.fields.Add(FieldId.hdvctsarearm);
        this.fields.Add(FieldId.hdvsersafer);

        // Every 500 ms, queued reader results are moved into the text box; the timer runs for the
        // panel's whole life and is disposed in Dispose.
        this.refreshTimer.Interval = 500;
        this.refreshTimer.Tick += new EventHandler(this.OnRefreshTick);
        this.refreshTimer.Enabled = true;
    }

    /// <summary>
    /// Synchronized locks on the panel instance, so concurrent adds and removes of handlers do not
    /// lose each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddPrimaryClicked(EventHandler handler)
    {
        this.primaryClicked += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemovePrimaryClicked(EventHandler handler)
    {
        this.primaryClicked -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddSecondaryClicked(EventHandler handler)
    {
        this.secondaryClicked += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveSecondaryClicked(EventHandler handler)
    {
        this.secondaryClicked -= handler;
    }

    /// <summary>
    /// True only after ShowFile has taken a non-empty path and not failed; ShowPlaceholder and
    /// failed loads reset it.
    /// </summary>
    public bool HasPath()
    {
        return !string.IsNullOrEmpty(this.filePath);
    }

    /// <summary>
    /// Rebuilds the visible text from the template saved in the Tag; a missing Tag leaves the text
    /// as it is, and any error is swallowed.
    /// </summary>
    public override void RefreshContent()
    {
        try
        {
            string tag = (string)this.infoBox.Tag;
            if (null != tag)
            {
                this.infoBox.Text = this.ExpandTemplate(tag);
            }
        }
        catch
        {
        }
    }

    private void OnRefreshTick(object sender, EventArgs e)
    {
        // The count is read before taking the lock, which skips locking on the common empty tick.
        if (this.pendingValues.Count > 0)
        {
            lock (this.pendingValues)
            {
                // Walks pairs: index i-1 is the label key and i is the value, so 14 queued entries
                // yield 7 lines; a lone trailing entry would be dropped by the Clear below.
                for (int i = 1; i < this.pendingValues.Count; i += 2)
                {
                    this.AddInfoLine(this.pendingValues[i - 1], this.pendingValues[i]);
                }
                this.pendingValues.Clear();
            }
        }
    }

    private void OnValuesRead(object sender, EventArgs e)
    {
        try
        {
            // The reader hands its values over as the sender, not in the event args.
            if ((null == sender) || (!(sender is List<string>)))
            {
                return;
            }

            List<string> vals = (List<string>)sender;
            // A result whose count differs from fields is ignored entirely instead of being shown
            // in part.
            if (vals.Count != this.fields.Count)
            {
                return;
            }

            lock (this.pendingValues)
            {
                // Values are paired with label keys purely by position, so this order must follow
                // the order in which fields were added in the constructor.
                this.pendingValues.Add("os-win-files-api-hdv");
                this.pendingValues.Add(vals[0]);
                this.pendingValues.Add("os-win-files-v7-hdv");
                this.pendingValues.Add(vals[1]);
                this.pendingValues.Add("os-win-files-v6-hdv");
                this.pendingValues.Add(vals[2]);
                this.pendingValues.Add("os-win-files-ctsa-rex64-hdv");
                this.pendingValues.Add(vals[3]);
                this.pendingValues.Add("os-win-files-ctsa-rex86-hdv");
                this.pendingValues.Add(vals[4]);
                this.pendingValues.Add("os-win-files-ctsa-rearm-hdv");
                this.pendingValues.Add(vals[5]);
                this.pendingValues.Add("os-win-files-description");
                this.pendingValues.Add(vals[6]);
            }
        }
        catch
        {
        }
    }

    private void OnPrimaryClick(object sender, EventArgs e)
    {
        if (null != this.primaryClicked)
        {
            // The sender is the panel itself and the event args are null, so handlers must not
            // read e.
            this.primaryClicked(this, null);
        }
    }

    private void OnSecondaryClick(object sender, EventArgs e)
    {
        if (null != this.secondaryClicked)
        {
            this.secondaryClicked(this, null);
        }
    }

    /// <summary>
    /// The menu is assigned to both the panel and the text box so it appears wherever the user
    /// right-clicks, since the box covers most of the panel.
    /// </summary>
    public void SetContextMenu(ContextMenuStrip context)
    {
        this.ContextMenuStrip = context;
        this.infoBox.ContextMenuStrip = context;
    }

    /// <summary>
    /// Always returns true; any layout error is swallowed, and ResumeLayout still runs from the
    /// finally block.
    /// </summary>
    public bool ShowPlaceholder(int w, int h)
    {
        this.filePath = string.Empty;
        try
        {
            this.SuspendLayout();
            this.infoBox.Visible = false;
            this.addLabel.Visible = true;
            this.removeLabel.Visible = false;
            this.Size = new Size(w, h);
        }
        catch
        {
        }
        finally
        {
            this.ResumeLayout();
        }
        return true;
    }

    public bool ShowFile(string file, string desc, int w, int h, bool showRemove)
    {
        if (string.IsNullOrEmpty(file))
        {
            return this.ShowPlaceholder(w, h);
        }

        // Asking for the file already shown returns at once, keeping the current text and the
        // running reader.
        if (this.filePath == file)
        {
            return true;
        }

        // Set before loading, so a failure path, which calls ShowPlaceholder, clears it again.
        this.filePath = file;
        try
        {
            // A missing file surfaces below when Length is read; that throws and sends control to
            // the placeholder.
            FileInfo info = new FileInfo(this.filePath);
            try
            {
                this.SuspendLayout();
                this.infoBox.Visible = true;
                // Text and Tag are both reset because AddInfoLine appends to whatever they already
                // hold.
                this.infoBox.Text = string.Empty;
                this.infoBox.Tag = string.Empty;
                this.addLabel.Visible = false;
                this.removeLabel.Visible = showRemove;
                this.Size = new Size(w, h);
                this.AddInfoLine("os-file-name", info.Name);
                this.AddInfoLine("os-file-path", info.FullName);
                this.AddInfoLine("os-file-size", FormatDetector.FormatSize(info.Length, false, true));
                // Day.month.year, two spaces, then 24-hour hours:minutes.
                this.AddInfoLine("os-file-last-modified", info.LastWriteTime.ToString("dd.MM.yyyy  HH:mm"));
                this.AddInfoLine("os-win-files-description", desc);
                try
                {
                    // Unsubscribes OnValuesRead from the previous reader, then creates and starts
                    // a new reader for this path with the panel's field list; a failure here
                    // leaves the basic lines in place and still returns true.
                    this.reader.RemoveValuesRead(new EventHandler(this.OnValuesRead));
                    this.reader = new DataReader();
                    this.reader.AddValuesRead(new EventHandler(this.OnValuesRead));
                    this.reader.BeginRead(new string[] { this.filePath }, this.fields);
                }
                catch
                {
                }
                // Returning from inside the try still runs the finally, so layout is resumed on
                // success as well.
                return true;
            }
            catch
            {
            }
            finally
            {
                this.ResumeLayout();
            }
        }
        catch
        {
        }
        // Reached only when building the view threw; the panel falls back to the placeholder and
        // reports false.
        this.ShowPlaceholder(w, h);
        return false;
    }

    /// <summary>
    /// For tag "os-file-name" and text "a.txt", this appends "[T:os-file-name]a.txt" to the Tag and
    /// ExpandTemplate("[T:os-file-name]") + " a.txt" to the visible text, each after a CRLF when
    /// something is already there.
    /// </summary>
    private void AddInfoLine(string tag, string text)
    {
        // An empty key or an empty value produces no line, so a file with an empty description
        // shows no description row.
        if ((tag.Length < 1) || (text.Length < 1))
        {
            return;
        }

        try
        {
            // The Tag holds the unexpanded template, one "[T:key]value" line per entry, which
            // RefreshContent expands again later.
            string tags = (string)this.infoBox.Tag;
            if (null == tags)
            {
                tags = string.Empty;
            }
            if (tags.Length > 0)
            {
                tags += "\r\n";
            }
            this.infoBox.Tag = tags + "[T:" + tag + "]" + text;
        }
        catch
        {
        }

        try
        {
            string texts = this.infoBox.Text;
            if (texts.Length > 0)
            {
                texts += "\r\n";
            }
            this.infoBox.Text = texts + this.ExpandTemplate("[T:" + tag + "]") + " " + text;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Replaces each of the eleven self-closing placeholders, such as "&lt;name/&gt;", with
    /// TranslateText's result for the matching key; text without them comes back unchanged, and on
    /// an error the replacements made so far are returned.
    /// </summary>
    private string ExpandTemplate(string template)
    {
        if ((null == template) || (template.Length < 1))
        {
            return string.Empty;
        }

        try
        {
            template = template.Replace("<name/>", this.TranslateText("[T:os-file-name]", "os-file-name"));
            template = template.Replace("<dir/>", this.TranslateText("[T:os-file-path]", "os-file-path"));
            template = template.Replace("<size/>", this.TranslateText("[T:os-file-size]", "os-file-size"));
            template = template.Replace("<date/>", this.TranslateText("[T:os-file-last-modified]", "os-file-last-modified"));
            template = template.Replace("<desc/>", this.TranslateText("[T:os-win-files-description]", "os-win-files-description"));
            template = template.Replace("<hash1/>", this.TranslateText("[T:os-win-files-api-hdv]", "os-win-files-api-hdv"));
            template = template.Replace("<hash7/>", this.TranslateText("[T:os-win-files-v7-hdv]", "os-win-files-v7-hdv"));
            template = template.Replace("<hash6/>", this.TranslateText("[T:os-win-files-v6-hdv]", "os-win-files-v6-hdv"));
            template = template.Replace("<hash3x64/>", this.TranslateText("[T:os-win-files-ctsa-rex64-hdv]", "os-win-files-ctsa-rex64-hdv"));
            template = template.Replace("<hash3x86/>", this.TranslateText("[T:os-win-files-ctsa-rex86-hdv]", "os-win-files-ctsa-rex86-hdv"));
            template = template.Replace("<hash3arm/>", this.TranslateText("[T:os-win-files-ctsa-rearm-hdv]", "os-win-files-ctsa-rearm-hdv"));
        }
        catch
        {
        }

        return template;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (null != this.components))
        {
            this.components.Dispose();
        }
        // Disposing the timer stops further ticks into a disposed text box.
        if (disposing)
        {
            this.refreshTimer.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a 300x300 black panel with 5-pixel padding, an anchored read-only box
    /// filling it, the add label at the top-left and the remove label anchored to the bottom-right
    /// corner.
    /// </summary>
    private void InitializeComponent()
    {
        this.infoBox = new TextBox();
        this.addLabel = new Label();
        this.removeLabel = new Label();
        this.SuspendLayout();
        // 
        // _inf
        // 
        this.infoBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.infoBox.BackColor = Color.Black;
        this.infoBox.BorderStyle = BorderStyle.None;
        this.infoBox.ForeColor = Color.White;
        this.infoBox.Location = new Point(5, 5);
        this.infoBox.Margin = new Padding(0);
        this.infoBox.Multiline = true;
        this.infoBox.Name = "_inf";
        this.infoBox.ReadOnly = true;
        this.infoBox.Size = new Size(290, 290);
        this.infoBox.TabIndex = 0;
        this.infoBox.TabStop = false;
        this.infoBox.Text = "_inf";
        this.infoBox.WordWrap = false;
        // 
        // lbImg_1
        // 
        this.addLabel.Image = AppResources.GetBitmap68();
        this.addLabel.Location = new Point(0, 0);
        this.addLabel.Margin = new Padding(0);
        this.addLabel.Name = "lbImg_1";
        this.addLabel.Size = new Size(21, 20);
        this.addLabel.TabIndex = 1;
        // 
        // lbImg_2
        // 
        this.removeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.removeLabel.Image = AppResources.GetBitmap69();
        this.removeLabel.Location = new Point(280, 280);
        this.removeLabel.Margin = new Padding(0);
        this.removeLabel.Name = "lbImg_2";
        this.removeLabel.Size = new Size(20, 20);
        this.removeLabel.TabIndex = 2;
        // 
        // _util
        // 
       this. AutoScaleDimensions = new SizeF(8f, 16f);
        this.AutoScaleMode = AutoScaleMode.Font;
       this. BackColor = Color.Black;
        this.Controls.Add(this.removeLabel);
        this.Controls.Add(this.addLabel);
        this.Controls.Add(this.infoBox);
        this.Margin = new Padding(0);
        this.Name = "_util";
        this.Padding = new Padding(5);
        this.Size = new Size(300, 300);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
