/*
 * Builds a list of image URLs from a remote gallery and downloads them into a folder, either
 * synchronously or on a worker through asynchronous delegate invocation. FetchFileList reads a
 * count and a URL template from the server and expands the template once per index. DownloadFiles
 * fetches each URL, polling the cancel-check delegates between files. StartFetchList and
 * StartDownload run those methods in the background and pass the result as the sender of listReady
 * or downloadFinished, raised on the worker rather than the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;

public sealed class ImageDownloader
{
  private EventHandler listReady;
  private CancelCheckDelegate cancelCheck;
  private EventHandler downloadFinished;
  private FetchListDelegate fetchListCall;
  private DownloadDelegate downloadCall;

  private string baseUrl = StringTable.Get(-300767354);
  private string galleryPath = StringTable.Get(-300767328);
  /// <summary>
  /// Shared result list: DownloadFiles clears and refills this same instance and GetDownloaded
  /// returns it, so a caller holding it sees the next run's contents.
  /// </summary>
  private List<string> downloaded = new List<string>();

  public delegate bool CancelCheckDelegate(object progress);

  public ImageDownloader() { }

  public void AddListReadyHandler(EventHandler handler) => listReady += handler;
  public void RemoveListReadyHandler(EventHandler handler) => listReady -= handler;
  public void AddCancelCheck(CancelCheckDelegate handler) => cancelCheck += handler;
  public void RemoveCancelCheck(CancelCheckDelegate handler) => cancelCheck -= handler;

  /// <summary>
  /// With no handler this reports not cancelled; with several handlers, the multicast call returns
  /// the last handler's result.
  /// </summary>
  private bool IsCancelled(int progress) => cancelCheck != null && cancelCheck(progress);

  public void AddDownloadFinishedHandler(EventHandler handler) => downloadFinished += handler;
  public void RemoveDownloadFinishedHandler(EventHandler handler) => downloadFinished -= handler;

  public List<string> GetDownloaded() => downloaded;
  public List<string> FetchFileList()
  {
    var files = new List<string>();

    try
    {
      using var client = new WebClient();
      var countText = client.DownloadString(baseUrl + galleryPath + StringTable.Get(-300767443));
      // An empty or unparsable count, or a count of zero, yields an empty list. Any exception,
      // such as a failed request, yields null instead.
      if (string.IsNullOrEmpty(countText)) return files;

      var count = 0;
      if (!int.TryParse(countText, NumberStyles.Number, NumberFormatInfo.InvariantInfo,
        out count) || count == 0) return files;

      var template = client.DownloadString(baseUrl + galleryPath + StringTable.Get(-300767409));
      if (string.IsNullOrEmpty(template)) return files;

      for (var i = 0; i < count; i++)
      {
        var url = template;
        // The placeholder is replaced with a 1-based index, so a count of 3 gives three URLs
        // numbered 1, 2 and 3.
        url = template.Replace(StringTable.Get(-300767377), (1 + i).ToString());
        files.Add(url);
      }
    }
    catch { return null; }

    return files;
  }

  public List<string> DownloadFiles(List<string> urls, string folder)
  {
    downloaded.Clear();

    try
    {
      using var client = new WebClient();
      for (int i = 0; i < urls.Count; i++)
      {
        // Cancellation is checked before each file, with its zero-based index as progress. A true
        // result stops the loop but still returns what was collected so far.
        if (IsCancelled(i)) break;

        var url = urls[i];
        var name = Path.GetFileNameWithoutExtension(url.Replace(StringTable.Get(-300767363),
          StringTable.Get(-300767371)));

        // When the name ends with this suffix, its last four characters are removed.
        if (name.EndsWith(StringTable.Get(-300767347), StringComparison.InvariantCultureIgnoreCase))
          name = name.Substring(0, name.Length - 4);

        // The same string that replaced part of the URL above also joins the folder and the file
        // name here.
        var target = folder + StringTable.Get(-300767371) +
          name;

        try
        {
          // A file that already exists is not fetched again but still counts as downloaded. A file
          // whose download throws is skipped and left out of the list.
          if (!File.Exists(target))
          {
            client.DownloadFile(url, target);
            downloaded.Add(target);
          }
          else
            downloaded.Add(target);
        }
        catch { }
      }

      // A final call reports progress equal to the URL count; its result is ignored.
      IsCancelled(urls.Count);
    }
    catch { return null; }
    return downloaded;
  }

  public void StartFetchList()
  {
    try
    {
      fetchListCall = new FetchListDelegate(FetchFileList);
      fetchListCall.BeginInvoke(new AsyncCallback(OnFetchListCompleted), null);
    }
    catch { }
  }

  public void StartDownload(List<string> urls, string folder)
  {
    try
    {
      downloadCall = new DownloadDelegate(DownloadFiles);
      downloadCall.BeginInvoke(urls, folder, new AsyncCallback(OnDownloadCompleted), null);
    }
    catch { }
  }

  private void OnFetchListCompleted(IAsyncResult result)
  {
    try
    {
      // With no listener attached, the method returns without calling EndInvoke and the result is
      // dropped.
      if (fetchListCall == null || listReady == null) return;
      var files = fetchListCall.EndInvoke(result);
      listReady(files, null);
    }
    catch { }
  }

  private void OnDownloadCompleted(IAsyncResult result)
  {
    try
    {
      if (downloadCall == null || downloadFinished == null) return;
      var files = downloadCall.EndInvoke(result);
      downloadFinished(files, null);
    }
    catch { }
  }

  private delegate List<string> FetchListDelegate();
  private delegate List<string> DownloadDelegate(List<string> urls, string folder);
}
