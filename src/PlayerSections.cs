using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

// The look of one shape: fill, stroke, corners and font. DisplayOptions, PageRenderer and ColorSwatch use it
// under their own names: style = fillMode, backColor = fillColor, foreColor = fillColor2, angle = strokeMode,
// highlightColor = strokeColor, opacity = strokeWidth, weight = cornerRadius.
public sealed class ChartConfig
{
	public int style;
	public Color backColor;
	public Color foreColor;
	public int angle;
	public Color highlightColor;
	public double opacity;
	public double weight;
	public int mode;
	public int index;
	public string fontName;
	public double fontSize;
	public int fontStyle;
	public int lineWidth;
	public int columns;
	public int spacing;
	public int selectedIndex;
	public int offset;
	public int borderWidth;
	public Color borderColor;

	public int fillMode { get { return style; } }
	public Color fillColor { get { return backColor; } }
	public Color fillColor2 { get { return foreColor; } }
	public int strokeMode { get { return angle; } }
	public Color strokeColor { get { return highlightColor; } }
	public double strokeWidth { get { return opacity; } }
	public double cornerRadius { get { return weight; } }

	public GraphicsPath CreatePath(RectangleF area)
	{
		return DrawingHelpers.CreateRoundedPath(area, weight, mode);
	}

	public void Draw(Graphics graphics, RectangleF area, float scale, object data)
	{
		DrawingHelpers.DrawShape(graphics, area, angle, highlightColor, opacity * scale, style, backColor, foreColor, weight, mode);
	}

	// A swatch: the area filled with the back colour inside its border.
	public void Draw(Graphics graphics, Rectangle area, int scale, object data)
	{
		using (SolidBrush brush = new SolidBrush(backColor))
		{
			graphics.FillRectangle(brush, area);
		}
		if (borderWidth > 0)
		{
			using (Pen pen = new Pen(borderColor, borderWidth * scale))
			{
				pen.Alignment = PenAlignment.Inset;
				graphics.DrawRectangle(pen, area);
			}
		}
	}
}

// The two looks of a page entry: normal (= primary) and selected (= secondary), starting with the defaults
// DisplayOptions reads when nothing is stored.
public sealed class TitleStyle : SerializableSection
{
	public DisplayOptions normalStyle = new DisplayOptions();
	public DisplayOptions selectedStyle = new DisplayOptions();

	public TitleStyle()
	{
		normalStyle.ReadFrom(new ConfigReader(), string.Empty);
		selectedStyle.ReadFrom(new ConfigReader(), string.Empty);
	}

	public DisplayOptions primaryStyle
	{
		get { return normalStyle; }
	}

	public DisplayOptions secondaryStyle
	{
		get { return selectedStyle; }
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		normalStyle.ReadFrom(reader, prefix + "Normal" + StringTable.Get(-300769674));
		selectedStyle.ReadFrom(reader, prefix + "Selected" + StringTable.Get(-300769674));
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine("<Normal>");
		normalStyle.WriteTo(builder);
		builder.AppendLine("</Normal>");
		builder.AppendLine("<Selected>");
		selectedStyle.WriteTo(builder);
		builder.AppendLine("</Selected>");
		return true;
	}
}

// A page entry: its name and text, its flags (1 active, 2 locked, 4 hidden), its place as parts of the
// page (relativeBounds), its margin and padding in pixels and its text alignment (a ContentAlignment).
public sealed class ListItem2 : SerializableSection
{
	public sealed class Edges
	{
		public double left;
		public double top;
		public double right;
		public double bottom;

		public Edges(double all)
		{
			left = top = right = bottom = all;
		}

		public double GetHorizontal()
		{
			return left + right;
		}

		public double GetVertical()
		{
			return top + bottom;
		}
	}

	public sealed class Area
	{
		public double x;
		public double y;
		public double width = 1d;
		public double height = 1d;
	}

