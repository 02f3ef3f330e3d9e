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
        WindowState = (System.Windows.Forms.FormWindowState)ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770168), string.Empty), 0);
        Monitor = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770147), string.Empty), -2147483648);
        Left = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770120), string.Empty), -1.7976931348623157E+308);
        Top = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770112), string.Empty), -1.7976931348623157E+308);
        Width = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770072), string.Empty), -1.7976931348623157E+308);
        Height = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770060), string.Empty), -1.7976931348623157E+308);
        ViewMode = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300769517), string.Empty), 1);
        ShowToolbar = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300769478), string.Empty), true);
        SortMode = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300769469), string.Empty), 1);
        ItemCount = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300789697), string.Empty), 5);
        ConfirmDelete = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300789671), string.Empty), true);
        ShowStatusBar = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300789639), string.Empty), true);
        Locked = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300789606), string.Empty), false);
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

public sealed class FileEntryCollection : List<XmlSettingsDictionary>
{
    public FileEntryCollection()
    {
    }

    public void AddEntries(List<string> fileList)
    {
        for (int i = 0; i < fileList.Count; i++)
        {
            XmlSettingsDictionary entry = new XmlSettingsDictionary();
            if (entry.LoadFromFile(fileList[i]))
            {
                Add(entry);
            }
        }
    }

    public void AddFromFolder(string folder)
    {
        try
        {
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            List<string> fileList = new List<string>();
            if (Directory.Exists(folder))
            {
                string filter = StringTable.Get(-300746893);
                fileList.AddRange(Directory.GetFiles(folder, filter));
                if (Directory.Exists(folder + StringTable.Get(-300746878)))
                {
                    fileList.AddRange(Directory.GetFiles(folder + StringTable.Get(-300746878), filter));
                }
                if (Directory.Exists(folder + StringTable.Get(-300746861)))
                {
                    fileList.AddRange(Directory.GetFiles(folder + StringTable.Get(-300746861), filter));
                }
            }
            AddEntries(fileList);
        }
        catch
        {
        }
    }

    public int IndexOfEntry(string target)
    {
        for (int i = 0; i < Count; i++)
        {
            if (string.Compare(this[i].RootVersion, target, true) == 0)
            {
                return i;
            }
            if (this[i].FileName.IndexOf(target, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return i;
            }
        }
        return -1;
    }
}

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
        WindowState = (System.Windows.Forms.FormWindowState)ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770168), string.Empty), 0);
        Monitor = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770147), string.Empty), -2147483648);
        Left = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770120), string.Empty), -1.7976931348623157E+308);
        Top = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770112), string.Empty), -1.7976931348623157E+308);
        Width = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770072), string.Empty), -1.7976931348623157E+308);
        Height = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770060), string.Empty), -1.7976931348623157E+308);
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

public sealed class ShellFileOperations
{
    public ShellFileOperations()
    {
    }

    public bool DeleteFile(string file, bool deleteToRecycleBin)
    {
        List<string> list = new List<string>();
        list.Add(file);
        return DeleteFiles(list, deleteToRecycleBin);
    }

    public bool DeleteFiles(List<string> files, bool deleteToRecycleBin)
    {
        if (files == null || files.Count < 1)
        {
            return false;
        }
        NativeShell.FileOperationInfo tagSHFILEOPSTRUCT = default(NativeShell.FileOperationInfo);
        tagSHFILEOPSTRUCT.wFunc = 3;
        for (int i = 0; i < files.Count; i++)
        {
            tagSHFILEOPSTRUCT.pFrom += files[i];
            tagSHFILEOPSTRUCT.pFrom += '\0';
        }
        tagSHFILEOPSTRUCT.pFrom += '\0';
        if (deleteToRecycleBin)
        {
            tagSHFILEOPSTRUCT.fFlags = 64;
        }
        else
        {
            tagSHFILEOPSTRUCT.fFlags = 84;
        }
        NativeShell.Execute(ref tagSHFILEOPSTRUCT);
        return !tagSHFILEOPSTRUCT.fAnyOperationsAborted;
    }

    public bool CopyFile(string file, string dirTo)
    {
        List<string> list = new List<string>();
        list.Add(file);
        return CopyFiles(list, dirTo);
    }

    public bool CopyFiles(List<string> files, string dirTo)
    {
        if (files == null || files.Count < 1 || !Directory.Exists(dirTo))
        {
            return false;
        }
        NativeShell.FileOperationInfo tagSHFILEOPSTRUCT = default(NativeShell.FileOperationInfo);
        tagSHFILEOPSTRUCT.wFunc = 2;
        for (int i = 0; i < files.Count; i++)
        {
            tagSHFILEOPSTRUCT.pFrom += files[i];
            tagSHFILEOPSTRUCT.pFrom += '\0';
        }
        tagSHFILEOPSTRUCT.pFrom += '\0';
        tagSHFILEOPSTRUCT.pTo = dirTo + '\0' + '\0';
        NativeShell.Execute(ref tagSHFILEOPSTRUCT);
        return !tagSHFILEOPSTRUCT.fAnyOperationsAborted;
    }

    public bool MoveFile(string file, string dirTo)
    {
        List<string> list = new List<string>();
        list.Add(file);
        return MoveFiles(list, dirTo);
    }

    public bool MoveFiles(List<string> files, string dirTo)
    {
        if (files == null || files.Count < 1 || !Directory.Exists(dirTo))
        {
            return false;
        }
        NativeShell.FileOperationInfo tagSHFILEOPSTRUCT = default(NativeShell.FileOperationInfo);
        tagSHFILEOPSTRUCT.wFunc = 1;
        for (int i = 0; i < files.Count; i++)
        {
            tagSHFILEOPSTRUCT.pFrom += files[i];
            tagSHFILEOPSTRUCT.pFrom += '\0';
        }
        tagSHFILEOPSTRUCT.pFrom += '\0';
        tagSHFILEOPSTRUCT.pTo = dirTo + '\0' + '\0';
        NativeShell.Execute(ref tagSHFILEOPSTRUCT);
        return !tagSHFILEOPSTRUCT.fAnyOperationsAborted;
    }

