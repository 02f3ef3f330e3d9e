using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

// The latest texts first, each once, at most a given number.
public sealed class RecentList : List<string>
{
	private int limit;

	public RecentList(int limit)
	{
		this.limit = limit;
	}

	public void AddRecent(string text)
	{
		if (string.IsNullOrEmpty(text))
		{
			return;
		}
		Remove(text);
		Insert(0, text);
		if (Count > limit)
		{
			RemoveRange(limit, Count - limit);
		}
	}

	public string Join(char separator)
	{
		return string.Join(separator.ToString(), ToArray());
	}

	public void Load(string joined, char separator)
	{
		Clear();
		foreach (string text in (joined ?? string.Empty).Split(separator))
		{
			if (text.Length > 0 && Count < limit && !Contains(text))
			{
				Add(text);
			}
		}
	}
}

// A split container that can paint its splitter bar (border and fill colours) and keeps its position as a number.
public sealed class DualPaneSplitter : SplitContainer
{
	private bool paintBar;
	private Color borderLight = SystemColors.ControlLightLight;
	private Color borderDark = SystemColors.ControlDark;
	private Color fillStart = Color.Empty;
	private Color fillEnd = Color.Empty;

	public void SetPaintBar(bool paint)
	{
		paintBar = paint;
		Invalidate();
	}

	public void SetBarColors(Color light, Color dark, Color start, Color end)
	{
		borderLight = light;
		borderDark = dark;
		fillStart = start;
		fillEnd = end;
		Invalidate();
	}

	// The splitter position; 0 or less keeps the current one.
	public void SetSplitterDistance(int distance)
	{
		try
		{
			if (distance > 0)
			{
				SplitterDistance = distance;
			}
		}
		catch
		{
		}
	}

	public int GetSplitterDistance()
	{
		return SplitterDistance;
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		Rectangle bar = SplitterRectangle;
		if (!paintBar || bar.Width < 1 || bar.Height < 1)
		{
			return;
		}
		if (!fillStart.IsEmpty && !fillEnd.IsEmpty)
		{
			using (LinearGradientBrush brush = new LinearGradientBrush(bar, fillStart, fillEnd, Orientation == Orientation.Horizontal ? 90f : 0f))
			{
				e.Graphics.FillRectangle(brush, bar);
			}
		}
		using (Pen light = new Pen(borderLight), dark = new Pen(borderDark))
		{
			e.Graphics.DrawLine(light, bar.Left, bar.Top, Orientation == Orientation.Horizontal ? bar.Right : bar.Left, Orientation == Orientation.Horizontal ? bar.Top : bar.Bottom);
			e.Graphics.DrawLine(dark, Orientation == Orientation.Horizontal ? bar.Left : bar.Right - 1, Orientation == Orientation.Horizontal ? bar.Bottom - 1 : bar.Top, bar.Right - 1, bar.Bottom - 1);
		}
	}
}

// The zoom of a view as a tool-strip slider.
public sealed class ZoomSlider : ToolStripRangeBar
{
	private BaseOverlay target;

	public ZoomSlider()
	{
		AddValueChanged(OnSlid);
	}

	public BaseOverlay GetTarget()
	{
		return target;
	}

	public void SetTarget(Control view)
	{
		target = view as BaseOverlay;
		if (target != null)
		{
			SetMaximum(BaseOverlay.MaximumZoom);
			SetMinimum(BaseOverlay.MinimumZoom);
			SetValue(target.GetZoom());
			Text = FormatDetector.FormatScale(GetValue());
		}
	}

	private void OnSlid(object sender, EventArgs e)
	{
		if (target != null)
		{
			target.SetZoom(GetValue());
		}
		Text = FormatDetector.FormatScale(GetValue());
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		if (target != null && target.GetZoom() != GetValue())
		{
			SetValue(target.GetZoom());
			Text = FormatDetector.FormatScale(GetValue());
		}
		base.OnPaint(e);
	}
}

// How far the shown page has run, as a tool-strip slider; it follows the view of the zoom slider beside it,
// and dragging it moves the page's time.
public sealed class ProgressSlider : ToolStripRangeBar
{
	private Timer timer = new Timer();

	public ProgressSlider()
	{
		timer.Interval = 500;
		timer.Tick += OnTick;
		timer.Start();
	}

	private BaseOverlay FindView()
	{
		if (Owner != null)
		{
			foreach (ToolStripItem item in Owner.Items)
			{
				if (item is ZoomSlider && ((ZoomSlider)item).GetTarget() != null)
				{
					return ((ZoomSlider)item).GetTarget();
				}
			}
		}
		return null;
	}

	private void OnTick(object sender, EventArgs e)
	{
		BaseOverlay view = FindView();
		if (view == null || !Owner.Visible || (Control.MouseButtons & MouseButtons.Left) != 0)
		{
			return;
		}
		double duration = view.GetDurationMilliseconds();
		double part = duration > 0 ? Math.Min(1d, view.GetElapsedMilliseconds() / duration) : 0d;
		SetValue(GetMinimum() + (GetMaximum() - GetMinimum()) * part);
	}

	protected override void OnValueCommitted(bool done)
	{
		BaseOverlay view = FindView();
		if (done && view != null && GetMaximum() > GetMinimum())
		{
			view.Seek((GetValue() - GetMinimum()) / (GetMaximum() - GetMinimum()));
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			timer.Dispose();
		}
		base.Dispose(disposing);
	}
}

public static class LayoutHelper
{
	// Stretches the item over the width the strip's other items leave free, less a gap, but not below the minimum.
	public static void StretchItem(ToolStrip strip, ToolStripItem item, int minimum, int gap)
	{
		int used = strip.Padding.Horizontal + gap;
		foreach (ToolStripItem other in strip.Items)
		{
			if (other != item && other.Available)
			{
				used += other.Width + other.Margin.Horizontal;
			}
		}
		int width = Math.Max(minimum, strip.DisplayRectangle.Width + strip.Padding.Horizontal - used - item.Margin.Horizontal);
		// Mono lays a strip out at its items' preferred widths, a hosted control's being that of its text.
		if (item is ToolStripControlHost)
		{
			((ToolStripControlHost)item).Control.MinimumSize = new Size(width, 0);
		}
		if (width != item.Width)
		{
			item.Width = width;
			// The strip was laid out before at the old width, which may have pushed items into its overflow. Mono takes them
			// back on the next layout, but lays out the overflow's old items as it does; the layout after that places them.
			strip.PerformLayout();
			strip.PerformLayout();
		}
	}
}

public static class FormatDetector
{
	// A zoom factor as a percentage.
	public static string FormatScale(double scale)
	{
		return ((int)Math.Round(scale * 100d)) + "%";
	}

	// A file size in bytes, or in KB/MB/GB with one decimal; with or without its unit.
	public static string FormatSize(long size, bool inBytes, bool withUnit)
	{
		string[] units = { "bytes", "KB", "MB", "GB", "TB" };
		double value = size;
		int unit = 0;
		while (!inBytes && value >= 1024d && unit < units.Length - 1)
		{
			value /= 1024d;
			unit++;
		}
		string text = unit == 0 ? size.ToString("N0") : value.ToString("0.0");
		return withUnit ? text + " " + units[unit] : text;
	}
}
