using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class WindowBoundsSettings : SerializableSection
{
    public FormWindowState WindowState;

    public int Monitor;

    public double Left = double.MinValue;

    public double Top = double.MinValue;

    public double Width = double.MinValue;

    public double Height = double.MinValue;

    public WindowBoundsSettings()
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
        return base.ReadFrom(obj, name);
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
        report.AppendLine(StringTable.Get(-300769760));
        return base.WriteTo(report);
    }
}
