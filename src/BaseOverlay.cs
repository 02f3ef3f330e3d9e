using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

// A page to show, with its place in the play-list; it is handed on as the sender.
public sealed class PageEventArgs
{
	public object Page;
	public int Index;
	public int Count;

	public PageEventArgs(object page, int index, int count)
	{
		Page = page;
		Index = index;
		Count = count;
	}
}

// The surface a player shows its pages on: the picture of the current file, zoomed (1 = fit), with the
// page controls of the host's profile drawn over its top band while they are shown. Each page runs for a
// fixed time, which a slideshow follows. Mouse downs on the surface come as parent notifications (WM_PARENTNOTIFY).
public class BaseOverlay : Control
{
	public const double MinimumZoom = 0.1;
	public const double MaximumZoom = 4d;
	public const double PageMilliseconds = 5000d;
	private const int ControlsHeight = 48;

	private Control canvas = new DoubleBufferedPanel();
	private AppContext host;
	private PageRenderer renderer = new PageRenderer();
	private string page;
	private Image picture;
	private double zoom = 1d;
	private bool controlsShown;
	private Stopwatch clock = new Stopwatch();
	private double startOffset;
	private bool parentNotified;
	private Rectangle normalBounds;

	private sealed class DoubleBufferedPanel : Panel
	{
		public DoubleBufferedPanel()
		{
			DoubleBuffered = true;
		}
	}

	public BaseOverlay()
	{
		SetStyle(ControlStyles.Selectable, true);
		canvas.Dock = DockStyle.Fill;
		canvas.BackColor = Color.Black;
		canvas.Paint += OnCanvasPaint;
		canvas.MouseDown += OnCanvasMouseDown;
		canvas.MouseLeave += delegate { ResetMouseState(); };
		Controls.Add(canvas);
	}

	public void SetHost(AppContext context)
	{
		host = context;
		renderer.SetHost(context);
	}

	protected override void WndProc(ref Message m)
	{
		if (m.Msg == 528)
		{
			int code = m.WParam.ToInt32() & 0xFFFF;
			parentNotified |= code == 513 || code == 516 || code == 519;
			HandleMouseMessage(m);
		}
		base.WndProc(ref m);
	}

	// Where the system sends no parent notification for a press (Mono: none for a double-click's second), the
	// mouse down on the surface stands in for it.
	private void OnCanvasMouseDown(object sender, MouseEventArgs e)
	{
		if (!parentNotified)
		{
			int code = e.Button == MouseButtons.Right ? 516 : e.Button == MouseButtons.Middle ? 519 : 513;
			HandleMouseMessage(Message.Create(Handle, 528, (IntPtr)code, IntPtr.Zero));
		}
		parentNotified = false;
	}

	protected virtual void HandleMouseMessage(object message)
	{
	}

	protected virtual void ResetMouseState()
	{
	}

	public bool IsFullScreen()
	{
		Form form = FindForm();
		return form != null && form.FormBorderStyle == FormBorderStyle.None
			&& (form.WindowState == FormWindowState.Maximized || form.Bounds == Screen.FromControl(form).Bounds);
	}

	// Full screen in a viewer that was opened full screen.
	public bool IsExclusiveFullScreen()
	{
		ToolbarViewerForm viewer = FindForm() as ToolbarViewerForm;
		return viewer != null && viewer.IsFullscreen() && IsFullScreen();
	}

	public bool MouseInTopRegion()
	{
		Point point = PointToClient(Cursor.Position);
		return point.X >= 0 && point.X < Width && point.Y >= 0 && point.Y < ControlsHeight;
	}

	public void ToggleMaximized()
	{
		SetFullScreen(!IsFullScreen());
	}

	// Shows the form the surface is on over the whole screen, or as a normal window again. Where no window
	// manager maximizes it (bare X), the form is given the screen's bounds itself.
	public void SetFullScreen(bool full)
	{
		Form form = FindForm();
		if (form == null)
		{
			return;
		}
		if (full && !IsFullScreen())
		{
			normalBounds = form.Bounds;
		}
		form.FormBorderStyle = full ? FormBorderStyle.None : FormBorderStyle.Sizable;
		form.WindowState = full ? FormWindowState.Maximized : FormWindowState.Normal;
		if (full && form.WindowState != FormWindowState.Maximized)
		{
			form.Bounds = Screen.FromControl(form).Bounds;
		}
		else if (!full && !normalBounds.IsEmpty)
		{
			form.Bounds = normalBounds;
		}
	}

