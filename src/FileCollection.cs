using System.Collections.Generic;
using System.IO;

/// <summary>
/// One project file: where it came from (SourcePath), its name (Name) in the project folder, and a description.
/// </summary>
public sealed class FileDescriptor
{
	public string SourcePath = string.Empty;
	public string Name = string.Empty;
	public string Description = string.Empty;

	// Takes a file that is to go into the folder: its name there is its own name, made unique with a number.
	public void SetSource(string source, string folder)
	{
		SourcePath = source;
		string name = Path.GetFileNameWithoutExtension(source);
		string ext = Path.GetExtension(source);
		Name = name + ext;
		for (int i = 2; File.Exists(Path.Combine(folder, Name)); i++)
		{
			Name = name + " (" + i + ")" + ext;
		}
		Description = name;
	}
}

/// <summary>
/// The files of a project.
/// </summary>
public sealed class FileCollection
{
	private List<FileDescriptor> files = new List<FileDescriptor>();

	public int GetCount()
	{
		return files.Count;
	}

	public FileDescriptor GetItem(int index)
	{
		return files[index];
	}

	public void Add(FileDescriptor file)
	{
		files.Add(file);
	}
}
