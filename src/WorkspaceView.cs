global using PlaybackController = WorkspaceView;

using System.Collections.Generic;

/// <summary>
/// What the desktop host shows: one bubble (PreviewOverlayForm) per tab (Bubbles, also SettingPanels) and the manager's
/// options panel (OptionsPanel, also Navigator for choosing a tab there). The view is started (IsStarted) or not and the bubbles of
/// the enabled tabs are shown (IsShown) or hidden. Changes made in the options reach the bubbles through one EventSource.
/// </summary>
public class WorkspaceView
{
	private AppContext2 host;
	private bool started;
	private bool shown;
	private EventSource changes = new EventSource();
	private SelectionManager language;
	private string languagePrefix;

	public List<PreviewOverlayForm> Bubbles = new List<PreviewOverlayForm>();
	public ControlPanel OptionsPanel;

	public WorkspaceView(AppContext2 host)
	{
		this.host = host;
		OptionsPanel = new WorkspacePanel(host, this);
	}

	private Workspace2 Workspace { get { return host as Workspace2; } }

	public List<PreviewOverlayForm> SettingPanels { get { return Bubbles; } }

	public WorkspaceView Navigator { get { return this; } }

	public void SelectTab(int index)
	{
		((WorkspacePanel)OptionsPanel).SelectTab(index);
	}

	// A change of the options for the bubbles: a Point whose Y is the tab, or null for all tabs.
	public void RaiseChanged(object change)
	{
		changes.Raise(change);
	}

	// The Device host's names.
	public ControlPanel controlPanel { get { return OptionsPanel; } }
	public void SetPlaying(bool show) { ShowBubbles(false, show); }

	// Start: show the bubbles.
	public void Start()
	{
		started = true;
		ShowBubbles(false, true);
	}

	public bool IsStarted() { return started; }

	public bool IsShown() { return shown; }

	public void Stop()
	{
		ShowBubbles(false, false);
		started = false;
	}

	public void Pause()
	{
		ShowBubbles(false, false);
	}

	// Shows (or hides) the bubbles of the enabled tabs, redrawn first when refresh is set.
	public void ShowBubbles(bool refresh, bool show)
	{
		shown = show;
		for (int i = 0; i < Bubbles.Count; i++)
		{
			ShowBubble(i, refresh);
		}
	}

	private void ShowBubble(int index, bool refresh)
	{
		PreviewOverlayForm bubble = Bubbles[index];
		if (shown && Workspace.Tabs[index].IsEnabled)
		{
			bubble.Opacity = Workspace.Options.opacity / 100d;
			if (refresh)
			{
				bubble.RefreshSelection();
			}
			bubble.ShowOverlay();
		}
		else
		{
			bubble.HideOverlay();
		}
	}

	// Makes the bubbles of the tabs anew.
	public void RecreateBubbles()
	{
		foreach (PreviewOverlayForm bubble in Bubbles)
		{
			bubble.HideOverlay();
			bubble.Dispose();
		}
		Bubbles.Clear();
		foreach (AppSettings tab in Workspace.Tabs)
		{
			AddBubble(tab);
		}
	}

	// Makes the bubble of a new tab.
	public void AddBubble(AppSettings tab)
	{
		PreviewOverlayForm bubble = new PreviewOverlayForm(Workspace, tab);
		bubble.SubscribeChanges(changes);
		bubble.TranslateResource(language, languagePrefix);
		Bubbles.Add(bubble);
		ShowBubble(Bubbles.Count - 1, false);
		ReloadOptionsPanel();
	}

	// Enables (shows) or disables (hides) one tab.
	public bool EnableTab(int index, bool enable, bool show)
	{
		if (Workspace == null || index < 0 || index >= Bubbles.Count)
		{
			return false;
		}
		Workspace.Tabs[index].IsEnabled = enable;
		shown = show;
		ShowBubble(index, false);
		ReloadOptionsPanel();
		return true;
	}

	// The language the bubbles' menus take their texts from, under the prefix; the panel is bound to it too
	// (the Workspace2 binds its panel again under its own prefix, the Device does not).
	public void SetLanguage(SelectionManager selection, string prefix)
	{
		language = selection;
		languagePrefix = prefix + StringTable.Get(-300769674);
		OptionsPanel.SaveTo(selection, prefix);
	}

	// The language changed: the bubbles' menus and the options panel take their texts again.
	public void UpdateLanguage()
	{
		foreach (PreviewOverlayForm bubble in Bubbles)
		{
			bubble.TranslateResource(language, languagePrefix);
		}
		OptionsPanel.RefreshPages();
	}

	// Before saving: each bubble keeps where it stands.
	public void StoreBubblePositions()
	{
		foreach (PreviewOverlayForm bubble in Bubbles)
		{
			bubble.ReapplyPosition();
		}
	}

	// Redraws all bubbles.
	public void RefreshBubbles()
	{
		foreach (PreviewOverlayForm bubble in Bubbles)
		{
			bubble.RefreshSelection();
		}
	}

	// Loads the options panel from the tabs again.
	public void ReloadOptionsPanel()
	{
		OptionsPanel.LoadSettings();
	}
}