	public double GetDurationMilliseconds()
	{
		return page == null ? -1d : PageMilliseconds;
	}

	public double GetElapsedMilliseconds()
	{
		return page == null ? -1d : startOffset + clock.Elapsed.TotalMilliseconds;
	}

	public bool IsRunning()
	{
		return clock.IsRunning;
	}

	public void Run(bool running)
	{
		if (running && page != null)
		{
			clock.Start();
		}
		else
		{
			clock.Stop();
		}
	}

	// Moves the page's time to a part (0..1) of its run.
	public void Seek(double part)
	{
		startOffset = Math.Max(0d, Math.Min(1d, part)) * PageMilliseconds;
		if (clock.IsRunning)
		{
			clock.Restart();
		}
		else
		{
			clock.Reset();
		}
	}

	public object GetPage()
	{
		return page;
	}

	public void ClearPage()
	{
		page = null;
		if (picture != null)
		{
			picture.Dispose();
			picture = null;
		}
		clock.Reset();
		startOffset = 0d;
		RefreshOverlay();
	}

	// Shows the picture of the file the page names (none when it is no picture).
	public void ShowPage(object newPage, int index, int count)
	{
		ClearPage();
		page = newPage as string;
		try
		{
			if (page != null)
			{
				picture = Image.FromFile(page);
			}
		}
		catch
		{
			picture = null;
		}
		RefreshOverlay();
	}

	public double GetZoom()
	{
		return zoom;
	}

	public void SetZoom(double value)
	{
		zoom = Math.Max(MinimumZoom, Math.Min(MaximumZoom, value));
		RefreshOverlay();
	}

	public bool AreControlsShown()
	{
		return controlsShown;
	}

	public void ShowControls()
	{
		controlsShown = true;
		RefreshOverlay();
	}

	public void HideControls()
	{
		controlsShown = false;
		RefreshOverlay();
	}

	public void RefreshOverlay()
	{
		canvas.Invalidate();
	}

	// The page shapes of the Setup presets (width / height): the whole view, 37.6:23, 19:9, early movies (4:3), square.
	private static readonly double[] aspects = { 0d, 37.6d / 23d, 19d / 9d, 4d / 3d, 1d };

	// The part of the view the picture is fitted in: of the preset's shape, less the margin (in % of each side).
	private RectangleF GetPageArea(Rectangle area)
	{
		RectangleF pageArea = area;
		int preset = host.Options.displayPreset;
		if (preset > 0 && preset < aspects.Length)
		{
			float width = (float)Math.Min(area.Width, area.Height * aspects[preset]);
			float height = (float)(width / aspects[preset]);
			pageArea = new RectangleF(area.X + (area.Width - width) / 2f, area.Y + (area.Height - height) / 2f, width, height);
		}
		float margin = (float)(host.Options.displayMargin / 100d);
		pageArea.Inflate(-pageArea.Width * margin, -pageArea.Height * margin);
		return pageArea;
	}

	private void OnCanvasPaint(object sender, PaintEventArgs e)
	{
		RectangleF area = canvas.ClientRectangle;
		if (host != null)
		{
			e.Graphics.Clear(host.Options.displayColor);
			area = GetPageArea(canvas.ClientRectangle);
		}
		if (picture != null && area.Width > 0 && area.Height > 0)
		{
			double fit = Math.Min(area.Width / picture.Width, area.Height / picture.Height) * zoom;
			float width = (float)(picture.Width * fit);
			float height = (float)(picture.Height * fit);
			e.Graphics.DrawImage(picture, area.X + (area.Width - width) / 2f, area.Y + (area.Height - height) / 2f, width, height);
		}
		if (controlsShown && host != null)
		{
			Rectangle band = canvas.ClientRectangle;
			renderer.DrawPage(e.Graphics, new RectangleF(0, 0, band.Width, Math.Min(ControlsHeight, band.Height)), host.Options.profiles, -1, page, zoom);
		}
	}
}
