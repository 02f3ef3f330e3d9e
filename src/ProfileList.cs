using System.Collections.Generic;
using System.IO;

/// <summary>
/// The theme presets of a folder, each named after its file.
/// </summary>
public sealed class ProfileList : List<ControlTheme>
{
	private List<string> files = new List<string>();

	public void Load(string folder)
	{
		Clear();
		files.Clear();
		List<string> found = FileListing.GetFilesWithExtension(folder, new ControlTheme().TypeKey(), false);
		found.Sort();
		foreach (string file in found)
		{
			ControlTheme theme = new ControlTheme();
			if (theme.LoadSection(file))
			{
				theme.Label = Path.GetFileNameWithoutExtension(file);
				Add(theme);
				files.Add(file);
			}
		}
	}

	public int IndexOfFile(string file)
	{
		return files.FindIndex(delegate (string f) { return string.Compare(Path.GetFullPath(f), Path.GetFullPath(file), true) == 0; });
	}
}
