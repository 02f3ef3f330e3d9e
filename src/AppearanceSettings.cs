using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class AppearanceSettings : SerializableSection
{
    public FormWindowState WindowState;

    public int Monitor;

    public bool WordWrap;

    public double Left = double.MinValue;

    public double Top = double.MinValue;

    public double Width = double.MinValue;

    public double Height = double.MinValue;

    public bool ShowMenuBar = true;

    public bool ShowToolBar = true;

    public bool ShowStatusBar = true;

    public static Font DefaultFont = new Font(StringTable.Get(-300789109), 8f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point);

    public Font EditorFont = DefaultFont;

    public double Zoom = 1.0;

    public Color ForegroundColor = SystemColors.WindowText;

    public Color BackgroundColor = SystemColors.Window;

    public AppearanceSettings()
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
        ShowMenuBar = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300788894), string.Empty), true);
        WordWrap = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300788878), string.Empty), false);
        ShowToolBar = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300788857), string.Empty), true);
        ShowStatusBar = ValueConverter.ParseBool(obj.GetValue(name + StringTable.Get(-300788823), string.Empty), true);
        EditorFont = ValueConverter.ParseFont(obj.GetValue(name + StringTable.Get(-300788801), string.Empty), DefaultFont);
        Zoom = ValueConverter.ParseDouble(obj.GetValue(name + StringTable.Get(-300788799), string.Empty), 1.0);
        ForegroundColor = ValueConverter.ParseColor(obj.GetValue(name + StringTable.Get(-300788777), string.Empty), SystemColors.WindowText);
        BackgroundColor = ValueConverter.ParseColor(obj.GetValue(name + StringTable.Get(-300788740), string.Empty), SystemColors.Window);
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
        report.AppendLine(StringTable.Get(-300789241));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789230), ShowMenuBar));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789201), WordWrap));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789408), ShowToolBar));
        report.AppendLine(StringTable.Get(-300789187));
        report.AppendLine(StringTable.Get(-300806646));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789173), ShowStatusBar));
        report.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300756006), ValueConverter.FontToText(EditorFont)));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300789160), Zoom));
        report.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300789143), ForegroundColor));
        report.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300789127), BackgroundColor));
        report.AppendLine(StringTable.Get(-300806629));
        return base.WriteTo(report);
    }
}
