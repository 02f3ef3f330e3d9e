using System.Collections.Generic;

// Named settings of a ColorSlot.
public sealed class SettingsBag : Dictionary<string, string>
{
    public void CopyTo(SettingsBag target)
    {
        target.Clear();
        foreach (KeyValuePair<string, string> entry in this)
        {
            target[entry.Key] = entry.Value;
        }
    }
}