    public static bool ExecuteFile(string file)
    {
        bool result;
        try
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
            {
                result = false;
            }
            else
            {
                NativeShell.ShellExecuteInfo tagSHELLEXECUTEINFO = default(NativeShell.ShellExecuteInfo);
                tagSHELLEXECUTEINFO.cbSize = Marshal.SizeOf(tagSHELLEXECUTEINFO);
                tagSHELLEXECUTEINFO.fMask = 12u;
                tagSHELLEXECUTEINFO.lpVerb = StringTable.Get(-300746846);
                tagSHELLEXECUTEINFO.lpFile = file;
                NativeShell.Execute(ref tagSHELLEXECUTEINFO);
                result = true;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    public static bool EditFile(string file)
    {
        bool result;
        try
        {
            NativeShell.ShellExecuteInfo tagSHELLEXECUTEINFO = default(NativeShell.ShellExecuteInfo);
            tagSHELLEXECUTEINFO.cbSize = Marshal.SizeOf(tagSHELLEXECUTEINFO);
            tagSHELLEXECUTEINFO.lpVerb = StringTable.Get(-300746827);
            tagSHELLEXECUTEINFO.lpFile = file;
            tagSHELLEXECUTEINFO.nShow = 1u;
            NativeShell.Execute(ref tagSHELLEXECUTEINFO);
            result = true;
        }
        catch
        {
            result = false;
        }
        return result;
    }
}

public sealed class AppearanceSettings : SerializableSection
{
    public FormWindowState WindowState;

    public int Monitor;

    public bool WordWrap;

    public double Left = double.MinValue;

    public double Top = double.MinValue;

    public double Width = double.MinValue;

    public double Height = double.MinValue;

    public bool ShowGridLines = true;

    public bool ShowIcons = true;

    public bool AntiAlias = true;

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
        WindowState = (System.Windows.Forms.FormWindowState)ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770168), string.Empty), 0);
        Monitor = ValueConverter.ParseInt(obj.ReadEntry(name + StringTable.Get(-300770147), string.Empty), -2147483648);
        Left = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770120), string.Empty), -1.7976931348623157E+308);
        Top = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770112), string.Empty), -1.7976931348623157E+308);
        Width = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770072), string.Empty), -1.7976931348623157E+308);
        Height = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300770060), string.Empty), -1.7976931348623157E+308);
        ShowGridLines = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300788894), string.Empty), true);
        WordWrap = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300788878), string.Empty), false);
        ShowIcons = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300788857), string.Empty), true);
        AntiAlias = ValueConverter.ParseBool(obj.ReadEntry(name + StringTable.Get(-300788823), string.Empty), true);
        EditorFont = ValueConverter.ParseFont(obj.ReadEntry(name + StringTable.Get(-300788801), string.Empty), DefaultFont);
        Zoom = ValueConverter.ParseDouble(obj.ReadEntry(name + StringTable.Get(-300788799), string.Empty), 1.0);
        ForegroundColor = ValueConverter.ParseColor(obj.ReadEntry(name + StringTable.Get(-300788777), string.Empty), SystemColors.WindowText);
        BackgroundColor = ValueConverter.ParseColor(obj.ReadEntry(name + StringTable.Get(-300788740), string.Empty), SystemColors.Window);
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
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789230), ShowGridLines));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789201), WordWrap));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789408), ShowIcons));
        report.AppendLine(StringTable.Get(-300789187));
        report.AppendLine(StringTable.Get(-300806646));
        report.AppendLine(XmlHelper.WrapBool(StringTable.Get(-300789173), AntiAlias));
        report.AppendLine(XmlHelper.WrapElement(StringTable.Get(-300756006), ValueConverter.FontToText(EditorFont)));
        report.AppendLine(XmlHelper.WrapDouble(StringTable.Get(-300789160), Zoom));
        report.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300789143), ForegroundColor));
        report.AppendLine(XmlHelper.WrapColor(StringTable.Get(-300789127), BackgroundColor));
        report.AppendLine(StringTable.Get(-300806629));
        return base.WriteTo(report);
    }
}

public sealed class FileCopier
{
    private long bytesTransferred;

    private long totalBytes;

    public FileCopier()
    {
    }

    public long GetBytesTransferred()
    {
        return bytesTransferred;
    }

    public long GetTotalBytes()
    {
        return totalBytes;
    }

    private void OnProgress(long dwTotalFileSize, long dwTotalBytesTransferred, long dwStreamSize, long dwStreamBytesTransferred, uint dwStreamNumber, uint dwCallbackReason, IntPtr hSourceFile, IntPtr hDestinationFile, IntPtr lpData)
    {
        bytesTransferred = dwTotalBytesTransferred;
        totalBytes = dwTotalFileSize;
    }

    public bool Copy(string src, string dst)
    {
        bytesTransferred = 0L;
        totalBytes = 0L;
        bool result = false;
        return NativeMethods.CopyFileEx(src, dst, new NativeMethods.CopyProgressRoutine(OnProgress), IntPtr.Zero, ref result, 10u);
    }

    protected sealed class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "CopyFileEx")]
        public static extern bool CopyFileEx(string existingFileName, string newFileName, CopyProgressRoutine progressRoutine, IntPtr data, [In] ref bool cancel, uint copyFlags);

        public NativeMethods()
        {
        }

        public delegate void CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, uint streamNumber, uint callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);
    }
}
