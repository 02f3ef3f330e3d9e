/*
 * Draws a grid of tiles, one per entry in the settings' tile list, over a cached background
 * bitmap. RenderTiles calls EnsureLayout, which rebuilds the background and the cell rectangles
 * from the grid layout whenever the tile count changes. It then draws through a device context or,
 * once that has failed, through the Graphics itself. Each slot lazily builds and keeps a normal
 * and a highlighted tile bitmap until ClearTiles frees them. DrawChartShape is the shared painter
 * for the background and the tiles, moving the path and pen so strokes fall on whole pixels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

public sealed partial class TileRenderer
{
	private sealed partial class TileSlot
	{
		public OffscreenBitmap BaseCanvas;

		public OffscreenBitmap OverlayCanvas;
	}

	private OffscreenBitmap background;

	private List<Rectangle> tileBounds = new List<Rectangle>();

	/// <summary>
	/// One slot per entry of tileBounds, index for index; DrawTiles requires both lists to match
	/// the tile count.
	/// </summary>
	private List<TileSlot> slots = new List<TileSlot>();

	/// <summary>
	/// Non-null only while drawing on the fallback path; DrawTiles then draws through it instead of
	/// the device context.
	/// </summary>
	private Graphics plain;

	/// <summary>
	/// Static, so after one failure on the device-context path every renderer uses the Graphics
	/// path for the rest of the process.
	/// </summary>
	private static bool noGdi;

	public List<Rectangle> GetTileBounds()
	{
		return this.tileBounds;
	}

	/// <summary>
	/// Leaving background null makes the next EnsureLayout rebuild the background, the bounds and
	/// the slots.
	/// </summary>
	public void ClearTiles()
	{
		if (this.background != null)
		{
			this.background.Dispose();
			this.background = null;
		}
		foreach (TileSlot current in this.slots)
		{
			if (current != null)
			{
				current.FreeCanvases();
			}
		}
		this.slots.Clear();
		this.tileBounds.Clear();
	}

	public void RenderTiles(Graphics g, RectangleF rcFull, AppSettings ss, int index, Clipboard rcHlp, ImageCache icoSrv)
	{
		this.EnsureLayout(ss, (int)rcFull.Width, (int)rcFull.Height, rcHlp);
		// With these modes the cached bitmaps are copied without filtering or antialiasing.
		g.InterpolationMode = InterpolationMode.NearestNeighbor;
		g.SmoothingMode = SmoothingMode.None;
		g.PixelOffsetMode = PixelOffsetMode.None;
		g.CompositingMode = CompositingMode.SourceOver;
		g.CompositingQuality = CompositingQuality.AssumeLinear;
		this.plain = null;
		if (!TileRenderer.noGdi)
		{
			try
			{
				nint hdc = g.GetHdc();
				try
				{
					this.background.DrawMasked(hdc, 0, 0);
					this.DrawTiles(hdc, ss, index, icoSrv);
					// The finally block still releases the device context before this return takes
					// effect.
					return;
				}
				finally
				{
					g.ReleaseHdc();
				}
			}
			catch
			{
				// An exception anywhere in the block, including from DrawTiles, lands here;
				// drawing then repeats below through the Graphics.
				TileRenderer.noGdi = true;
			}
		}
		// Without gdi32 (Mono) the bitmaps are drawn through the Graphics.
		this.plain = g;
		this.background.DrawTo(g, 0, 0);
		// The device-context argument goes unused here because plain is set.
		this.DrawTiles(0, ss, index, icoSrv);
	}

	public void RenderBlank(Graphics g, RectangleF rcFull, AppSettings ss, Clipboard rcHlp)
	{
	}

	private void DrawTiles(nint hdc, AppSettings ss, int highlightIndex, ImageCache icoSrv)
	{
		// Skips drawing when there are no tiles or when the bounds and slots are out of step with
		// the tile count.
		if (ss.Tiles.GetCount() < 1 || this.tileBounds.Count != ss.Tiles.GetCount() || this.slots.Count != ss.Tiles.GetCount())
		{
			return;
		}
		Size size = ss.Display.Layout.GetCellSize();
		RectangleF rcIcon = RectangleF.Empty;
		RectangleF rcText = RectangleF.Empty;
		int iconValue = 0;
		StringFormat format = new StringFormat();
		ss.Display.GetTileLayout(ref rcIcon, ref rcText, ref iconValue, ref format);
		for (int i = 0; i < this.tileBounds.Count; i++)
		{
			// Only the tile at highlightIndex uses the pressed style; an index outside the list,
			// such as -1, highlights none.
			bool highlighted = highlightIndex == i;
			if (!highlighted && this.slots[i].BaseCanvas == null)
			{
				// The normal bitmap is built from the theme's hover style on first use and then
				// reused.
				this.slots[i].BaseCanvas = this.CreateTile(ss, ss.Tiles.GetItem(i), size.Width, size.Height, ss.Display.Theme.HoverStyle, rcIcon, iconValue, icoSrv, rcText, format);
			}
			if (highlighted && this.slots[i].OverlayCanvas == null)
			{
				this.slots[i].OverlayCanvas = this.CreateTile(ss, ss.Tiles.GetItem(i), size.Width, size.Height, ss.Display.Theme.PressedStyle, rcIcon, iconValue, icoSrv, rcText, format);
			}
			OffscreenBitmap tile = highlighted ? this.slots[i].OverlayCanvas : this.slots[i].BaseCanvas;
			if (tile != null && this.plain != null)
			{
				tile.DrawTo(this.plain, this.tileBounds[i].X, this.tileBounds[i].Y);
			}
			else if (tile != null)
			{
				tile.DrawMasked(hdc, this.tileBounds[i].X, this.tileBounds[i].Y);
			}
		}
		format.Dispose();
	}

	/// <summary>
	/// Rebuilds only when needed: a changed tile count clears everything, and an existing
	/// background means the bounds and slots still hold.
	/// </summary>
	private void EnsureLayout(AppSettings ss, int width, int height, Clipboard rcHlp)
	{
		if (this.tileBounds.Count != ss.Tiles.GetCount())
		{
			this.ClearTiles();
		}
		if (this.background != null)
		{
			return;
		}
		this.background = this.CreateBackground(ss, width, height, rcHlp);
		this.tileBounds = ss.Display.Layout.GetCellRects(ss.Tiles.GetCount());
		if (this.tileBounds.Count < 1)
		{
			return;
		}
		for (int i = 0; i < this.tileBounds.Count; i++)
		{
			this.slots.Add(new TileRenderer.TileSlot());
		}
	}

	private OffscreenBitmap CreateBackground(AppSettings ss, int width, int height, Clipboard rcHlp)
	{
		Size size = ss.Display.Layout.GetGridSize(ss.Tiles.GetCount());
		// The extra pixel on each axis leaves room for an outline centred on the right and bottom
		// edges.
		OffscreenBitmap bitmap = new OffscreenBitmap(size.Width + 1, size.Height + 1);
		Graphics graphics = bitmap.GetGraphics();
		graphics.Clear(Color.Transparent);
		this.DrawBackground(graphics, new RectangleF(0f, 0f, size.Width, size.Height), ss.Display.Theme.NormalStyle, rcHlp);
		bitmap.Release();
		return bitmap;
	}

	private OffscreenBitmap CreateNormalCanvas(AppSettings ss, int width, int height)
	{
		OffscreenBitmap bitmap = new OffscreenBitmap(width + 1, height + 1);
		Graphics graphics = bitmap.GetGraphics();
		graphics.Clear(Color.Transparent);
		this.DrawChartShape(graphics, new RectangleF(0f, 0f, width, height), ss.Display.Theme.HoverStyle.GetSettings());
		bitmap.Release();
		return bitmap;
	}

	private OffscreenBitmap CreateHighlightCanvas(AppSettings ss, int width, int height)
	{
		OffscreenBitmap bitmap = new OffscreenBitmap(width + 1, height + 1);
		Graphics graphics = bitmap.GetGraphics();
		graphics.Clear(Color.Transparent);
		this.DrawChartShape(graphics, new RectangleF(0f, 0f, width, height), ss.Display.Theme.PressedStyle.GetSettings());
		bitmap.Release();
		return bitmap;
	}

	private OffscreenBitmap CreateTile(AppSettings ss, FileItem drive, int width, int height, DefaultPanel brushZone, RectangleF rcIcon, int valIco, ImageCache icoSrv, RectangleF rcText, StringFormat strFormat)
	{
		OffscreenBitmap bitmap = new OffscreenBitmap(width + 1, height + 1);
		Graphics graphics = bitmap.GetGraphics();
		graphics.Clear(Color.Transparent);
		this.DrawChartShape(graphics, new RectangleF(0f, 0f, width, height), brushZone.GetSettings());
		if (!rcIcon.IsEmpty && valIco > 0)
		{
			// Icons go through the cache with reuse on, so tiles that share an icon file load it
			// once.
			Image image = icoSrv.GetImage(drive.GetIconFile(), true, rcIcon.Width, rcIcon.Height);
			if (image != null)
			{
				DrawingHelpers.DrawImageWithMode(graphics, image, new RectangleF(rcIcon.X, rcIcon.Y, rcIcon.Width, rcIcon.Height), 1.0);
			}
		}
		if (!rcText.IsEmpty && !string.IsNullOrEmpty(drive.Caption))
		{
			using (Font font = brushZone.CreateFont())
			using (Font bold = drive.mIsBold ? new Font(font, font.Style | FontStyle.Bold) : null)
			{
				// A fully transparent caption colour falls back to the style's lineColor.
				TextImageRenderer.DrawContrastText(graphics, drive.Caption, bold ?? font, drive.mCaptionColor.A == 0 ? brushZone.lineColor : drive.mCaptionColor, rcText, strFormat);
			}
		}
		bitmap.Release();
		return bitmap;
	}

	private void DrawBackground(Graphics g, RectangleF r, DefaultPanel zone, Clipboard rcHlp)
	{
		// A null zone or an index of -1 draws nothing, leaving the background transparent.
		if (zone == null || zone.GetIndex() == -1)
		{
			return;
		}
		this.DrawZone(g, r, zone);
	}

	private void DrawTexture(Graphics g, RectangleF r, DefaultPanel zone, ChartSeries sd, Clipboard rcHlp)
	{
		try
		{
			if (!zone.showLabels)
			{
				return;
			}
			Image image = rcHlp.LoadImage(zone.caption, 512, false);
			if (image == null)
			{
				return;
			}
			CompositingQuality compositingQuality = g.CompositingQuality;
			InterpolationMode interpolationMode = g.InterpolationMode;
			PixelOffsetMode pixelOffsetMode = g.PixelOffsetMode;
			g.CompositingQuality = CompositingQuality.Default;
			g.InterpolationMode = InterpolationMode.HighQualityBilinear;
			g.PixelOffsetMode = PixelOffsetMode.Half;
			GraphicsPath graphicsPath = sd.CreatePath(r);
			if (graphicsPath == null)
			{
				graphicsPath = DrawingHelpers.CreateRoundedPath(r, 0.0, 2);
			}
			System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes();
			if (zone.scale < 1.0)
			{
				System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
				// Matrix33 scales alpha, so a scale of 0.5 draws the texture at half opacity,
				// while 1.0 or more leaves it opaque.
				colorMatrix.Matrix33 = (float)zone.scale;
				imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
			}
			imageAttributes.SetWrapMode(WrapMode.Tile);
			TextureBrush brush = new TextureBrush(image, r, imageAttributes);
			g.FillPath(brush, graphicsPath);
			g.CompositingQuality = compositingQuality;
			g.InterpolationMode = interpolationMode;
			g.PixelOffsetMode = pixelOffsetMode;
		}
		catch
		{
		}
	}

	private void DrawZone(Graphics g, RectangleF r, DefaultPanel zone)
	{
		// Draws only when the zone is visible or has a limit.
		if (!zone.IsVisible() && !zone.HasLimit())
		{
			return;
		}
		this.DrawChartShape(g, r, zone.GetSettings());
	}

	/// <summary>
	/// Fills the shape first and strokes it on top; every mode it changes is restored before
	/// returning.
	/// </summary>
	private void DrawChartShape(Graphics g, RectangleF r, ChartConfig sd)
	{
		GraphicsPath graphicsPath = sd.CreatePath(r);
		if (graphicsPath == null)
		{
			return;
		}
		PixelOffsetMode pixelOffsetMode = g.PixelOffsetMode;
		SmoothingMode smoothingMode = g.SmoothingMode;
		System.Drawing.Brush brush = this.CreateBrush(r, sd.fillMode, sd.fillColor, sd.fillColor2);
		Pen pen = DrawingHelpers.CreateStrokePen(sd.strokeMode, sd.strokeColor, sd.strokeWidth);
		if (pen != null)
		{
			int penWidth = (int)pen.Width;
			// Whole-pixel pens on square corners are drawn without antialiasing. An even width
			// such as 2 is inset inside r, while an odd width such as 3 is centred on a path inset
			// by 1 and narrowed by 3, so the stroke stays inside r.
			if (pen.Width - (float)penWidth < 0.01 && sd.cornerRadius < 0.1)
			{
				g.PixelOffsetMode = PixelOffsetMode.None;
				g.SmoothingMode = SmoothingMode.None;
				if (penWidth % 2 == 0)
				{
					pen.Alignment = PenAlignment.Inset;
				}
				else
				{
					int halfWidth = penWidth / 2;
					graphicsPath.Dispose();
					graphicsPath = sd.CreatePath(new RectangleF((float)(r.X + (float)halfWidth), (float)(r.Y + (float)halfWidth), r.Width - (float)penWidth, r.Height - (float)penWidth));
					pen.Alignment = PenAlignment.Center;
				}
			}
			else
			{
				// Fractional widths or rounded corners use antialiasing. The inset uses the
				// truncated width, so a 2.5 pen moves the path in by 1 and shrinks it by 2.
				float halfOffset = (float)penWidth * 0.5f;
				graphicsPath.Dispose();
				graphicsPath = sd.CreatePath(new RectangleF(r.X + halfOffset, r.Y + halfOffset, r.Width - (float)penWidth, r.Height - (float)penWidth));
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.SmoothingMode = SmoothingMode.AntiAlias;
				pen.Alignment = PenAlignment.Center;
			}
		}
		// The fill temporarily uses high-quality modes, then restores the ones chosen for the
		// stroke.
		if (brush != null)
		{
			SmoothingMode fillSmoothingMode = g.SmoothingMode;
			PixelOffsetMode fillPixelOffsetMode = g.PixelOffsetMode;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			g.FillPath(brush, graphicsPath);
			g.SmoothingMode = fillSmoothingMode;
			g.PixelOffsetMode = fillPixelOffsetMode;
			brush.Dispose();
		}
		if (pen != null)
		{
			g.DrawPath(pen, graphicsPath);
			pen.Dispose();
		}
		graphicsPath.Dispose();
		g.PixelOffsetMode = pixelOffsetMode;
		g.SmoothingMode = smoothingMode;
	}

	private System.Drawing.Brush CreateBrush(RectangleF r, int brushHueType, System.Drawing.Color a, System.Drawing.Color b)
	{
		return DrawingHelpers.CreateFillBrush(r, brushHueType, a, b);
	}
}
