using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

public sealed class DataFolderSelector : XmlConfigLoader
{
    private string selectedPath = string.Empty;
    private string defaultPath = string.Empty;

    public DataFolderSelector()
    {
    }

    public bool Load()
    {
        this.defaultPath = this.FindDefaultPath();
        return this.LoadFile(Application.ExecutablePath + StringTable.Get(-300754740));
    }

    public string GetPath()
    {
        if (!string.IsNullOrEmpty(this.selectedPath))
        {
            return this.selectedPath;
        }
        return this.defaultPath;
    }

    public int SetSelectedPath(string path)
    {
        string previous = this.selectedPath;
        string candidate = path;
        if (string.IsNullOrEmpty(candidate))
        {
            candidate = string.Empty;
        }
        else if (string.Compare(candidate, this.defaultPath, true) == 0)
        {
            candidate = string.Empty;
        }
        else
        {
            candidate = path;
        }
        if (string.Compare(this.selectedPath, candidate, true) == 0)
        {
            return 0;
        }
        this.selectedPath = candidate;
        if (this.Save())
        {
            return 1;
        }
        this.selectedPath = previous;
        return 2;
    }

    protected bool Save()
    {
        return this.SaveToFile(Application.ExecutablePath + StringTable.Get(-300754740));
    }

    protected override bool ReadSection(ConfigReader reader)
    {
        this.selectedPath = reader.GetValue(StringTable.Get(-300754723), string.Empty);
        return true;
    }

    protected override bool WriteText(StringBuilder builder)
    {
        builder.AppendLine(StringTable.Get(-300769621));
        builder.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300754718), this.selectedPath));
        builder.AppendLine(StringTable.Get(-300769582));
        return true;
    }

    protected string FindDefaultPath()
    {
        List<string> candidates;
        string largestPath, lastFoundPath;
        long largestLength;
        string folder, file;
        long length;
        try
        {
            candidates = new List<string>();
            candidates.Add(Application.StartupPath);
            candidates.Add(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + StringTable.Get(-300754701));
            candidates.Add(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + StringTable.Get(-300754701));
            largestPath = string.Empty;
            lastFoundPath = string.Empty;
            largestLength = 0L;
            foreach (string candidate in candidates)
            {
                folder = candidate + StringTable.Get(-300754151);
                file = folder + StringTable.Get(-300754134);
                try
                {
                    length = 0L;
                    if (!FileHelper.DirectoryExists(folder) || !FileHelper.CanOpenForWrite(file) || !FileHelper.TryGetFileLength(file, ref length))
                    {
                        continue;
                    }
                    lastFoundPath = candidate;
                    if (length <= largestLength)
                    {
                        continue;
                    }
                    largestLength = length;
                    largestPath = candidate;
                }
                catch { }
            }
            if (!string.IsNullOrEmpty(largestPath))
            {
                return largestPath;
            }
            if (!string.IsNullOrEmpty(lastFoundPath))
            {
                return lastFoundPath;
            }
        }
        catch { }
        return Application.StartupPath;
    }
}
