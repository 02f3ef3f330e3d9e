using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

// The hub the player's windows talk through: the commands of the menus and tool bars, and the events
// the play-list, the list views and the view listen to. Handlers get the event's data as the sender.
public sealed class PlayerOutput
{
	private AppContext context;
	private EventHandler itemsAdded;
	private EventHandler previousRequested;
	private EventHandler nextRequested;
	private EventHandler itemSelected;
	private EventHandler listSet;
	private EventHandler listCleared;
	private EventHandler positionChanged;
	private EventHandler filterChanged;
	private EventHandler folderSelected;
	private EventHandler pageRequested;
	private EventHandler screenClicked;
	private EventHandler offSelected;
	private EventHandler updateControl;
	private EventHandler refreshRequested;
	private EventHandler viewClicked;
	private AutoSaveTimer hideTimer = new AutoSaveTimer(3000);
	private ToolbarViewerForm viewer;
	private bool compact;
	private List<string> navigateHistory = new List<string>();
	private bool navigateFirst;
	private bool navigateKeepZoom;

	public PlayerOutput(AppContext context)
	{
		this.context = context;
		hideTimer.AddElapsedHandler(delegate { Raise(offSelected, this); });
	}

	private static void Raise(EventHandler handlers, object sender)
	{
		if (handlers != null)
		{
			handlers(sender, EventArgs.Empty);
		}
	}

	public ToolbarViewerForm GetViewer()
	{
		return viewer;
	}

	#region Handlers

	// "Add items": the sender is an ImportRequest.
	public void PlayList_To_ClearEvent(EventHandler handler) { itemsAdded += handler; }
	public void PrevMedia_InList_Event(EventHandler handler) { previousRequested += handler; }
	public void NextMedia_InList_Event(EventHandler handler) { nextRequested += handler; }
	// The sender is the index the user picked.
	public void SelectedMedia_InList_Event(EventHandler handler) { itemSelected += handler; }
	// The list got items: the sender is an ImportRequest (its items, whether the list was cleared first).
	public void AddListSetHandler(EventHandler handler) { listSet += handler; }
	public void AddListClearedHandler(EventHandler handler) { listCleared += handler; }
	// The sender is the index now played.
	public void AddPositionHandler(EventHandler handler) { positionChanged += handler; }
	// The sender is the filter text.
	public void AddFilterHandler(EventHandler handler) { filterChanged += handler; }
	// The sender is the folder chosen in the browser.
	public void AddFolderHandler(EventHandler handler) { folderSelected += handler; }
	// The sender is a PageEventArgs.
	public void AddPageRequestedHandler(EventHandler handler) { pageRequested += handler; }
	public void AddScreenClickedHandler(EventHandler handler) { screenClicked += handler; }
	public void AddOffSelectedHandler(EventHandler handler) { offSelected += handler; }
	public void AddUpdateControlHandler(EventHandler handler) { updateControl += handler; }
	public void AddRefreshHandler(EventHandler handler) { refreshRequested += handler; }
	// The sender is a DragState.
	public void AddClickHandler(EventHandler handler) { viewClicked += handler; }

	#endregion

	#region Play-list

	public void AddItems(DropData items, bool clear, bool play)
	{
		Raise(itemsAdded, new ImportRequest(items, clear, play));
	}

	// Adds what the paths hold (folders give their pictures, play-list files their entries).
	public void OpenPaths(IEnumerable<string> paths, bool play, bool clear)
	{
		DropData items = new DropData();
		foreach (string path in paths)
		{
			DropData found = StorageItems.StoragePath_To_Items(path);
			if (found != null)
			{
				items.AddRange(found);
			}
		}
		if (items.Count > 0)
		{
			AddItems(items, clear, play);
		}
	}

	public void PlayList_Clear()
	{
		Raise(listCleared, this);
	}

