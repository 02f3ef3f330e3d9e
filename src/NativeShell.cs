using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

// shell32 calls of ShellFileOperations: copy, move and delete files, and open or edit a file with its program.
public static class NativeShell
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FileOperationInfo
    {
        public IntPtr hwnd;
        public uint wFunc;
        public string pFrom;
        public string pTo;
        public ushort fFlags;
        public bool fAnyOperationsAborted;
        public IntPtr hNameMappings;
        public string lpszProgressTitle;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ShellExecuteInfo
    {
        public int cbSize;
        public uint fMask;
        public IntPtr hwnd;
        public string lpVerb;
        public string lpFile;
        public string lpParameters;
        public string lpDirectory;
        public uint nShow;
        public IntPtr hInstApp;
        public IntPtr lpIDList;
        public string lpClass;
        public IntPtr hkeyClass;
        public uint dwHotKey;
        public IntPtr hIcon;
        public IntPtr hProcess;
    }

    [DllImport("shell32.dll", EntryPoint = "SHFileOperationW", CharSet = CharSet.Unicode)]
    public static extern int Execute(ref FileOperationInfo operation);

    [DllImport("shell32.dll", EntryPoint = "ShellExecuteExW", CharSet = CharSet.Unicode)]
    public static extern bool Execute(ref ShellExecuteInfo info);

    // Opens a file, folder or address with the system's program. Mono cannot hand a document or an address on:
    // there one that exists, or an address, goes to xdg-open.
    public static void Open(string target)
    {
        try
        {
            Process.Start(target);
        }
        catch when (Type.GetType("Mono.Runtime") != null && (File.Exists(target) || Directory.Exists(target)
            || Uri.TryCreate(target, UriKind.Absolute, out Uri address) && !address.IsFile))
        {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + target + "\"") { UseShellExecute = false });
        }
    }
}
