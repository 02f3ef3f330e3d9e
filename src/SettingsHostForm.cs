using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Settings window; will appropriately maintain the path to the shown panel
/// </summary>
public class SettingsHostForm : BaseForm
{
    #region Construction and init
    private System.ComponentModel.IContainer components;
    protected ClickableToolStrip pathToolStrip;
    protected Panel contentPanel;

    private ControlPanel mRootPanel;
    private List<ControlPanel> mHistory = new List<ControlPanel>();

    /// <summary>
    /// Constructor
    /// </summary>
    public SettingsHostForm()
    {
        InitializeComponent();

        // Event handlers
        pathToolStrip.AddItemClicked(HistoryButtonClicked);
    }

    /// <summary>
    /// Releases the resources used by the SettingsHostForm.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support, do not edit this method.
    /// Instead, use the Visual Designer.
    /// </summary>
    private void InitializeComponent()
    {
        this.pathToolStrip = new ClickableToolStrip();
        this.contentPanel    = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // pathToolStrip
        // 
        this.pathToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.pathToolStrip.Location  = new System.Drawing.Point(0, 0);
        this.pathToolStrip.Name      = "mHistoryToolStrip";
        this.pathToolStrip.Padding   = new System.Windows.Forms.Padding(3, 0, 1, 0);
        this.pathToolStrip.Size      = new System.Drawing.Size(442, 25);
        this.pathToolStrip.TabIndex  = 0;
        this.pathToolStrip.Text      = "mHistoryToolStrip";
        // 
        // contentPanel
        // 
        this.contentPanel.Dock     = System.Windows.Forms.DockStyle.Fill;
        this.contentPanel.Location = new System.Drawing.Point(0, 25);
        this.contentPanel.Name     = "mSettingsPanel";
        this.contentPanel.Size     = new System.Drawing.Size(442, 291);
        this.contentPanel.TabIndex = 1;
        // 
        // SampleWindow
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode       = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize          = new System.Drawing.Size(442, 316);
        this.Controls.Add(this.contentPanel);
        this.Controls.Add(this.pathToolStrip);
        this.Name = "SampleWindow";
        this.Text = "SampleWindow";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    protected override void OnShown(EventArgs e)
    {
        Initialize();

        base.OnShown(e);

        if (contentPanel.Controls.Count > 0)
        {
            contentPanel.ScrollControlIntoView(contentPanel.Controls[0]); // Scroll to the first item
        }
    }

    public override void Initialize()
    {
        base.Initialize();

        if (mHistory.Count > 0)
        {
            mHistory[mHistory.Count - 1].Refresh();
        }
    }

    // Called when a button is clicked on the path toolbar
    private void HistoryButtonClicked(Object parameter, EventArgs e)
    {
        if (parameter == null || parameter.GetType() != typeof(Int32)) // This should not happen
        {
            return;
        }

        Int32 newIndex = (Int32)parameter;
        if (newIndex < 0 || newIndex >= mHistory.Count) // Out of range
        {
            return;
        }

        ShowNode(mHistory[newIndex]);
    }

    /// <summary>
    /// Set the root panel and show it
    /// </summary>
    /// <param name="panel">The root panel</param>
    public void SetRootNode(ControlPanel panel)
    {
        mRootPanel = panel;
        if (mRootPanel != null)
        {
            mRootPanel.AddSampleWindow(this);
        }

        ShowNode(panel);
    }

    /// <summary>
    /// Builds the path to a panel and updates the GUI
    /// </summary>
    /// <param name="panel">The panel to show</param>
    /// <returns>True if the panel was found, otherwise False</returns>
    public bool ShowNode(ControlPanel panel)
    {
        List<ControlPanel> newHistory = BuildUIHistory(panel);
        if (newHistory.Count < 1) // This might happen if a panel was not found
        {
            return false;
        }

        Boolean change = false;
        if (mHistory != null && mHistory.Count == newHistory.Count)
        {
            for(int i = 0; i < mHistory.Count; ++i)
            {
                if (newHistory[i] != mHistory[i])
                {
                    change = true;
                    break;
                }
            }
        }
        else
        {
            change = true;
        }

        if (!change)
        {
            return true;
        }

        mHistory = newHistory;
        UpdateHistoryToolbar();
        mHistory[mHistory.Count - 1].OnInitFromUI();
        UpdateSettingsPanel(mHistory[mHistory.Count - 1]);
        return true;
    }

    // Builds a list containing the parents of a panel, returning an empty list if the parents are not found
    private List<ControlPanel> BuildUIHistory(ControlPanel panel)
    {
        List<ControlPanel> history = new List<ControlPanel>();
        BuildUIHistory(mRootPanel, panel, history);
        return history;
    }

    // Builds a list of panels, returns true if the panel is found, the panel being added last
    private Boolean BuildUIHistory(ControlPanel parent, ControlPanel findMe, List<ControlPanel> history)
    {
        if (parent == null || findMe == null)
        {
            return false;
        }

        if (parent == findMe)
        {
            history.Add(findMe);
            return true;
        }

        for (int i = 0; i < parent.GetPageCount(); ++i)
        {
            if (BuildUIHistory(parent.GetPage(i), findMe, history))
            {
                history.Insert(0,parent);
                return true;
            }
        }
        return false;
    }

    private void UpdateHistoryToolbar()
    {
        Icon     toolbarActiveIcon = mHistory[mHistory.Count - 1].GetIcon();
        List<String> toolbarText   = new List<String>();
        for (int i = 0; i < mHistory.Count; ++i)
        {
            toolbarText.Add(mHistory[i].GetTitle());
        }
        pathToolStrip.SetItems(toolbarActiveIcon,toolbarText);
    }

    // Show a panel in the content panel
    private void UpdateSettingsPanel(ControlPanel panel)
    {
        // Already loaded
        if (contentPanel.Controls.Count > 0 && contentPanel.Controls[0] == panel)
        {
            return;
        }

        // Load the panel
        panel.Bounds = contentPanel.ClientRectangle;
        panel.Dock = DockStyle.Fill;
        contentPanel.SuspendLayout();
        contentPanel.Controls.Add(panel); // Add new then remove others
        while (contentPanel.Controls.Count > 1)
        {
            contentPanel.Controls.RemoveAt(0);
        }
        contentPanel.VerticalScroll.Value = contentPanel.VerticalScroll.Minimum; // Scroll to the top
        contentPanel.ResumeLayout();
    }
}
