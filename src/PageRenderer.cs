using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

public sealed class PageRenderer
{
	private AppContext host;

	private double scale;

	private List<Rectangle> bounds;

	private string filePath;

	public PageRenderer() : base()
	{
		bounds = new List<Rectangle>();
		filePath = string.Empty;
	}

	public List<Rectangle> GetBounds()
	{
		return bounds;
	}

	public void SetHost(AppContext context)
	{
		host = context;
	}

	public void DrawPage(Graphics graphics, RectangleF area, ProfileSet profile, int selectedIndex, string path, double zoom)
	{
		try
		{
			filePath = path;
			scale = zoom;
			graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
			graphics.SmoothingMode = SmoothingMode.None;
			graphics.PixelOffsetMode = PixelOffsetMode.None;
			graphics.CompositingMode = CompositingMode.SourceOver;
			graphics.CompositingQuality = CompositingQuality.AssumeLinear;
			DrawBackground(graphics, area, profile.primarySection.details.normalStyle.GetSettings());
			double left = area.Left + profile.primarySection.properties.outerMargin.left;
			double top = area.Top + profile.primarySection.properties.outerMargin.top;
			double width = Math.Max(0d, area.Width - profile.primarySection.properties.outerMargin.GetHorizontal());
			double height = Math.Max(0d, area.Height - profile.primarySection.properties.outerMargin.GetVertical());
			bounds.Clear();
			for (int index = 0; index < profile.sections.Count; index++)
			{
				double sectionLeft = left + width * profile.sections[index].properties.relativeBounds.x + profile.sections[index].properties.outerMargin.left;
				double sectionTop = top + height * profile.sections[index].properties.relativeBounds.y + profile.sections[index].properties.outerMargin.top;
				double sectionWidth = Math.Max(0d, width * profile.sections[index].properties.relativeBounds.width - profile.sections[index].properties.outerMargin.GetHorizontal());
				double sectionHeight = Math.Max(0d, height * profile.sections[index].properties.relativeBounds.height - profile.sections[index].properties.outerMargin.GetVertical());
				Rectangle sectionBounds = new Rectangle((int)sectionLeft, (int)sectionTop, (int)sectionWidth, (int)sectionHeight);
				bounds.Add(sectionBounds);
				if (sectionBounds.Width > 0 && sectionBounds.Height > 0)
				{
					RectangleF sectionArea = new RectangleF((float)sectionLeft, (float)sectionTop, (float)sectionWidth, (float)sectionHeight);
					DrawSection(graphics, sectionArea, profile.sections[index], selectedIndex == index, profile);
				}
			}
		}
		catch
		{
		}
	}

	private void DrawSection(Graphics graphics, RectangleF area, ConfigEntry entry, bool selected, ProfileSet profile)
	{
		try
		{
			DisplayOptions style = selected ? entry.details.selectedStyle : entry.details.normalStyle;
			DrawBackground(graphics, area, style.GetSettings());
			double left = area.Left + entry.properties.innerPadding.left;
			double top = area.Top + entry.properties.innerPadding.top;
			double width = Math.Max(0d, area.Width - entry.properties.innerPadding.GetHorizontal());
			double height = Math.Max(0d, area.Height - entry.properties.innerPadding.GetVertical());
			if (width <= 0.001 || height <= 0.001)
			{
				return;
			}
			area.X = (float)left;
			area.Y = (float)top;
			area.Width = (float)width;
			area.Height = (float)height;
			RectangleF imageArea = RectangleF.Empty;
			RectangleF textArea = RectangleF.Empty;
			string text = string.Empty;
			StringFormat format = new StringFormat();
			LayoutContent(entry.GetValue(), area, ref imageArea, ref textArea, ref text, ref format);
			if (!imageArea.IsEmpty)
			{
				entry.options.LoadImages(host.Folders.GetFolder(), false);
				Image image = selected ? entry.options.selectedImage : entry.options.normalImage;
				if (image != null)
				{
					DrawingHelpers.DrawImageWithMode(graphics, image, imageArea, 0d);
				}
			}
			if (!textArea.IsEmpty && !string.IsNullOrEmpty(text))
			{
				string name = string.Empty;
				if (string.IsNullOrEmpty(filePath))
				{
					name = StringTable.Get(-300784065);
				}
				else
				{
					name = Path.GetFileNameWithoutExtension(filePath);
				}
				ApplyAlignment(format, entry);
				text = text.Replace(StringTable.Get(-300784051), name);
				text = text.Replace(StringTable.Get(-300784037), FormatDetector.FormatScale(scale));
				TextImageRenderer.DrawContrastText(graphics, text, style.CreateFont(), style.lineColor, textArea, format);
			}
		}
		catch
		{
		}
	}

