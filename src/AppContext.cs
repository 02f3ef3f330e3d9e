using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

// The player's host: its options, the hub its windows talk through, the playback, the folders it keeps
// its files in and the play-list. It shadows System.AppContext in the global namespace.
public sealed class AppContext
{
	public PlayerOptions Options = new PlayerOptions();
	public AdvancedSettings Browser = new AdvancedSettings();
	public PlayerOutput Output;
	public PlaybackState Playback;
	public PlayerFolders Folders = new PlayerFolders();
	public PlayerPreferences Preferences = new PlayerPreferences();
	public Playlist Playlist;
	public ApplicationContext Session = new ApplicationContext();
	public MainForm2 MainWindow;
	public HostedForm OptionsWindow;

	public AppContext()
	{
		Output = new PlayerOutput(this);
		Playback = new PlaybackState(this);
		Playlist = new Playlist(this);
	}

	public string GetTitle()
	{
		return StringTable.Get(-300773591);
	}

	public Icon GetIcon()
	{
		return AppResources.GetIcon05();
	}

	// The options pages; a change repaints the view.
	public ControlPanel GetControlPanel()
	{
		OptionsView view = new OptionsView(this);
		view.AddSelectionChangedHandler(delegate { Output.RefreshView(); });
		return view;
	}

	public void LoadSettings()
	{
		Options.LoadFile(Folders.GetOptionsFile());
		Browser.LoadFile(Folders.GetBrowserFile());
	}

	public void SaveSettings()
	{
		if (MainWindow != null)
		{
			MainWindow.SaveSettings();
		}
		Options.SaveToFile(Folders.GetOptionsFile());
		Browser.SaveToFile(Folders.GetBrowserFile());
		// Saving is the run's last step: the windows go now, not in finalizers, where under Mono the filter box
		// lays its strip out with fonts already freed and the tray icon writes to a closed display (a fatal error).
		if (MainWindow != null)
		{
			MainWindow.Dispose();
			OptionsWindow.Dispose();
		}
	}

	// Opens the main window and the tray window with the options, then loads the files (folders and
	// play-list files give their items) and plays them.
	public void Start(List<string> files)
	{
		MainWindow = new MainForm2(this);
		MainWindow.Initialize();
		MainWindow.Show();
		OptionsWindow = new HostedForm();
		OptionsWindow.Text = GetTitle();
		OptionsWindow.MinimumSize = new Size(640, 480);
		OptionsWindow.SetRootNode(GetControlPanel());
		// The first showing parks the window in the tray (HostedForm.OnLoad); show it again.
		OptionsWindow.Load += delegate { OptionsWindow.BeginInvoke((MethodInvoker)OptionsWindow.Reload); };
		TrayMinimizer tray = OptionsWindow.GetHost();
		tray.GetTrayIcon().Icon = GetIcon();
		tray.GetTrayIcon().Text = GetTitle();
		tray.GetTrayMenu().Items.Add("Show player", null, delegate { ShowMainWindow(); });
		tray.GetTrayMenu().Items.Add("Options", null, delegate { OptionsWindow.Reload(); });
		tray.GetTrayMenu().Items.Add("Exit", null, delegate { Session.ExitThread(); });
		foreach (string file in files)
		{
			Playlist.LoadFromFile(file);
		}
		if (Playlist.Count > 0)
		{
			Output.Play();
		}
	}

	public void ShowMainWindow()
	{
		MainWindow.Show();
		MainWindow.WindowState = FormWindowState.Normal;
		MainWindow.Activate();
	}
}

// The folders of the player's files, in the data folder.
public sealed class PlayerFolders
{
	private string Root()
	{
		return Program.DataFolder ?? string.Empty;
	}

	// Where the style schemes are saved.
	public string GetSettingsPath()
	{
		return Path.Combine(Root(), "Schemes");
	}

	// Where each image set has its sub-folder.
	public string GetProfilesPath()
	{
		return Path.Combine(Root(), "Profiles");
	}

