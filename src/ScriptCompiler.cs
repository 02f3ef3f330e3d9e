global using ParameterBuilder = ScriptCompiler;

using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads the desktop's command line: the first argument is the tab-set file (default Desktop.xml in the data folder).
/// Next to it, a folder of the same name holds the tab files and the project files; the presets are kept in the
/// data folder.
/// </summary>
public class ScriptCompiler
{
	private string mainFile = string.Empty;

	private static string DataFolder()
	{
		return Program.DataFolder ?? System.AppDomain.CurrentDomain.BaseDirectory;
	}

	// Takes the arguments and loads the tab-set file into the loader; the project files are those of its folder.
	public void Load(List<string> args, ProjectLoader loader)
	{
		mainFile = Path.GetFullPath(args != null && args.Count > 0 ? args[0] : Path.Combine(DataFolder(), "Desktop.xml"));
		loader.LoadFile(mainFile);
		foreach (string file in FileListing.GetFiles(GetOutputFolder(), "*", false))
		{
			FileDescriptor descriptor = new FileDescriptor();
			descriptor.SourcePath = file;
			descriptor.Name = Path.GetFileName(file);
			descriptor.Description = Path.GetFileNameWithoutExtension(file);
			loader.Files.Add(descriptor);
		}
	}

	// The languages: each file Languages/NAME.txt in the data folder holds "key<TAB>text" lines.
	public Dictionary<string, Dictionary<string, string>> GetLanguages()
	{
		Dictionary<string, Dictionary<string, string>> languages = new Dictionary<string, Dictionary<string, string>>();
		foreach (string file in FileListing.GetFiles(Path.Combine(DataFolder(), "Languages"), ".txt", false))
		{
			Dictionary<string, string> texts = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
				{
					texts[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			}
			languages[Path.GetFileNameWithoutExtension(file)] = texts;
		}
		return languages;
	}

	// The tab-set file.
	public string GetFileName()
	{
		return mainFile;
	}

	// The folder of the tab files, ending in a separator.
	public string GetTabsFolder()
	{
		return Path.Combine(Path.GetDirectoryName(mainFile), Path.GetFileNameWithoutExtension(mainFile)) + "/";
	}

	// The folder project files dropped from the Desktop are moved into.
	public string GetOutputFolder()
	{
		return GetTabsFolder() + "Files";
	}

	// The folder of the theme and grid presets.
	public string GetSettingsFolder()
	{
		return Path.Combine(DataFolder(), "Presets");
	}

	// The folder whose subfolders are the picture sets a theme can name.
	public string GetThemesFolder()
	{
		return Path.Combine(DataFolder(), "Themes");
	}
}
