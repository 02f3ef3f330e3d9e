/*
 * Loads settings entries from files in a folder and two of its subfolders, and runs shell file
 * operations and progress-tracked file copies. FileEntryCollection gathers file paths, loads each
 * into an XmlSettingsDictionary, and keeps only those that load, then finds an entry by version or
 * by file name. ShellFileOperations packs file names into one null-separated list for
 * NativeShell.Execute and reports success from the aborted flag that call sets. FileCopier wraps
 * CopyFileEx and keeps the latest byte counts its progress callback reports, so they can be read
 * during or after a copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed class FileEntryCollection : List<XmlSettingsDictionary>
{
    public FileEntryCollection()
    {
    }

    /// <summary>
    /// Entries are added in list order, and a file whose LoadFromFile returns false is skipped with
    /// no error.
    /// </summary>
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

    /// <summary>
    /// Any exception is swallowed. If the file listing fails, nothing is added, but entries loaded
    /// before a failure inside AddEntries stay in the list.
    /// </summary>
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
                // Subfolder paths are built by plain concatenation onto folder, with no separator
                // added, and the same filter is used for all three folders.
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

    /// <summary>
    /// The first match wins. An entry matches when its RootVersion equals target ignoring case, or
    /// when target occurs anywhere in its FileName. An empty target therefore matches index 0 of
    /// any non-empty collection, and a null target throws at the IndexOf call.
    /// </summary>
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
        // pFrom starts as null, and C# string concatenation treats null as empty, so the loop can
        // append from the start.
        NativeShell.FileOperationInfo operation = default(NativeShell.FileOperationInfo);
        operation.wFunc = 3;
        for (int i = 0; i < files.Count; i++)
        {
            operation.pFrom += files[i];
            operation.pFrom += '\0';
        }
        // Each name ends in a null character, and one more null closes the list. For example,
        // "a.txt" and "b.txt" become "a.txt\0b.txt\0\0", so the end is marked by an empty entry.
        operation.pFrom += '\0';
        if (deleteToRecycleBin)
        {
            operation.fFlags = 64;
        }
        else
        {
            operation.fFlags = 20;
        }
        NativeShell.Execute(ref operation);
        // Success is taken only from the aborted flag written back into the struct, not from a
        // return value of Execute.
        return !operation.fAnyOperationsAborted;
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
        NativeShell.FileOperationInfo operation = default(NativeShell.FileOperationInfo);
        operation.wFunc = 2;
        for (int i = 0; i < files.Count; i++)
        {
            operation.pFrom += files[i];
            operation.pFrom += '\0';
        }
        operation.pFrom += '\0';
        // The destination is a single folder, closed by two null characters in the same way as the
        // source list.
        operation.pTo = dirTo + '\0' + '\0';
        NativeShell.Execute(ref operation);
        return !operation.fAnyOperationsAborted;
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
        NativeShell.FileOperationInfo operation = default(NativeShell.FileOperationInfo);
        operation.wFunc = 1;
        for (int i = 0; i < files.Count; i++)
        {
            operation.pFrom += files[i];
            operation.pFrom += '\0';
        }
        operation.pFrom += '\0';
        operation.pTo = dirTo + '\0' + '\0';
        NativeShell.Execute(ref operation);
        return !operation.fAnyOperationsAborted;
    }

    /// <summary>
    /// Returns true once Execute returns without throwing, even though the launch itself is not
    /// checked. A null, empty or missing path, or any exception, gives false.
    /// </summary>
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
                NativeShell.ShellExecuteInfo info = default(NativeShell.ShellExecuteInfo);
                info.cbSize = Marshal.SizeOf(info);
                info.fMask = 12u;
                info.lpVerb = StringTable.Get(-300746846);
                info.lpFile = file;
                info.nShow = 1u;
                NativeShell.Execute(ref info);
                result = true;
            }
        }
        catch
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Unlike ExecuteFile, the path is not checked for existence first, so only an exception makes
    /// this return false.
    /// </summary>
    public static bool EditFile(string file)
    {
        bool result;
        try
        {
            NativeShell.ShellExecuteInfo info = default(NativeShell.ShellExecuteInfo);
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = StringTable.Get(-300746827);
            info.lpFile = file;
            info.nShow = 1u;
            NativeShell.Execute(ref info);
            result = true;
        }
        catch
        {
            result = false;
        }
        return result;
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

    /// <summary>
    /// Called by CopyFileEx while it copies. It keeps only the latest totals and returns 0, which
    /// tells CopyFileEx to continue.
    /// </summary>
    private uint OnProgress(long dwTotalFileSize, long dwTotalBytesTransferred, long dwStreamSize, long dwStreamBytesTransferred, uint dwStreamNumber, uint dwCallbackReason, IntPtr hSourceFile, IntPtr hDestinationFile, IntPtr lpData)
    {
        bytesTransferred = dwTotalBytesTransferred;
        totalBytes = dwTotalFileSize;
        return 0u;
    }

    /// <summary>
    /// The counters are reset first so that values read during this copy never come from an earlier
    /// one. The result is CopyFileEx's own success value, and cancel stays false, so this code
    /// never cancels a copy.
    /// </summary>
    public bool Copy(string src, string dst)
    {
        bytesTransferred = 0L;
        totalBytes = 0L;
        bool cancel = false;
        return NativeMethods.CopyFileEx(src, dst, new NativeMethods.CopyProgressRoutine(OnProgress), IntPtr.Zero, ref cancel, 10u);
    }

    protected sealed class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "CopyFileEx")]
        public static extern bool CopyFileEx(string existingFileName, string newFileName, CopyProgressRoutine progressRoutine, IntPtr data, [In] ref bool cancel, uint copyFlags);

        public NativeMethods()
        {
        }

        public delegate uint CopyProgressRoutine(long totalFileSize, long totalBytesTransferred, long streamSize, long streamBytesTransferred, uint streamNumber, uint callbackReason, IntPtr sourceFile, IntPtr destinationFile, IntPtr data);
    }
}