	public string name = string.Empty;
	public string value = string.Empty;
	public int flags;
	public Edges outerMargin = new Edges(0d);
	public Edges innerPadding = new Edges(4d);
	public Area relativeBounds = new Area();
	public int alignment = (int)ContentAlignment.MiddleLeft;

	public string Caption
	{
		get { return name; }
		set { name = value; }
	}

	// Takes the values of another section through its XML.
	public void CopyFrom(SerializableSection source)
	{
		ProfileFile.Copy(source, this);
	}

	public bool IsActive()
	{
		return (flags & 1) != 0;
	}

	public bool IsLocked()
	{
		return (flags & 2) != 0;
	}

	public bool IsHidden()
	{
		return (flags & 4) != 0;
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		name = reader.GetValue(prefix + "Name", name);
		value = reader.GetValue(prefix + "Value", value);
		flags = ValueConverter.ParseInt(reader.GetValue(prefix + "Flags", null), flags);
		alignment = ValueConverter.ParseInt(reader.GetValue(prefix + "Alignment", null), alignment);
		double[] numbers = { outerMargin.left, outerMargin.top, outerMargin.right, outerMargin.bottom,
			innerPadding.left, innerPadding.top, innerPadding.right, innerPadding.bottom,
			relativeBounds.x, relativeBounds.y, relativeBounds.width, relativeBounds.height };
		string[] parts = reader.GetValue(prefix + "Layout", string.Empty).Split(' ');
		for (int i = 0; i < numbers.Length && parts.Length == numbers.Length; i++)
		{
			numbers[i] = ValueConverter.ParseDouble(parts[i], numbers[i]);
		}
		outerMargin.left = numbers[0]; outerMargin.top = numbers[1]; outerMargin.right = numbers[2]; outerMargin.bottom = numbers[3];
		innerPadding.left = numbers[4]; innerPadding.top = numbers[5]; innerPadding.right = numbers[6]; innerPadding.bottom = numbers[7];
		relativeBounds.x = numbers[8]; relativeBounds.y = numbers[9]; relativeBounds.width = numbers[10]; relativeBounds.height = numbers[11];
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		double[] numbers = { outerMargin.left, outerMargin.top, outerMargin.right, outerMargin.bottom,
			innerPadding.left, innerPadding.top, innerPadding.right, innerPadding.bottom,
			relativeBounds.x, relativeBounds.y, relativeBounds.width, relativeBounds.height };
		string[] parts = new string[numbers.Length];
		for (int i = 0; i < numbers.Length; i++)
		{
			parts[i] = ValueConverter.DoubleToText(numbers[i]);
		}
		builder.AppendLine(XmlHelper.WrapElement("Name", name));
		builder.AppendLine(XmlHelper.WrapElement("Value", value));
		builder.AppendLine(XmlHelper.WrapInt("Flags", flags));
		builder.AppendLine(XmlHelper.WrapInt("Alignment", alignment));
		builder.AppendLine(XmlHelper.WrapElement("Layout", string.Join(" ", parts)));
		return true;
	}
}

// The pictures of a page entry: a normal and a selected one, named after the entry, in the sub-folder
// of the chosen image set.
public sealed class ImageSet : SerializableSection
{
	// How an image set names an entry's pictures.
	public sealed class ImageSetSource
	{
		public string NormalSuffix = ".png";
		public string SelectedSuffix = "_selected.png";
	}

	private string directory = string.Empty;
	private string normalFile = string.Empty;
	private string selectedFile = string.Empty;
	private string loadedFrom;
	public Image normalImage;
	public Image selectedImage;

	public string GetDirectory()
	{
		return directory;
	}

	public void SetPathsFromSource(string setName, string entryName, ImageSetSource source)
	{
		directory = setName;
		normalFile = entryName + source.NormalSuffix;
		selectedFile = entryName + source.SelectedSuffix;
		loadedFrom = null;
	}

