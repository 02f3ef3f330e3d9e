using System;
using System.Collections.Generic;
using System.Windows.Forms;

public static class Program
{
	public const string Usage = "usage: DesktopSuite.exe editor [/save|/print] FILE | workspace";

	// The data folder every app keeps its settings in, as DataFolderSelector resolves it.
	public static string DataFolder;

	[STAThread]
	public static int Main(string[] args)
	{
		Application.EnableVisualStyles();
		DataFolderSelector selector = new DataFolderSelector();
		selector.HasDefaultFile();
		DataFolder = selector.GetPath();
		List<string> rest = new List<string>(args);
		string app = rest.Count > 0 ? rest[0].ToLowerInvariant() : string.Empty;
		if (rest.Count > 0)
		{
			rest.RemoveAt(0);
		}
		switch (app)
		{
			default:
				Console.Error.WriteLine(Usage);
				return 1;
		}
	}
}
