using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class MainWindowSettings : SerializableSection
{
    public FormWindowState WindowState;

    public int Monitor;

    public bool Locked;

    public double Left = double.MinValue;

    public double Top = double.MinValue;

    public double Width = double.MinValue;

    public double Height = double.MinValue;

    public int ViewMode = 1;

    public bool ShowToolbar = true;

    public int SortMode = 1;

    public int ItemCount = 5;

    public bool ConfirmDelete = true;

    public bool ShowStatusBar = true;

    public LayoutSettings3 Layout = new LayoutSettings3();

    public LayoutSettings Panels = new LayoutSettings();

    public MainWindowSettings()
    {
    }

    public override bool ReadFrom(ConfigReader obj, string name)
    {
        WindowState = (System.Windows.Forms.FormWindowState)ValueConverter.ParseInt(obj.GetValue(name + StringTable.Get(-300770168), string.Empty), 0);
        Monitor = ValueConverter.ParseInt(obj.GetValue(name + StringTable.Get(-300770147), string.Empty), int.MinValue);
        Left = ValueConverter.ParseDouble(obj.GetValue(name + StringTable.Get(-300770120), string.Empty), double.MinValue);
        Top = ValueConverter.ParseDouble(obj.GetValue(name + StringTable.Get(-300770112), string.Empty), double.MinValue);
        Width = ValueConverter.ParseDouble(obj.GetValue(name + StringTable.Get(-300770072), string.Empty), double.MinValue);
        Height = ValueConverter.ParseDouble(obj.GetValue(name + StringTable.Get(-300770060), string.Empty), double.MinValue);
        ViewMode = ValueConverter.ParseInt(obj.GetValue(name + StringTable.Get(-300769517), string.Empty), 1);
        ShowToolbar = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300769478), string.Empty), true);
        SortMode = ValueConverter.ParseInt(obj.GetValue(name + StringTable.Get(-300769469), string.Empty), 1);
        ItemCount = ValueConverter.ParseInt(obj.GetValue(name + StringTable.Get(-300789697), string.Empty), 5);
        ConfirmDelete = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300789671), string.Empty), true);
        ShowStatusBar = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300789639), string.Empty), true);
        Locked = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300789606), string.Empty), false);
        bool result = Panels.ReadFrom(obj, name + StringTable.Get(-300769429)) && Layout.ReadFrom(obj, name + StringTable.Get(-300769415));
        if (Panels.Mode == 0)
        {
            Panels.Rows = -1;
        }
        else
        {
            Panels.Columns = -1;
        }
        return result;
    }

    public override bool WriteTo(StringBuilder report)
    {
        report.AppendLine(StringTable.Get(-300769397));
        report.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769384), (int)WindowState));
        report.AppendLine(StringTable.Get(-300769388));
        report.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769369), Monitor));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769358), Left));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769334), Top));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769342), Width));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300769314), Height));
        report.AppendLine(StringTable.Get(-300769299));
        report.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769281), ViewMode));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300769791), ShowToolbar));
        report.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300769775), SortMode));
        report.AppendLine(StringTable.Get(-300769760));
        report.AppendLine(StringTable.Get(-300789583));
        report.AppendLine(StringTable.Get(-300789567));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), ConfirmDelete));
        report.AppendLine(StringTable.Get(-300789549));
        report.AppendLine(StringTable.Get(-300789532));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), ShowStatusBar));
        report.AppendLine(StringTable.Get(-300788981));
        report.AppendLine(StringTable.Get(-300788975));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300767111), Locked));
        report.AppendLine(StringTable.Get(-300788954));
        report.AppendLine(StringTable.Get(-300788914));
        report.AppendLine(StringTable.Get(-300769744));
        report.AppendLine(XmlHelper.WrapInt(StringTable.Get(-300788911), ItemCount));
        Panels.WriteTo(report);
        report.AppendLine(StringTable.Get(-300769727));
        report.AppendLine(StringTable.Get(-300769711));
        Layout.WriteTo(report);
        report.AppendLine(StringTable.Get(-300769694));
        return true;
    }
}
