/*
 * Holds a file path with a display label and serves as a list item whose text comes from ToString,
 * falling back to the path when the label is null or empty.
 */
global using ProfileItem = NamedPath;

using System.IO;

public sealed class NamedPath
{
    public string DisplayName = string.Empty;
    public string FilePath = string.Empty;
    // The preset panels know it as ProfileItem.
    public NamedPath()
    {
    }
    public NamedPath(string displayName, string filePath)
    {
        this.DisplayName = displayName;
        this.FilePath = filePath;
    }
    /// <summary>
    /// The label defaults to the file name without folder or extension, so notes.txt gives notes.
    /// </summary>
    public NamedPath(string filePath)
    {
        this.DisplayName = Path.GetFileNameWithoutExtension(filePath);
        this.FilePath = filePath;
    }
    public override string ToString()
    {
        if (!string.IsNullOrEmpty(DisplayName))
        {
            return DisplayName;
        }
        return FilePath;
    }
}
