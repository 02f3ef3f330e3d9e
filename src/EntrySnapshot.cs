using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The three numbers of an installed program's identity blob.
/// </summary>
public sealed class IdentityData
{
    public int eub;
    public int euc;
    public int eud;
}

/// <summary>
/// Orders installed programs by name, case-insensitively.
/// </summary>
public sealed class EntryRecordComparer : IComparer<InstalledProgram>
{
    public int Compare(InstalledProgram a, InstalledProgram b)
    {
        return string.Compare(a.DisplayName, b.DisplayName, StringComparison.OrdinalIgnoreCase);
    }
}

/// <summary>
/// The names one installed program is found by: its name, the name of its install folder and its name with the publisher.
/// </summary>
public sealed class EntrySnapshot
{
    private InstalledProgram program;

    public EntrySnapshot(InstalledProgram program)
    {
        this.program = program;
    }

    public string GetName()
    {
        return program.DisplayName ?? string.Empty;
    }

    public string GetShortName()
    {
        return string.IsNullOrEmpty(program.InstallLocation) ? string.Empty : Path.GetFileName(program.InstallLocation.TrimEnd('\\', '/'));
    }

    public string GetDisplayName()
    {
        return string.IsNullOrEmpty(program.Publisher) ? GetName() : GetName() + " (" + program.Publisher + ")";
    }
}
