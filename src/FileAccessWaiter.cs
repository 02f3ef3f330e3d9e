using System;
using System.IO;
using System.Linq;
using System.Threading;

public sealed class FileAccessWaiter
{
  private string filePath = string.Empty;
  private DateTime lastWait = DateTime.MinValue;
  private TimeSpan minimumInterval = new TimeSpan(0, 5, 0);
  #region "Constructors"
  public FileAccessWaiter(string path)
  {
    this.filePath = path;
  }
  public FileAccessWaiter(string path, TimeSpan interval)
  {
    this.filePath = path;
    this.minimumInterval = interval;
  }
  #endregion
  #region "Members"
  public static void WaitForFile(string path)
  {
    new FileAccessWaiter(path).WaitForFileIfDue();
  }
  public void WaitForFileIfDue()
  {
    try
    {
      if (string.IsNullOrEmpty(this.filePath) || !File.Exists(this.filePath))
        return;
      DateTime now = DateTime.Now;
      TimeSpan elapsed = new TimeSpan(now.Ticks - this.lastWait.Ticks);
      if (elapsed < this.minimumInterval)
        return;
      this.WaitUntilReadable(this.filePath, 5000);
      this.lastWait = now;
    }
    catch
    {
    }
  }
  private void WaitUntilReadable(string path, int timeoutMilliseconds)
  {
    int attempts = 10;
    int delay = Math.Max(1, timeoutMilliseconds / attempts);
    for (int attempt = 0; attempt < attempts; attempt++)
    {
      if (this.CanQueryInfo(path) && this.CanOpen(path))
        return;
      Thread.Sleep(delay);
    }
  }
  private bool CanOpen(string path)
  {
    try
    {
      FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
      if (stream != null)
      {
        stream.Seek(0L, SeekOrigin.Begin);
        stream.Seek(0L, SeekOrigin.End);
        stream.Close();
        return true;
      }
    }
    catch
    {
    }
    return false;
  }
  private bool CanQueryInfo(string path)
  {
    try
    {
      FileInfo info = new FileInfo(path);
      if (info != null)
      {
        if (info.Exists)
        {
          object creationTime = info.CreationTime;
          long length = info.Length;
          info.Directory.Refresh();
          return true;
        }
      }
    }
    catch
    {
    }
    return false;
  }
  #endregion
}
