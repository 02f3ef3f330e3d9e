/*
 * A process-wide list of EntrySnapshot objects built from the programs InstalledProgram reports.
 * It loads on first access and can be searched by any of three names.
 */
using System.Collections.Generic;

public sealed class ProfileList2 : List<EntrySnapshot>
{
    private static ProfileList2 instance = null;
    public ProfileList2()
    {
    }
    public static ProfileList2 GetInstance()
    {
        // Created and filled only on the first call; later calls return the same list without
        // reloading, so callers use Reload to pick up changes.
        if (ProfileList2.instance == null)
        {
            ProfileList2.instance = new ProfileList2();
            ProfileList2.instance.Reload();
        }
        return ProfileList2.instance;
    }
    public void Reload()
    {
        // Clearing first means a null read leaves the list empty rather than stale.
        this.Clear();
        List<InstalledProgram> programs = InstalledProgram.ReadInstalled();
        if (programs == null)
        {
            return;
        }
        EntrySnapshot snapshot;
        foreach (InstalledProgram program in programs)
        {
            snapshot = new EntrySnapshot(program);
            // Entries without a name are dropped.
            if (!string.IsNullOrEmpty(snapshot.GetName()))
            {
                this.Add(snapshot);
            }
        }
    }
    public int FindIndex(string name)
    {
        for (int index = 0; index < this.Count; index++)
        {
            // Case-insensitive match against the name, short name or display name; the first match
            // wins, and -1 means none.
            if (string.Compare(name, this[index].GetName(), true) == 0 || string.Compare(name, this[index].GetShortName(), true) == 0 || string.Compare(name, this[index].GetDisplayName(), true) == 0)
            {
                return index;
            }
        }
        return -1;
    }
}