	// The folder the image sets' pictures are read from.
	public string GetFolder()
	{
		return GetProfilesPath();
	}

	public string GetOptionsFile()
	{
		return Path.Combine(Root(), "Player.xml");
	}

	public string GetBrowserFile()
	{
		return Path.Combine(Root(), "Browser.xml");
	}
}

public sealed class PlayerPreferences
{
	public int ViewMode = 1;
}

// Plays the play-list as a slideshow on the view: each page runs its time, then the next comes.
public sealed class PlaybackState
{
	public const int Stopped = 0;
	public const int Playing = 1;
	public const int Paused = 2;

	private AppContext context;
	private Timer timer = new Timer();
	public BaseOverlay View;
	public int State;

	public PlaybackState(AppContext context)
	{
		this.context = context;
		View = new ClickOverlay(context);
		View.SetHost(context);
		timer.Interval = 200;
		timer.Tick += OnTick;
		timer.Start();
	}

	public BaseOverlay Overlay
	{
		get { return View; }
	}

	public bool IsActive()
	{
		return State != Stopped;
	}

	public void SetState(int state)
	{
		State = state;
		View.Run(state == Playing);
	}

	// At the end of a page the next one comes; at the end of the list the page starts again if the list
	// repeats, else the playback stops.
	public void OnTick(object sender, EventArgs e)
	{
		if (State != Playing || View.GetElapsedMilliseconds() < View.GetDurationMilliseconds())
		{
			return;
		}
		int index = context.Playlist.GetCurrentIndex();
		context.Output.Next();
		if (index == context.Playlist.GetCurrentIndex())
		{
			if (context.Options.Repeat)
			{
				View.Seek(0d);
			}
			else
			{
				context.Output.Stop();
			}
		}
	}
}

// The player's options, kept in one settings file.
public sealed class PlayerOptions : XmlConfigLoader
{
	public bool bPause;
	public bool bPlay = true;
	public bool bOutputWnd = true;
	public bool bAutoOpenWindow;
	public bool bForceSD;
	public bool bLogOutOnDrop;
	public double DisplayPosition;
	public bool UpdateExclusive;
	public bool autoStart_Is_RepeatList;
	public bool autoStart_Is_RepeatRand;
	public bool showList = true;
	public bool showBrowser = true;
	public string filterHistory = string.Empty;
	public int listSplit;
	public int browserSplit;
	public string listColumns = string.Empty;
	public string browseFolder = string.Empty;
	public int displayPreset;
	public double displayMargin = 1d;
	public Color displayColor = Color.Black;
	public ProfileSet profiles = new ProfileSet();

	public PlayerOptions()
	{
		ConfigEntry title = new ConfigEntry("Title", StringTable.Get(-300784051) + "  " + StringTable.Get(-300784037));
		title.properties.flags = 2;
		title.details.normalStyle.lineColor = Color.White;
		title.details.normalStyle.SetStyle(0);
		profiles.sections.Add(title);
	}

	public bool Repeat
	{
		get { return autoStart_Is_RepeatList; }
		set { autoStart_Is_RepeatList = value; }
	}

	public bool Shuffle
	{
		get { return autoStart_Is_RepeatRand; }
		set { autoStart_Is_RepeatRand = value; }
	}

