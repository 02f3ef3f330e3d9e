using System;
using System.Drawing;
using System.Windows.Forms;

// The base of the player's option pages: the host, a loading flag, the texts of the language, and a change
// notification whose sender is the change code (2 = a scheme was loaded, 1 = a value was edited).
public class BaseOptionsPanel : BufferedUserControl
{
	protected AppContext AppState;
	protected bool updating;

	public BaseOptionsPanel(AppContext context)
	{
		AppState = context;
	}

	protected bool Loading
	{
		get { return updating; }
		set { updating = value; }
	}

	protected string localize(string key, string defaultText)
	{
		return TranslateText(key, defaultText);
	}

	public void AddChangedHandler(EventHandler handler)
	{
		AddBufferedChangeHandler(handler);
	}

	protected void updateFormData(int change)
	{
		BufferChange(change);
	}

	protected void updateFormData(int change, int unused)
	{
		BufferChange(change);
	}

	public virtual void LoadSettings(SelectionManager selection, string name)
	{
		ApplyContext(selection, name);
	}

	public virtual void OnReloadRequested(SelectionManager selection, string name)
	{
		LoadSettings(selection, name);
	}

	public virtual void ClearState()
	{
	}

	public virtual void ResetToDefaults()
	{
		ResetOptions();
	}

	public virtual void ResetOptions()
	{
		ClearState();
	}

	public virtual void RefreshControls()
	{
		LoadOptions();
	}

	public virtual void LoadOptions()
	{
	}

	// Showing the page loads it again.
	public override void RefreshView()
	{
		ResetToDefaults();
	}
}

// The "Display" page: the set-up of the view (page shape, margin, background) in the Setup dialog.
public sealed class AppearancePage : BaseOptionsPanel
{
	private Button setupButton = new Button();
	private LineStyleDialog dialog;

	public AppearancePage(AppContext context) : base(context)
	{
		setupButton.AutoSize = true;
		setupButton.Location = new Point(10, 10);
		setupButton.Text = localize("button_Setup", "Setup...");
		setupButton.Click += delegate { OpenSetup(); };
		Controls.Add(setupButton);
	}

	public LineStyleDialog OpenSetup()
	{
		if (dialog == null || dialog.IsDisposed)
		{
			dialog = new LineStyleDialog();
			dialog.selectedStyle = AppState.Options.displayPreset;
			dialog.lineWidth = AppState.Options.displayMargin;
			dialog.lineColor = AppState.Options.displayColor;
			dialog.AddChangedHandler(OnSetupChanged);
		}
		dialog.Show(FindForm());
		return dialog;
	}

	private void OnSetupChanged(object sender, EventArgs e)
	{
		AppState.Options.displayPreset = dialog.selectedStyle;
		AppState.Options.displayMargin = dialog.lineWidth;
		AppState.Options.displayColor = dialog.lineColor;
		AppState.Output.RefreshView();
		updateFormData(1);
	}

	// After a change the open Setup dialog's preset list shows the preset in force again, as the scheme page's
	// list goes back to its first entry, the settings in force.
	public void ResetSelection()
	{
		if (dialog != null && !dialog.IsDisposed)
		{
			((TaggedComboBox)dialog.Controls.Find("combo_Preset", true)[0]).SelectByNumber(AppState.Options.displayPreset, 1);
		}
	}

	public override void LoadSettings(SelectionManager selection, string name)
	{
		base.LoadSettings(selection, name);
		setupButton.Text = localize("button_Setup", "Setup...");
	}
}
