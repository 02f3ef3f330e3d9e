using System;
using System.Collections.Generic;
using System.Windows.Forms;

public static class Program
{
	public const string Usage = "usage: DesktopSuite.exe editor [/save|/print] FILE | editor --settings | workspace | player [FILES] | timer | desktop [TABSET] | apps [SETTINGS]";

	// The data folder every app keeps its settings in, as DataFolderSelector resolves it.
	public static string DataFolder;

	[STAThread]
	public static int Main(string[] args)
	{
		Application.EnableVisualStyles();
		DataFolderSelector selector = new DataFolderSelector();
		selector.Load();
		DataFolder = selector.GetPath();
		List<string> rest = new List<string>(args);
		string app = rest.Count > 0 ? rest[0].ToLowerInvariant() : string.Empty;
		if (rest.Count > 0)
		{
			rest.RemoveAt(0);
		}
		switch (app)
		{
			case "workspace":
				Workspace workspace = new Workspace();
				workspace.Load();
				Application.Run(OpenWorkspace(workspace));
				workspace.Save();
				return 0;
			case "timer":
				ClientSession session = new ClientSession();
				session.Load();
				Application.Run(new TimerForm(session));
				session.Save();
				return 0;
			case "editor":
				return RunEditor(rest);
			case "player":
				AppContext player = new AppContext();
				player.LoadSettings();
				player.Start(rest);
				Application.Run(player.Session);
				player.SaveSettings();
				return 0;
			case "desktop":
				Workspace2 desktop = new Workspace2();
				if (!desktop.TryOpenFiles(rest))
				{
					Console.Error.WriteLine("cannot open the tab set " + string.Join(" ", rest.ToArray()));
					return 2;
				}
				desktop.ShowView();
				Application.Run(OpenDesktop(desktop, desktop.GetOptionsPanel()));
				desktop.TrySave(false);
				return 0;
			case "apps":
				Device device = new Device();
				if (!device.Load(rest))
				{
					Console.Error.WriteLine("cannot open the settings " + string.Join(" ", rest.ToArray()));
					return 2;
				}
				device.Play();
				Application.Run(OpenDesktop(device, device.GetControlPanel()));
				device.Evaluate(false);
				return 0;
			default:
				Console.Error.WriteLine(Usage);
				return 1;
		}
	}

	// The workspace's settings window: OptionsPanel in the tray window, the tray icon showing the host's icon
	// and a menu to show the window again or quit; every change is saved to the data folder.
	public static HostedForm OpenWorkspace(Workspace workspace)
	{
		OptionsPanel panel = new OptionsPanel(workspace);
		HostedForm form = new HostedForm();
		form.Text = workspace.GetTitle();
		form.MinimumSize = form.Size;
		TrayMinimizer tray = form.GetHost();
		tray.GetTrayIcon().Icon = workspace.GetIcon();
		tray.GetTrayIcon().Text = workspace.GetTitle();
		tray.GetTrayMenu().Items.Add("Show", null, delegate { form.Reload(); });
		tray.GetTrayMenu().Items.Add("Exit", null, delegate { form.Close(); });
		// The About page shows the host's record; a click on its link starts the record's description.
		foreach (OwnerDrawListBox.ListEntry entry in ((ListBox)panel.Controls.Find(StringTable.Get(-300769138), true)[0]).Items)
		{
			if (entry.Value is AboutPanel)
			{
				((AboutPanel)entry.Value).BindProfile(workspace.GetAboutRecord(), null);
			}
		}
		panel.AddSelectionChanged(delegate { workspace.Save(); });
		form.SetRootNode(panel);
		// The first showing parks the window in the tray (HostedForm.OnLoad); show it again, centred.
		form.Load += delegate { form.BeginInvoke((MethodInvoker)form.Reload); };
		return form;
	}

	// editor [/save|/print] FILE: mode 0 edits FILE, /save (1) saves it with no window and exits, /print (2) prints it and exits.
	private static int RunEditor(List<string> args)
	{
		if (args.Count == 1 && args[0].ToLowerInvariant() == "--settings")
		{
			AppContext3 settings = new AppContext3();
			Application.Run(OpenEditorSettings(settings));
			settings.Options.SaveToFile(EditorSettingsFile());
			return 0;
		}
		int mode = 0;
		if (args.Count > 0 && args[0].ToLowerInvariant() == "/save")
		{
			mode = 1;
			args.RemoveAt(0);
		}
		else if (args.Count > 0 && args[0].ToLowerInvariant() == "/print")
		{
			mode = 2;
			args.RemoveAt(0);
		}
		if (args.Count != 1)
		{
			Console.Error.WriteLine(Usage);
			return 1;
		}
		AppContext3 context = new AppContext3();
		Application.Run(OpenEditor(context, args[0], mode));
		context.Options.SaveToFile(EditorSettingsFile());
		return 0;
	}

	// The editor's settings window: its title styles and grid layout pages on the editor's settings, saved on every change.
	public static SettingsHostForm OpenEditorSettings(AppContext3 context)
	{
		context.Options.LoadFile(EditorSettingsFile());
		EditorOptionsPanel panel = new EditorOptionsPanel(context);
		SettingsHostForm form = new SettingsHostForm();
		form.Text = panel.GetTitle();
		panel.AddSelectionChanged(delegate { context.Options.SaveToFile(EditorSettingsFile()); });
		form.SetRootNode(panel);
		return form;
	}

	public static string EditorSettingsFile()
	{
		return System.IO.Path.Combine(DataFolder, "Editor.xml");
	}

	// Loads the editor's settings into the context and makes the window for FILE (a missing FILE is a new document).
	public static MainForm OpenEditor(AppContext3 context, string file, int mode)
	{
		context.Options.LoadFile(EditorSettingsFile());
		MainForm form = new MainForm(context, new Document(System.IO.Path.GetFullPath(file)), mode);
		form.SetIsNewDocument(!System.IO.File.Exists(file));
		return form;
	}

	// The desktop hosts' run: the manager window holds the options panel; a user close hides it, and a bubble's
	// "open manager" shows it again. It shows at the start when no bubble is shown; its Exit button ends the run.
	public static ApplicationContext OpenDesktop(AppContext2 host, ControlPanel panel)
	{
		SettingsHostForm manager = new SettingsHostForm();
		manager.Text = panel.GetTitle();
		manager.ClientSize = new System.Drawing.Size(panel.Width, panel.Height + 25);
		manager.SetRootNode(panel);
		manager.FormClosing += delegate (object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				manager.Hide();
			}
		};
		Workspace2 workspace = host as Workspace2;
		if (workspace != null)
		{
			workspace.SettingChanged += delegate (object sender, string name, object data)
			{
				if (name == StringTable.Get(-300758097))
				{
					manager.Show();
					manager.Activate();
				}
			};
		}
		if (workspace == null || !workspace.Tabs.Exists(delegate (AppSettings tab) { return tab.IsEnabled; }))
		{
			manager.Show();
		}
		return new ApplicationContext();
	}
}
