using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

public sealed class ColorSlot
{
    public int index;
    public SettingsBag settings = new SettingsBag();

    public ColorSlot()
    {
    }

    public ColorSlot(int index)
    {
        this.index = index;
    }

    public ColorSlot(int index, SettingsBag source)
    {
        this.index = index;
        if (source != null)
        {
            source.CopyTo(this.settings);
        }
    }

    public void CopyTo(ColorSlot target)
    {
        target.index = this.index;
        this.settings.CopyTo(target.settings);
    }
}