	public void PlayList_To_SetEvent(DropData items, bool clear, bool play)
	{
		Raise(listSet, new ImportRequest(items, clear, play));
	}

	public void PathPosition(int index)
	{
		Raise(positionChanged, index);
	}

	// Plays the entry the user picked.
	public void SelectIndex(int index)
	{
		if (index < 0 || index >= context.Playlist.Count)
		{
			return;
		}
		Raise(itemSelected, index);
		PathPosition(index);
		PlayerControl_To_SetEvent(context.Playlist[index].FullPath, 0d, true);
	}

	// Shows the file on the view from a part of its run, playing or paused; starting from a stop opens the
	// viewer when the options say so.
	public void PlayerControl_To_SetEvent(string path, double position, bool play)
	{
		bool starting = !context.Playback.IsActive();
		if (starting && context.Options.bOutputWnd && (viewer == null || !viewer.Visible))
		{
			ShowViewer(context.Options.bAutoOpenWindow);
		}
		Raise(pageRequested, new PageEventArgs(path, context.Playlist.GetCurrentIndex(), context.Playlist.Count));
		context.Playback.View.Seek(position);
		context.Playback.SetState(play ? PlaybackState.Playing : PlaybackState.Paused);
	}

	public void OnPageShown(object page, int index, int count)
	{
		if (viewer != null)
		{
			viewer.Text = context.GetTitle() + " - " + System.IO.Path.GetFileName(page as string) + " (" + (index + 1) + "/" + count + ")";
		}
	}

	#endregion

	#region View

	public void ProcessMouseMessage(Form form, Control control, int clicks, Point location, MouseButtons button)
	{
		Raise(viewClicked, new DragState(form, control, clicks, location, button));
	}

	public void NotifyMouseReset()
	{
		Raise(offSelected, this);
	}

	// Shows or hides the page controls; shown ones can hide again after a while.
	public void ShowControls(bool show, bool autoHide)
	{
		if (show)
		{
			context.Playback.View.ShowControls();
		}
		else
		{
			context.Playback.View.HideControls();
		}
		if (show && autoHide)
		{
			hideTimer.Restart();
		}
	}

	public void ShowViewer(bool fullscreen)
	{
		if (viewer == null)
		{
			viewer = new ToolbarViewerForm(context);
			viewer.Size = new Size(640, 480);
			viewer.EmbedHostedView();
		}
		viewer.SetFullscreen(fullscreen);
		viewer.Show();
		context.Playback.View.SetFullScreen(fullscreen);
		viewer.Activate();
		context.Playback.View.Focus();
	}

	public void ExitFullscreen()
	{
		ShowViewer(false);
	}

	public void CloseViewer()
	{
		if (viewer != null)
		{
			viewer.Hide();
		}
		if (compact)
		{
			compact = false;
			context.ShowMainWindow();
		}
	}

	#endregion

	#region Commands

