using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class ColorSizeDialog : BaseForm
{
	#region Private Fields
	private ColorButton backgroundButton;
	private TaggedComboBox gradientComboBox;
	private ColorButton foregroundButton;
	private Label gradientLabel;
	private Label foregroundLabel;
	private Label separatorLabel;
	private Label swapLabel;
	private TableLayoutPanel tableLayoutPanel;
	private Button okButton;
	private EventHandler changeHandlers;
	#endregion

	#region Public Fields
	/// <summary>
	/// The selected gradient type.
	/// </summary>
	public int selectedValue;

	/// <summary>
	/// The foreground color for the current time.
	/// </summary>
	public Color firstColor = Color.White;

	/// <summary>
	/// The background color for for the current time.
	/// </summary>
	public Color secondColor = Color.LightGray;

	/// <summary>
	/// A flag indicating whether the controls are being updated by code.
	/// </summary>
	private bool updating;
	#endregion

	#region Constructors
	/// <summary>
	/// Initializes an empty instance.
	/// </summary>
	public ColorSizeDialog()
	{
		InitializeComponent();
		FillComboBox();
		AdjustComboWidth();

		gradientComboBox.SelectedIndexChanged += user_Changed;
		foregroundButton.AddChangedHandler(user_Changed);
		foregroundButton.AddClickHandler(user_Changed);
		backgroundButton.AddChangedHandler(user_Changed);
		backgroundButton.AddClickHandler(user_Changed);
		swapLabel.Click += swap_Clicked;
		okButton.Click += ok_Clicked;
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// Initializes the component.
	/// </summary>
	private void InitializeComponent()
	{
		okButton = new Button();
		gradientLabel = new Label();
		foregroundLabel = new Label();
		separatorLabel = new Label();
		backgroundButton = new ColorButton();
		gradientComboBox = new TaggedComboBox();
		foregroundButton = new ColorButton();
		swapLabel = new Label();
		tableLayoutPanel = new TableLayoutPanel();
		tableLayoutPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// okButton
		// 
		okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		okButton.AutoSize = true;
		okButton.Location = new Point(219, 75);
		okButton.Margin = new Padding(3, 3, 0, 0);
		okButton.Name = "okButton";
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 7;
		okButton.Text = "OK";
		okButton.UseVisualStyleBackColor = true;
		// 
		// gradientLabel
		// 
		gradientLabel.Anchor = AnchorStyles.Left;
		gradientLabel.AutoSize = true;
		gradientLabel.Location = new Point(0, 34);
		gradientLabel.Margin = new Padding(0, 0, 23, 0);
		gradientLabel.Name = "_Label5";
		gradientLabel.Size = new Size(45, 13);
		gradientLabel.TabIndex = 2;
		gradientLabel.Text = "Gradient";
		gradientLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// foregroundLabel
		// 
		foregroundLabel.Anchor = AnchorStyles.Left;
		foregroundLabel.AutoSize = true;
		foregroundLabel.Location = new Point(0, 7);
		foregroundLabel.Margin = new Padding(0, 0, 23, 0);
		foregroundLabel.Name = "_Label4";
		foregroundLabel.Size = new Size(43, 13);
		foregroundLabel.TabIndex = 0;
		foregroundLabel.Text = "Gradient";
		foregroundLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// label6
		// 
		separatorLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		separatorLabel.BorderStyle = BorderStyle.Fixed3D;
		tableLayoutPanel.SetColumnSpan(separatorLabel, 4);
		separatorLabel.Location = new Point(0, 61);
		separatorLabel.Margin = new Padding(0, 7, 0, 7);
		separatorLabel.Name = "_Label6";
		separatorLabel.Size = new Size(294, 2);
		separatorLabel.TabIndex = 6;
		// 
		// colorButton
		// 
		backgroundButton.Anchor = AnchorStyles.Left;
		backgroundButton.SetBorderStyle(Border3DStyle.SunkenOuter);
		backgroundButton.Cursor = Cursors.Hand;
		backgroundButton.Location = new Point(159, 30);
		backgroundButton.Name = "_ColorButton";
		backgroundButton.SetColor(Color.Black);
		backgroundButton.Size = new Size(60, 21);
		backgroundButton.TabIndex = 5;
		backgroundButton.TabStop = false;
		backgroundButton.Text = "Color";
		// 
		// cbxGradient
		// 
		gradientComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		tableLayoutPanel.SetColumnSpan(gradientComboBox, 3);
		gradientComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		gradientComboBox.FormattingEnabled = true;
		gradientComboBox.Location = new Point(71, 3);
		gradientComboBox.Margin = new Padding(3, 3, 0, 3);
		gradientComboBox.Name = "_ComboBox2";
		gradientComboBox.Size = new Size(223, 21);
		gradientComboBox.TabIndex = 1;
		// 
		// foregroundButton
		// 
		foregroundButton.Anchor = AnchorStyles.Left;
		foregroundButton.SetBorderStyle(Border3DStyle.SunkenOuter);
		foregroundButton.Cursor = Cursors.Hand;
		foregroundButton.Location = new Point(71, 30);
		foregroundButton.Name = "_ColorButton3";
		foregroundButton.SetColor(Color.Black);
		foregroundButton.Size = new Size(60, 21);
		foregroundButton.TabIndex = 3;
		foregroundButton.TabStop = false;
		foregroundButton.Text = "Color";
		// 
		// eqColor
		// 
		swapLabel.Anchor = AnchorStyles.Left;
		swapLabel.Image = AppResources.GetBitmap72();
		swapLabel.Location = new Point(137, 30);
		swapLabel.Name = "_Label7";
		swapLabel.Size = new Size(16, 21);
		swapLabel.TabIndex = 4;
		swapLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// tableLayoutPanel1
		//
		tableLayoutPanel.AutoSize = true;
		tableLayoutPanel.ColumnCount = 4;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.Controls.Add(foregroundLabel, 0, 0);
		tableLayoutPanel.Controls.Add(separatorLabel, 0, 2);
		tableLayoutPanel.Controls.Add(swapLabel, 2, 1);
		tableLayoutPanel.Controls.Add(backgroundButton, 3, 1);
		tableLayoutPanel.Controls.Add(gradientLabel, 0, 1);
		tableLayoutPanel.Controls.Add(gradientComboBox, 1, 0);
		tableLayoutPanel.Controls.Add(foregroundButton, 1, 1);
		tableLayoutPanel.Controls.Add(okButton, 3, 3);
		tableLayoutPanel.Dock = DockStyle.Fill;
		tableLayoutPanel.Location = new Point(10, 10);
		tableLayoutPanel.Name = "tableLayoutPanel1";
		tableLayoutPanel.RowCount = 4;
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.Size = new Size(294, 98);
		tableLayoutPanel.TabIndex = 0;
		// 
		// FrmBrushSelect
		// 
		this.AutoSize = true;
		ClientSize = new Size(314, 118);
		this.Controls.Add(tableLayoutPanel);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		this.MinimumSize = new Size(320, 150);
		this.Name = "FrmBrushSelect";
		this.Padding = new Padding(10);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		this.Text = "Select Display Colors";
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

	#region Public Methods
	/// <summary>
	/// Subscribes to the change event.
	/// </summary>
	public void AddChangeHandler(EventHandler E)
	{
		changeHandlers += E;
	}

	/// <summary>
	/// Unsubscribes from the change event.
	/// </summary>
	public void RemoveChangeHandler(EventHandler E)
	{
		changeHandlers -= E;
	}
	#endregion

	#region Event Handlers
	/// <summary>
	/// Updates the settings when the user changes a setting.
	/// </summary>
	private void user_Changed(object sender, EventArgs e)
	{
		ReadSettings();
	}

	/// <summary>
	/// Swaps the foreground and background colors.
	/// </summary>
	private void swap_Clicked(object sender, EventArgs e)
	{
		Color foreground = foregroundButton.GetColor();
		Color background = backgroundButton.GetColor();
		backgroundButton.SetColor(foreground);
		foregroundButton.SetColor(background);
		ReadSettings();
	}

	/// <summary>
	/// Closes the form.
	/// </summary>
	private void ok_Clicked(object sender, EventArgs e)
	{
		Close();
	}
	#endregion

	#region Overridden Methods
	/// <summary>
	/// Handles events that occur when the form loads.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		Initialize();
		ShowSettings();
	}

	/// <summary>
	/// Connects the dialog to the specified language provider.
	/// </summary>
	/// <param name="languageProvider">The shared language provider.</param>
	/// <param name="localKey">The key for the section containing the localized content for the window.</param>
	public override void TranslateResource(SelectionManager languageProvider, string localKey)
	{
		base.TranslateResource(languageProvider, localKey);
		foregroundButton.ApplyDisplayContext(languageProvider, "Form.toolTip1");
		backgroundButton.ApplyDisplayContext(languageProvider, "Form.toolTip1");
	}

	/// <summary>
	/// Attaches the window to the language source.
	/// </summary>
	public override void Initialize()
	{
		Text = TranslateText("Form.Text", "Select Brush");
		foregroundLabel.Text = TranslateText("Form.foregroundLabel.Text", "Gradient");
		gradientLabel.Text = TranslateText("Form.gradientLabel.Text", "Foreground");
		okButton.Text = TranslateText("Form.okButton.Text", "OK");

		FillComboBox();
		AdjustComboWidth();
	}
	#endregion

	#region Private Methods
	/// <summary>
	/// Displays the current settings.
	/// </summary>
	private void ShowSettings()
	{
		updating = true;
		gradientComboBox.SelectByNumber(selectedValue, 1);
		foregroundButton.SetColor(firstColor);
		backgroundButton.SetColor(secondColor);
		updating = false;
	}

	/// <summary>
	/// Updates the settings with the current UI values.
	/// </summary>
	private void ReadSettings()
	{
		if (updating)
		{
			return;
		}

		selectedValue = gradientComboBox.GetSelectedNumber(selectedValue);
		firstColor = foregroundButton.GetColor();
		secondColor = backgroundButton.GetColor();

		if (changeHandlers != null)
		{
			changeHandlers(this, null);
		}
	}

	/// <summary>
	/// Updates the combo box with the current preset values.
	/// </summary>
	private void FillComboBox()
	{
		gradientComboBox.BeginUpdate();

		int selectedIndex = gradientComboBox.SelectedIndex;

		gradientComboBox.Items.Clear();
		gradientComboBox.AddItem(TranslateText("Form.cbxGradient.Items", "Flat"), 1);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items", "Linear Diagonal"), 10);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(1)", "Linear Horizontal"), 11);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(2)", "Linear Vertical"), 14);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(3)", "Radial Corner"), 16);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(4)", "Radial Center"), 21);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(5)", "Reflected"), 22);
		gradientComboBox.AddItem(TranslateText("Form._ComboBox.Items(6)", "Triangular"), 23);

		updating = true;
		gradientComboBox.SelectedIndex = (selectedIndex < 0) ? 1 : selectedIndex;
		updating = false;

		gradientComboBox.EndUpdate();
	}

	/// <summary>
	/// Updates the width of the combo box so all items are visible.
	/// </summary>
	private void AdjustComboWidth()
	{
		int maxchars = 0;

		for (int ii = 0; ii < gradientComboBox.Items.Count; ii++)
		{
			maxchars = Math.Max(maxchars, gradientComboBox.Items[ii].ToString().Length);
		}

		gradientComboBox.Width = (int)(8 + maxchars * gradientComboBox.Font.GetHeight() / 2.0f);
		foregroundButton.Height = gradientComboBox.Height;
		backgroundButton.Height = gradientComboBox.Height;
	}
	#endregion
}
