using System;
using System.Windows.Forms;
using System.Drawing;

public sealed class ColorPairEditor : ContainerUserControl
{
	#region Private Fields
	private Label colorLabel;
	private ColorButton foregroundButton;
	private ColorButton backgroundButton;
	#endregion

	#region Private Members
	private bool updating;
	private ColorSettings settings = new ColorSettings();
	private int valueOffset = 83;
	#endregion

	#region Constructors
	public ColorPairEditor()
	{
		InitializeComponent();
		backgroundButton.AddChangedHandler(new EventHandler(Background_Changed));
		foregroundButton.AddChangedHandler(new EventHandler(Foreground_Changed));
	}
	#endregion

	#region Private Methods
	private void InitializeComponent()
	{
		colorLabel = new Label();
		backgroundButton = new ColorButton();
		foregroundButton = new ColorButton();
		this.SuspendLayout();
		// 
		// PositionLabel
		// 
		colorLabel.AutoSize = true;
		colorLabel.Location = new Point(0, 3);
		colorLabel.Name = "PositionLabel";
		colorLabel.Size = new Size(36, 13);
		colorLabel.TabIndex = 0;
		colorLabel.Text = "Color:";
		// 
		// btnBackground
		// 
		backgroundButton.SetBorderStyle(Border3DStyle.Flat);
		backgroundButton.Location = new Point(83, 0);
		backgroundButton.Name = "btnBackground";
		backgroundButton.SetColor(Color.Black);
		backgroundButton.Size = new Size(60, 22);
		backgroundButton.TabIndex = 4;
		backgroundButton.TabStop = false;
		// 
		// btnForeground
		// 
		foregroundButton.SetBorderStyle(Border3DStyle.Flat);
		foregroundButton.Location = new Point(149, 0);
		foregroundButton.Name = "btnForeground";
		foregroundButton.SetColor(Color.Black);
		foregroundButton.Size = new Size(60, 22);
		foregroundButton.TabIndex = 5;
		foregroundButton.TabStop = false;
		// 
		// FloatingDisplayPreferences
		// 
		this.Controls.Add(foregroundButton);
		this.Controls.Add(backgroundButton);
		this.Controls.Add(colorLabel);
		this.Name = "FloatingDisplayPreferences";
		this.Size = new Size(367, 66);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Updates the background color in the floating display settings.
	/// </summary>
	private void Background_Changed(object sender, EventArgs e)
	{
		if (updating)
		{
			return;
		}

		settings.BackgroundColor = backgroundButton.GetColor();
	}

	/// <summary>
	/// Updates the foreground color in the floating display settings.
	/// </summary>
	private void Foreground_Changed(object sender, EventArgs e)
	{
		if (updating)
		{
			return;
		}

		settings.ForegroundColor = foregroundButton.GetColor();
	}
	#endregion

	#region Overridden Methods
	/// <summary>
	/// Handles layout events.
	/// </summary>
	protected override void OnLayout(LayoutEventArgs e)
	{
		base.OnLayout(e);
		backgroundButton.Left = valueOffset;
		foregroundButton.Left = backgroundButton.Right + 6;
	}

	/// <summary>
	/// Connects the dialog to the specified language provider.
	/// </summary>
	/// <param name="languageProvider">The shared language provider.</param>
	/// <param name="localKey">The key for the section containing the localized content for the window.</param>
	public override void BindResources(SelectionManager languageProvider, string localKey)
	{
		base.BindResources(languageProvider, localKey);
		backgroundButton.ApplyDisplayContext(languageProvider, "Form.toolTip1");
		foregroundButton.ApplyDisplayContext(languageProvider, "Form.toolTip1");
	}
	#endregion

	#region Public Methods
	/// <summary>
	/// Loads the collor values into the floating display settings.
	/// </summary>
	public void LoadColors(ColorSettings Settings)
	{
		updating = true;
		Settings.SerializeInto(settings);
		backgroundButton.SetColor(settings.BackgroundColor);
		foregroundButton.SetColor(settings.ForegroundColor);
		updating = false;
	}

	/// <summary>
	/// Sets the width of the "Background" label.
	/// </summary>
	public void SetValueOffset(int LabelWidth, bool ResizeNow)
	{
		this.valueOffset = LabelWidth;

		if (ResizeNow)
		{
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Loads the floating display settings.
	/// </summary>
	public void ApplyColors(ColorSettings Settings)
	{
		settings.SerializeInto(Settings);
	}
	#endregion
}