	// Open files (into a cleared list, or added, playing the first new one or not).
	public void OpenFiles(bool play, bool clear)
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Title = StringTable.Get(-300774133);
			dialog.Filter = StringTable.Get(-300774117);
			dialog.Multiselect = true;
			if (dialog.ShowDialog(context.MainWindow) == DialogResult.OK)
			{
				OpenPaths(dialog.FileNames, play, clear);
			}
		}
	}

	// Open a folder.
	public void OpenFolder(bool play, bool clear)
	{
		using (FolderBrowserDialog dialog = new FolderBrowserDialog())
		{
			if (dialog.ShowDialog(context.MainWindow) == DialogResult.OK)
			{
				OpenPaths(new string[] { dialog.SelectedPath }, play, clear);
			}
		}
	}

	// Add files, add a folder.
	public void AddFiles() { OpenFiles(false, false); }

	public void AddFolder() { OpenFolder(false, false); }

	// Play: goes on after a pause, plays the current entry again after a stop, or the first one.
	public void Play()
	{
		if (context.Playback.State == PlaybackState.Paused)
		{
			context.Playback.SetState(PlaybackState.Playing);
		}
		else if (context.Playback.State == PlaybackState.Stopped)
		{
			int index = context.Playlist.GetCurrentIndex();
			if (index >= 0 && index < context.Playlist.Count)
			{
				PlayerControl_To_SetEvent(context.Playlist[index].FullPath, 0d, true);
			}
			else
			{
				Next();
			}
		}
	}

	public void Pause()
	{
		if (context.Playback.State == PlaybackState.Playing)
		{
			context.Playback.SetState(PlaybackState.Paused);
		}
	}

	public void TogglePlay()
	{
		if (context.Playback.State == PlaybackState.Playing)
		{
			Pause();
		}
		else
		{
			Play();
		}
	}

	public void Stop()
	{
		context.Playback.SetState(PlaybackState.Stopped);
		context.Playback.View.ClearPage();
	}

	public void Previous() { Raise(previousRequested, this); }

	public void Next() { Raise(nextRequested, this); }

	public void ToggleRepeat()
	{
		context.Options.Repeat = !context.Options.Repeat;
	}

	// Hide the main window (the tray icon brings it back).
	public void HideMainWindow()
	{
		context.MainWindow.Hide();
	}

	// Save the play-list to a file.
	public void SavePlaylist(bool unused)
	{
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Filter = "Play-lists (*" + StorageItems.ListExtension + ")|*" + StorageItems.ListExtension;
			dialog.DefaultExt = StorageItems.ListExtension;
			if (dialog.ShowDialog(context.MainWindow) == DialogResult.OK)
			{
				context.Playlist.SaveToFile(dialog.FileName);
			}
		}
	}

	// Filter the list.
	public void SetFilter(string text)
	{
		Raise(filterChanged, text);
	}

	public void BrowseFolder(string folder)
	{
		Raise(folderSelected, folder);
	}

	// Repaints the view (after its page styles changed).
	public void RefreshView()
	{
		Raise(refreshRequested, this);
	}

	// Compact mode: the viewer alone, until it is closed.
	public void ShowCompact(bool fullscreen)
	{
		compact = true;
		context.MainWindow.Hide();
		ShowViewer(fullscreen);
	}

	// "Navigate To": an entry by its number or a part of its name.
	public void ShowNavigateDialog()
	{
		ComboPromptDialog dialog = new ComboPromptDialog();
		dialog.SetItems(navigateHistory, navigateFirst, navigateKeepZoom);
		dialog.AddAcceptedHandler(delegate
		{
			navigateHistory = dialog.GetHistoryItems();
			navigateFirst = dialog.IsPrimaryChecked();
			navigateKeepZoom = dialog.IsSecondaryChecked();
			Navigate(dialog.GetSelectedText(), navigateFirst, navigateKeepZoom);
			dialog.Close();
		});
		dialog.AddCancelledHandler(delegate { dialog.Close(); });
		dialog.Show(context.MainWindow);
	}

	// Plays the entry with the number (from 1) or the first whose name holds the text; with none found,
	// the first entry when asked to. The zoom stays or goes back to fit.
	public bool Navigate(string text, bool firstIfNone, bool keepZoom)
	{
		int index = -1;
		int number;
		if (int.TryParse(text, out number))
		{
			index = number - 1;
		}
		else
		{
			for (int i = 0; i < context.Playlist.Count && index < 0 && !string.IsNullOrEmpty(text); i++)
			{
				if (context.Playlist[i].FileName.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					index = i;
				}
			}
		}
		if (index < 0 || index >= context.Playlist.Count)
		{
			if (!firstIfNone || context.Playlist.Count < 1)
			{
				return false;
			}
			index = 0;
		}
		double zoom = context.Playback.View.GetZoom();
		SelectIndex(index);
		context.Playback.View.SetZoom(keepZoom ? zoom : 1d);
		return true;
	}

	#endregion
}
