/*
 * A RichTextBox that prints its own contents through a lazily created PrintDocument, with print,
 * page setup and preview dialogs that share that document and its page settings. Each page is laid
 * out by sending EM_FORMATRANGE with the printer's device context. The control returns where the
 * next page must start, and printedChars carries that position between PrintPage events until the
 * whole text is done. BeginPrint resets the position.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class PrintableRichTextBox : RichTextBox
{
  /// <summary>
  /// Mirrors the Win32 RECT layout; CharRange and FormatRange likewise mirror CHARRANGE and
  /// FORMATRANGE, so field order must not change.
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  private struct TwipRect
  {
    public int Left;
    public int Top;
    public int Right;
    public int Bottom;
  }

  [StructLayout(LayoutKind.Sequential)]
  private struct CharRange
  {
    public int Start;
    public int End;
  }

  [StructLayout(LayoutKind.Sequential)]
  private struct FormatRange
  {
    public IntPtr Hdc;
    public IntPtr HdcTarget;
    public TwipRect PageRect;
    public TwipRect PrintRect;
    public CharRange Range;
  }

  private const int EM_FORMATRANGE = 0x439;

  [DllImport("user32.dll", EntryPoint = "SendMessage")]
  private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

  private PrintDocument printDocument;
  private PrintDialog printDialog;
  private PrintPreviewDialog printPreviewDialog;
  private PageSetupDialog pageSetupDialog;
  /// <summary>
  /// Index of the first character not yet printed. It is reset at the start of each job, so a
  /// preview followed by a real print starts from the beginning.
  /// </summary>
  private int printedChars;

  public PrintableRichTextBox() { }

  private void OnBeginPrint(object sender, PrintEventArgs e) => printedChars = 0;

  // Frees the control's cached printer formatting once the job is done.
  private void OnEndPrint(object sender, PrintEventArgs e) => SendMessage(Handle, EM_FORMATRANGE, IntPtr.Zero, IntPtr.Zero);

  private void OnPrintPage(object sender, PrintPageEventArgs e)
  {
    // Formats from the current position to the end of the text, and the returned index becomes the
    // start of the next page.
    printedChars = FormatText(printedChars, TextLength, e);

    if (printedChars < TextLength)
    {
      e.HasMorePages = true;
    }
    else
    {
      e.HasMorePages = false;
    }
  }

  public bool PrintWithDialog(bool allowEmpty)
  {
    try
    {
      // With allowEmpty false, an empty box returns false without showing a dialog. A cancelled
      // dialog and any exception, which is shown in a message box, also return false.
      if (!allowEmpty && TextLength < 1)
        return false;

      EnsureDocument();

      if (printDialog == null)
      {
        printDialog = new PrintDialog();
        printDialog.Document = printDocument;
      }

      if (printDialog.ShowDialog() != DialogResult.OK)
        return false;

      printDocument.Print();
      return true;
    }
    catch (Exception ex) { MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
    return false;
  }

  public void ShowPageSetup()
  {
    try
    {
      EnsureDocument();

      if (pageSetupDialog == null)
      {
        pageSetupDialog = new PageSetupDialog();
        pageSetupDialog.Document = printDocument;
      }

      pageSetupDialog.ShowDialog();
    }
    catch (Exception ex) { MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
  }

  public void ShowPrintPreview()
  {
    try
    {
      EnsureDocument();

      if (printPreviewDialog == null)
      {
        printPreviewDialog = new PrintPreviewDialog();
        printPreviewDialog.Document = printDocument;
      }

      printPreviewDialog.ShowDialog();
    }
    catch (Exception ex) { MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
  }

  protected int FormatText(int start, int end, PrintPageEventArgs e)
  {
    var margins = default(TwipRect);
    // Page bounds are in hundredths of an inch and the control expects twips, 1440 per inch, so
    // each value is multiplied by 14.4: a one-inch margin of 100 becomes 1440.
    margins.Top = (int) (e.MarginBounds.Top * 14.4);

    margins.Bottom = (int) (e.MarginBounds.Bottom * 14.4);

    margins.Left = (int) (e.MarginBounds.Left * 14.4);

    margins.Right = (int) (e.MarginBounds.Right * 14.4);

    var page = default(TwipRect);
    page.Top = (int) (e.PageBounds.Top * 14.4);

    page.Bottom = (int) (e.PageBounds.Bottom * 14.4);

    page.Left = (int) (e.PageBounds.Left * 14.4);

    page.Right = (int) (e.PageBounds.Right * 14.4);

    IntPtr hdc = e.Graphics.GetHdc();
    var range = new FormatRange();
    range.Range.End = end;
    range.Range.Start = start;
    range.Hdc = hdc;
    range.HdcTarget = hdc;
    // FORMATRANGE's first rectangle is the area text is drawn into and its second is the whole
    // page, so the margin box goes in the field named PageRect and the full page in PrintRect.
    range.PageRect = margins;
    range.PrintRect = page;

    IntPtr result = IntPtr.Zero;
    IntPtr wParam = IntPtr.Zero;
    // A nonzero wParam asks the control to render, not just measure.
    wParam = new IntPtr(1);
    IntPtr lParam = IntPtr.Zero;

    // The structure is copied to unmanaged memory for the message and freed once the synchronous
    // SendMessage returns; the device context is released after that.
    lParam = Marshal.AllocCoTaskMem(Marshal.SizeOf(range));
    Marshal.StructureToPtr(range, lParam, false);
    result = SendMessage(Handle, EM_FORMATRANGE, wParam, lParam);
    Marshal.FreeCoTaskMem(lParam);
    e.Graphics.ReleaseHdc(hdc);
    return result.ToInt32();
  }

  /// <summary>
  /// Creates the document only once and hooks the three print events, so every dialog works on the
  /// same document.
  /// </summary>
  private void EnsureDocument()
  {
    if (printDocument != null) return;
    printDocument = new PrintDocument();
    printDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
    printDocument.BeginPrint += new PrintEventHandler(this.
      OnBeginPrint);
    printDocument.EndPrint += new PrintEventHandler(this.OnEndPrint);
  }
}