	private void LayoutContent(string value, RectangleF area, ref RectangleF imageArea, ref RectangleF textArea, ref string text, ref StringFormat format)
	{
		format.Alignment = StringAlignment.Near;
		format.LineAlignment = StringAlignment.Center;
		format.Trimming = StringTrimming.EllipsisCharacter;
		format.FormatFlags = StringFormatFlags.NoWrap;
		string marker = StringTable.Get(-300784022);
		int gap = 2;
		int index = value.IndexOf('\n');
		if (index >= 0)
		{
			string firstLine = value.Substring(0, index);
			string secondLine = value.Substring(index + 1);
			int firstIndex = firstLine.IndexOf(marker, StringComparison.InvariantCultureIgnoreCase);
			int secondIndex = secondLine.IndexOf(marker, StringComparison.InvariantCultureIgnoreCase);
			if (firstIndex >= 0 && secondIndex >= 0)
			{
				return;
			}
			if (firstIndex < 0 && secondIndex < 0)
			{
				return;
			}
			if (firstIndex >= 0 && secondIndex < 0)
			{
				return;
			}
			if (firstIndex < 0 && secondIndex >= 0)
			{
				return;
			}
		}
		else
		{
			index = value.IndexOf(marker, StringComparison.InvariantCultureIgnoreCase);
			if (index == 0 && value.Length == marker.Length)
			{
				float size = Math.Min(area.Height, area.Width);
				imageArea = new RectangleF((area.Left + area.Right - size) / 2f, (area.Top + area.Bottom - size) / 2f, size, size);
				textArea = RectangleF.Empty;
				text = string.Empty;
				return;
			}
			if (index >= 0 && index < value.Length - marker.Length)
			{
				float imageSize = Math.Min(area.Height, area.Width / 2f);
				float textLeft;
				imageArea = new RectangleF(area.Left, (area.Top + area.Bottom - imageSize) / 2f, imageSize, imageSize);
				textLeft = Math.Min(imageArea.Right + gap, area.Right);
				textArea = new RectangleF(textLeft, area.Top, Math.Max(0f, area.Right - textLeft), area.Height);
				text = value.Substring(index + marker.Length + 1);
				return;
			}
			if (index >= 0)
			{
				return;
			}
			imageArea = RectangleF.Empty;
			textArea = area;
			text = value;
		}
	}

	private void ApplyAlignment(StringFormat format, ConfigEntry entry)
	{
		try
		{
			if (entry.properties.alignment == 256 || entry.properties.alignment == 16 || entry.properties.alignment == 1)
			{
				format.Alignment = StringAlignment.Near;
			}
			else if (entry.properties.alignment == 1024 || entry.properties.alignment == 64 || entry.properties.alignment == 4)
			{
				format.Alignment = StringAlignment.Far;
			}
			else
			{
				format.Alignment = StringAlignment.Center;
			}
			if (entry.properties.alignment == 256 || entry.properties.alignment == 512 || entry.properties.alignment == 1024)
			{
				format.LineAlignment = StringAlignment.Far;
			}
			else if (entry.properties.alignment == 1 || entry.properties.alignment == 2 || entry.properties.alignment == 4)
			{
				format.LineAlignment = StringAlignment.Near;
			}
			else
			{
				format.LineAlignment = StringAlignment.Center;
			}
		}
		catch
		{
		}
	}

	private void DrawBackground(Graphics graphics, RectangleF area, ChartConfig config)
	{
		GraphicsPath path = config.CreatePath(area);
		if (path == null)
		{
			return;
		}
		PixelOffsetMode oldOffset = graphics.PixelOffsetMode;
		SmoothingMode oldSmoothing = graphics.SmoothingMode;
		Brush brush = DrawingHelpers.CreateFillBrush(area, config.fillMode, config.fillColor, config.fillColor2);
		Pen pen = DrawingHelpers.CreateStrokePen(config.strokeMode, config.strokeColor, config.strokeWidth);
		if (pen != null)
		{
			int penWidth = (int)pen.Width;
			if ((double)pen.Width - (double)penWidth < 0.01 && config.cornerRadius < 0.1)
			{
				graphics.PixelOffsetMode = PixelOffsetMode.None;
				graphics.SmoothingMode = SmoothingMode.None;
				if (penWidth % 2 == 0)
				{
					pen.Alignment = PenAlignment.Inset;
				}
				else
				{
					int half = penWidth / 2;
					path = config.CreatePath(new RectangleF(area.X + half, area.Y + half, area.Width - penWidth, area.Height - penWidth));
					pen.Alignment = PenAlignment.Center;
				}
			}
			else
			{
				float offset = penWidth * 0.5f;
				path = config.CreatePath(new RectangleF(area.X + offset, area.Y + offset, area.Width - penWidth, area.Height - penWidth));
				graphics.PixelOffsetMode = PixelOffsetMode.Half;
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				pen.Alignment = PenAlignment.Center;
			}
		}
		if (brush != null)
		{
			SmoothingMode fillSmoothing = graphics.SmoothingMode;
			PixelOffsetMode fillOffset = graphics.PixelOffsetMode;
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
			graphics.FillPath(brush, path);
			graphics.SmoothingMode = fillSmoothing;
			graphics.PixelOffsetMode = fillOffset;
		}
		if (pen != null)
		{
			graphics.DrawPath(pen, path);
		}
		graphics.PixelOffsetMode = oldOffset;
		graphics.SmoothingMode = oldSmoothing;
	}
}