	protected override bool ReadSection(ConfigReader reader)
	{
		string root = StringTable.Get(-300769621).Trim('<', '>') + StringTable.Get(-300769674);
		bPause = ValueConverter.ParseBool(reader.GetValue(root + "Pause", null), bPause);
		bPlay = ValueConverter.ParseBool(reader.GetValue(root + "Play", null), bPlay);
		bOutputWnd = ValueConverter.ParseBool(reader.GetValue(root + "OutputWindow", null), bOutputWnd);
		bAutoOpenWindow = ValueConverter.ParseBool(reader.GetValue(root + "AutoOpenWindow", null), bAutoOpenWindow);
		bForceSD = ValueConverter.ParseBool(reader.GetValue(root + "ForceSD", null), bForceSD);
		bLogOutOnDrop = ValueConverter.ParseBool(reader.GetValue(root + "LogOutOnDrop", null), bLogOutOnDrop);
		DisplayPosition = ValueConverter.ParseDouble(reader.GetValue(root + "Position", null), DisplayPosition);
		autoStart_Is_RepeatList = ValueConverter.ParseBool(reader.GetValue(root + "Repeat", null), autoStart_Is_RepeatList);
		autoStart_Is_RepeatRand = ValueConverter.ParseBool(reader.GetValue(root + "Shuffle", null), autoStart_Is_RepeatRand);
		showList = ValueConverter.ParseBool(reader.GetValue(root + "ShowList", null), showList);
		showBrowser = ValueConverter.ParseBool(reader.GetValue(root + "ShowBrowser", null), showBrowser);
		filterHistory = reader.GetValue(root + "FilterHistory", filterHistory);
		listSplit = ValueConverter.ParseInt(reader.GetValue(root + "ListSplit", null), listSplit);
		browserSplit = ValueConverter.ParseInt(reader.GetValue(root + "BrowserSplit", null), browserSplit);
		listColumns = reader.GetValue(root + "ListColumns", listColumns);
		browseFolder = reader.GetValue(root + "BrowseFolder", browseFolder);
		displayPreset = ValueConverter.ParseInt(reader.GetValue(root + "DisplayPreset", null), displayPreset);
		displayMargin = ValueConverter.ParseDouble(reader.GetValue(root + "DisplayMargin", null), displayMargin);
		displayColor = ValueConverter.ParseColor(reader.GetValue(root + "DisplayColor", null), displayColor);
		if (reader.GetValue(root + "Profiles.Timers.StationCount", null) != null)
		{
			profiles.ReadFrom(reader, root + "Profiles.");
		}
		return true;
	}

	protected override bool WriteText(StringBuilder builder)
	{
		builder.AppendLine(StringTable.Get(-300769621));
		builder.AppendLine(XmlHelper.WrapBool("Pause", bPause));
		builder.AppendLine(XmlHelper.WrapBool("Play", bPlay));
		builder.AppendLine(XmlHelper.WrapBool("OutputWindow", bOutputWnd));
		builder.AppendLine(XmlHelper.WrapBool("AutoOpenWindow", bAutoOpenWindow));
		builder.AppendLine(XmlHelper.WrapBool("ForceSD", bForceSD));
		builder.AppendLine(XmlHelper.WrapBool("LogOutOnDrop", bLogOutOnDrop));
		builder.AppendLine(XmlHelper.WrapDouble("Position", DisplayPosition));
		builder.AppendLine(XmlHelper.WrapBool("Repeat", autoStart_Is_RepeatList));
		builder.AppendLine(XmlHelper.WrapBool("Shuffle", autoStart_Is_RepeatRand));
		builder.AppendLine(XmlHelper.WrapBool("ShowList", showList));
		builder.AppendLine(XmlHelper.WrapBool("ShowBrowser", showBrowser));
		builder.AppendLine(XmlHelper.WrapElement("FilterHistory", filterHistory));
		builder.AppendLine(XmlHelper.WrapInt("ListSplit", listSplit));
		builder.AppendLine(XmlHelper.WrapInt("BrowserSplit", browserSplit));
		builder.AppendLine(XmlHelper.WrapElement("ListColumns", listColumns));
		builder.AppendLine(XmlHelper.WrapElement("BrowseFolder", browseFolder));
		builder.AppendLine(XmlHelper.WrapInt("DisplayPreset", displayPreset));
		builder.AppendLine(XmlHelper.WrapDouble("DisplayMargin", displayMargin));
		builder.AppendLine(XmlHelper.WrapColor("DisplayColor", displayColor));
		builder.AppendLine("<Profiles>");
		profiles.WriteTo(builder);
		builder.AppendLine("</Profiles>");
		builder.AppendLine(StringTable.Get(-300769582));
		return true;
	}
}