	// Loads the pictures from the set's folder under the given one, unless they are loaded already.
	public void LoadImages(string folder, bool reload)
	{
		string path = Path.Combine(folder, directory);
		if (!reload && path == loadedFrom)
		{
			return;
		}
		loadedFrom = path;
		normalImage = LoadImage(Path.Combine(path, normalFile));
		selectedImage = LoadImage(Path.Combine(path, selectedFile));
	}

	private static Image LoadImage(string file)
	{
		try
		{
			return File.Exists(file) ? Image.FromFile(file) : null;
		}
		catch
		{
			return null;
		}
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		directory = reader.GetValue(prefix + "Directory", directory);
		normalFile = reader.GetValue(prefix + "Normal", normalFile);
		selectedFile = reader.GetValue(prefix + "Selected", selectedFile);
		loadedFrom = null;
		return true;
	}

	public override bool WriteTo(StringBuilder builder)
	{
		builder.AppendLine(XmlHelper.WrapElement("Directory", directory));
		builder.AppendLine(XmlHelper.WrapElement("Normal", normalFile));
		builder.AppendLine(XmlHelper.WrapElement("Selected", selectedFile));
		return true;
	}
}

public static class FileNameBuilder
{
	private static ImageSet.ImageSetSource instance = new ImageSet.ImageSetSource();

	public static ImageSet.ImageSetSource GetInstance()
	{
		return instance;
	}
}

// A style scheme file: the page styles of the options' profile set, saved and loaded as a preset.
public sealed class ProfileFile : NamedSection
{
	private ProfileSet profiles = new ProfileSet();

	public override string TypeKey()
	{
		return ".scheme";
	}

	public void ReadFrom(PlayerOptions options)
	{
		Copy(options.profiles, profiles);
	}

	public void ApplyTo(PlayerOptions options)
	{
		Copy(profiles, options.profiles);
	}

	public static void Copy(SerializableSection from, SerializableSection to)
	{
		StringBuilder builder = new StringBuilder();
		builder.AppendLine("<Copy>");
		from.WriteTo(builder);
		builder.AppendLine("</Copy>");
		to.ReadFrom(XmlConfigLoader.ParseXml(builder.ToString()), "Copy" + StringTable.Get(-300769674));
	}

	public override bool ReadFrom(ConfigReader reader, string prefix)
	{
		return profiles.ReadFrom(reader, prefix);
	}

	public override bool WriteTo(StringBuilder builder)
	{
		return profiles.WriteTo(builder);
	}
}

public class SectionList<T> : List<T>
{
}

// A label showing a font; a click picks another one in the font dialog.
public sealed class FontButton : Label
{
	private Font selectedFont = SystemFonts.DefaultFont;
	private bool showPreview;
	private EventHandler fontChanged;

	public FontButton()
	{
		Cursor = Cursors.Hand;
	}

	// The desktop theme pages' names.
	public Font SelectedFont { get { return GetSelectedFont(); } set { SetSelectedFont(value); } }
	public bool ShowPreview { get { return showPreview; } set { SetShowPreview(value); } }
	public event EventHandler SelectedFontChanged { add { fontChanged += value; } remove { fontChanged -= value; } }

	public void AddFontChangedHandler(EventHandler handler)
	{
		fontChanged += handler;
	}

	public Font GetSelectedFont()
	{
		return selectedFont;
	}

	public void SetSelectedFont(Font font)
	{
		selectedFont = font;
		Text = font.Name + ", " + font.SizeInPoints + "pt";
		if (showPreview)
		{
			Font = font;
		}
	}

	public void SetShowPreview(bool show)
	{
		showPreview = show;
		SetSelectedFont(selectedFont);
	}

	protected override void OnClick(EventArgs e)
	{
		base.OnClick(e);
		using (FontDialog dialog = new FontDialog())
		{
			dialog.Font = selectedFont;
			if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
			{
				return;
			}
			SetSelectedFont(dialog.Font);
		}
		if (fontChanged != null)
		{
			fontChanged(this, EventArgs.Empty);
		}
	}
}
