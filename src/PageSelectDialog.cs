using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

public sealed class PageSelectDialog : Form
{
	private System.ComponentModel.IContainer components = null;
	private Button btnInstall;
	private Button btnCancel;
	private Label label1;
	private ComboBox comboInstallLocation;
	private CheckBox chkAddToPath;
	private CheckBox chkCreateShortcuts;
	private TableLayoutPanel tableLayoutPanel1;
	private ProgressBar progressBar;
	private Label lblProgress;
	private EntryCollection documents;
	private EntryCollection results;
	private bool cancelled = false;

	public PageSelectDialog()
	{
		InitializeComponent();
		comboInstallLocation.KeyDown += new KeyEventHandler(OnSearchTextKeyDown);
		btnCancel.Click += new EventHandler(OnSearchClicked);
		btnInstall.Click += new EventHandler(OnCancelClicked);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.btnInstall = new System.Windows.Forms.Button();
		this.btnCancel = new System.Windows.Forms.Button();
		this.label1 = new System.Windows.Forms.Label();
		this.comboInstallLocation = new System.Windows.Forms.ComboBox();
		this.chkAddToPath = new System.Windows.Forms.CheckBox();
		this.chkCreateShortcuts = new System.Windows.Forms.CheckBox();
		this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
		this.progressBar = new System.Windows.Forms.ProgressBar();
		this.lblProgress = new System.Windows.Forms.Label();
		this.tableLayoutPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// btnInstall
		// 
		this.btnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnInstall.Location = new System.Drawing.Point(248, 130);
		this.btnInstall.Name = "btnInstall";
		this.btnInstall.Size = new System.Drawing.Size(100, 28);
		this.btnInstall.TabIndex = 0;
		this.btnInstall.Text = "Install";
		this.btnInstall.UseVisualStyleBackColor = true;
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.Location = new System.Drawing.Point(142, 130);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(100, 28);
		this.btnCancel.TabIndex = 7;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// label1
		// 
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(3, 6);
		this.label1.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(35, 17);
		this.label1.TabIndex = 1;
		this.label1.Text = "Path:";
		// 
		// comboInstallLocation
		// 
		this.comboInstallLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.tableLayoutPanel1.SetColumnSpan(this.comboInstallLocation, 2);
		this.comboInstallLocation.FormattingEnabled = true;
		this.comboInstallLocation.Location = new System.Drawing.Point(54, 3);
		this.comboInstallLocation.Name = "comboInstallLocation";
		this.comboInstallLocation.Size = new System.Drawing.Size(294, 24);
		this.comboInstallLocation.TabIndex = 2;
		// 
		// chkAddToPath
		// 
		this.chkAddToPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.chkAddToPath.AutoSize = true;
		this.tableLayoutPanel1.SetColumnSpan(this.chkAddToPath, 2);
		this.chkAddToPath.Location = new System.Drawing.Point(54, 38);
		this.chkAddToPath.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
		this.chkAddToPath.Name = "chkAddToPath";
		this.chkAddToPath.Size = new System.Drawing.Size(102, 21);
		this.chkAddToPath.TabIndex = 3;
		this.chkAddToPath.Text = "Add to PATH";
		this.chkAddToPath.UseVisualStyleBackColor = true;
		// 
		// chkCreateShortcuts
		// 
		this.chkCreateShortcuts.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.chkCreateShortcuts.AutoSize = true;
		this.tableLayoutPanel1.SetColumnSpan(this.chkCreateShortcuts, 2);
		this.chkCreateShortcuts.Location = new System.Drawing.Point(54, 62);
		this.chkCreateShortcuts.Name = "chkCreateShortcuts";
		this.chkCreateShortcuts.Size = new System.Drawing.Size(142, 21);
		this.chkCreateShortcuts.TabIndex = 4;
		this.chkCreateShortcuts.Text = "Create shortcuts";
		this.chkCreateShortcuts.UseVisualStyleBackColor = true;
		// 
		// tableLayoutPanel1
		// 
		this.tableLayoutPanel1.ColumnCount = 3;
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 5);
		this.tableLayoutPanel1.Controls.Add(this.comboInstallLocation, 1, 0);
		this.tableLayoutPanel1.Controls.Add(this.chkCreateShortcuts, 1, 2);
		this.tableLayoutPanel1.Controls.Add(this.chkAddToPath, 1, 1);
		this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
		this.tableLayoutPanel1.Controls.Add(this.btnInstall, 2, 5);
		this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 3);
		this.tableLayoutPanel1.Controls.Add(this.lblProgress, 0, 4);
		this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 10);
		this.tableLayoutPanel1.Name = "tableLayoutPanel1";
		this.tableLayoutPanel1.RowCount = 6;
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.tableLayoutPanel1.Size = new System.Drawing.Size(351, 161);
		this.tableLayoutPanel1.TabIndex = 7;
		// 
		// progressBar
		// 
		this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
		this.tableLayoutPanel1.SetColumnSpan(this.progressBar, 3);
		this.progressBar.Location = new System.Drawing.Point(3, 95);
		this.progressBar.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
		this.progressBar.Name = "progressBar";
		this.progressBar.Size = new System.Drawing.Size(345, 8);
		this.progressBar.TabIndex = 5;
		// 
		// lblProgress
		// 
		this.lblProgress.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblProgress.AutoSize = true;
		this.tableLayoutPanel1.SetColumnSpan(this.lblProgress, 3);
		this.lblProgress.Location = new System.Drawing.Point(3, 106);
		this.lblProgress.Margin = new System.Windows.Forms.Padding(3, 3, 13, 3);
		this.lblProgress.Name = "lblProgress";
		this.lblProgress.Size = new System.Drawing.Size(28, 17);
		this.lblProgress.TabIndex = 6;
		this.lblProgress.Text = "Idle";
		// 
		// PageSelectDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(371, 181);
		this.Controls.Add(this.tableLayoutPanel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.Margin = new System.Windows.Forms.Padding(4);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "PageSelectDialog";
		this.Padding = new System.Windows.Forms.Padding(10);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Run Installation";
		this.tableLayoutPanel1.ResumeLayout(false);
		this.tableLayoutPanel1.PerformLayout();
		this.ResumeLayout(false);

	}

	public EntryCollection GetResults()
	{
		return results;
	}

	public String GetSearchText()
	{
		return comboInstallLocation.Text;
	}

	public List<String> GetSearchHistory()
	{
		List<String> list = new List<String>();
		foreach (String item in comboInstallLocation.Items) {
			list.Add(item);
		}
		String text = comboInstallLocation.Text;
		if (!String.IsNullOrEmpty(text)) {
			if (list.Count < 1 || text != list[0]) {
				list.Insert(0, text);
			}
		}
		return list;
	}

	public Boolean IsCaseSensitive()
	{
		return chkAddToPath.Checked;
	}

	public Boolean IsWholeWord()
	{
		return chkCreateShortcuts.Checked;
	}

	private Boolean IsSearchInProgress()
	{
		return !btnCancel.Enabled;
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		this.lblProgress.Text = string.Empty;
		this.progressBar.Value = 0;
		this.comboInstallLocation.Focus();
	}

	private void OnSearchTextKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return) {
			e.Handled = true;
			e.SuppressKeyPress = true;
			OnSearchClicked(sender, null);
		} else if (e.KeyCode == Keys.Escape) {
			e.Handled = true;
			e.SuppressKeyPress = true;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}

	private void OnSearchClicked(object sender, EventArgs e)
	{
		String text = comboInstallLocation.Text;
		if (String.IsNullOrEmpty(text)) {
			return;
		}

		this.cancelled = false;
		progressBar.Minimum = 0;
		progressBar.Maximum = documents.GetDocumentCount();
		progressBar.Value = 0;
		btnCancel.Enabled = false;
		btnInstall.Text = "Install";
		results.Clear(false);

		for (Int32 index = 0; index < documents.GetDocumentCount(); ++index) {
			Application.DoEvents();
			if (this.cancelled) {
				break;
			}
			progressBar.Value = index;
			lblProgress.Text = "Installed " + (index + 1) + " of " + documents.GetDocumentCount();
			if (ContainsText(documents.GetDocument(index), text, chkCreateShortcuts.Checked, chkAddToPath.Checked)) {
				results.AddDocument(documents.GetDocument(index));
			}
		}

		progressBar.Value = documents.GetDocumentCount();
		btnCancel.Enabled = true;
		btnInstall.Text = "Install";
		lblProgress.Text = results.GetDocumentCount() + " installations found";
		if (results.GetDocumentCount() > 0) {
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}

	private void OnCancelClicked(object sender, EventArgs e)
	{
		if (IsSearchInProgress()) {
			this.cancelled = true;
		} else {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}

	public void LoadSources(EntryCollection documents, List<String> history, Boolean caseSensitive, Boolean wholeWord)
	{
		this.documents = documents;
		this.results = new EntryCollection(documents.GetEnvironment(), false);

		comboInstallLocation.BeginUpdate();
		comboInstallLocation.Items.Clear();
		foreach (String text in history) {
			if (!String.IsNullOrEmpty(text)) {
				comboInstallLocation.Items.Add(text);
			}
		}
		if (comboInstallLocation.Items.Count > 0) {
			comboInstallLocation.SelectedIndex = 0;
		}
		comboInstallLocation.EndUpdate();
		chkAddToPath.Checked = caseSensitive;
		chkCreateShortcuts.Checked = wholeWord;
	}

	private Boolean ContainsText(Document document, String text, Boolean wholeWord, Boolean caseSensitive)
	{
		if (document == null || String.IsNullOrEmpty(document.GetPath()) || !File.Exists(document.GetPath())) {
			return false;
		}

		StreamReader reader = null;
		try {
			reader = File.OpenText(document.GetPath());
			if (reader == null) {
				return false;
			}

			Boolean ignoreCase = !caseSensitive;
			String line = string.Empty;
			Int32 lineNumber = -1;
			Int32 position;

			while (reader.Peek() >= 0) {
				lineNumber++;
				if (lineNumber % 100 == 0) {
					Application.DoEvents();
					if (this.cancelled) {
						break;
					}
				}

				line = reader.ReadLine();
				if (!string.IsNullOrEmpty(line)) {
					position = -1;
					if (StringUtils.DoesLineContainStr(line, text, ignoreCase, wholeWord, true, ref position)) {
						return true;
					}
				}
			}
		} catch (Exception) {
			// Do nothing
		} finally {
			if (reader != null) {
				reader.Close();
			}
		}

		return false;
	}
}
