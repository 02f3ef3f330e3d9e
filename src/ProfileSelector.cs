using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the bound profile record (title, author, source) under the about text.
/// </summary>
public sealed class ProfileSelector : ContainerUserControl
{
	private ConfigRecord profile = new ConfigRecord();
	private ProfileController controller;
	private Label infoLabel = new Label();
	private EventHandler selectionChanged;

	public ProfileSelector()
	{
		infoLabel.Dock = DockStyle.Fill;
		Controls.Add(infoLabel);
	}

	public void AddSelectionChanged(EventHandler handler)
	{
		selectionChanged += handler;
	}

	public ConfigRecord GetProfile()
	{
		return profile;
	}

	public void Bind(ConfigRecord record, ProfileController owner)
	{
		profile = record ?? new ConfigRecord();
		controller = owner;
		infoLabel.Text = profile.title + Environment.NewLine + profile.author + Environment.NewLine + profile.source;
		if (selectionChanged != null) selectionChanged(this, EventArgs.Empty);
	}

	// Takes the colours of the surrounding panel.
	public void UpdateColors()
	{
		if (Parent == null) return;
		BackColor = Parent.BackColor;
		infoLabel.ForeColor = Parent.ForeColor;
	}
}

/// <summary>
/// The owner of the profile records a ProfileSelector shows.
/// </summary>
public sealed class ProfileController
{
}
