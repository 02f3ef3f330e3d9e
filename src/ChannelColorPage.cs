using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A colour picker page with one slider and one number per channel of a colour model.
/// </summary>
public abstract class ChannelColorPage : ColoredLabelBase
{
	private readonly string defaultCaption;
	private readonly int[] maxima;
	private readonly GradientSlider[] sliders;
	private readonly NumericUpDown[] numbers;
	private bool isUpdating;

	protected ChannelColorPage(string caption, string[] names, int[] maxima)
	{
		defaultCaption = caption;
		labelText = caption;
		this.maxima = maxima;
		sliders = new GradientSlider[names.Length];
		numbers = new NumericUpDown[names.Length];
		TableLayoutPanel layout = new TableLayoutPanel();
		layout.Dock = DockStyle.Fill;
		layout.ColumnCount = names.Length;
		layout.RowCount = 3;
		layout.RowStyles.Add(new RowStyle());
		layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		layout.RowStyles.Add(new RowStyle());
		for (int i = 0; i < names.Length; i++)
		{
			layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / names.Length));
			Label label = new Label();
			label.AutoSize = true;
			label.Text = names[i];
			label.Anchor = AnchorStyles.None;
			sliders[i] = new GradientSlider();
			sliders[i].Width = 20;
			sliders[i].Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			sliders[i].AddValueChanged(new EventHandler(OnSliderChanged));
			numbers[i] = new NumericUpDown();
			numbers[i].Maximum = maxima[i];
			numbers[i].Width = 46;
			numbers[i].Anchor = AnchorStyles.None;
			numbers[i].ValueChanged += new EventHandler(OnNumberChanged);
			layout.Controls.Add(label, i, 0);
			layout.Controls.Add(sliders[i], i, 1);
			layout.Controls.Add(numbers[i], i, 2);
		}
		Controls.Add(layout);
		Size = new Size(212, 115);
	}

	// The channel values of a colour, and the colour of channel values.
	protected abstract int[] ToChannels(Color color);

	protected abstract Color FromChannels(int[] channels);

	public int GetChannel(int index)
	{
		return (int)numbers[index].Value;
	}

	public void SetChannel(int index, int value)
	{
		numbers[index].Value = value;
	}

	public override void RefreshContent()
	{
		labelText = TranslateText("Page.Text", defaultCaption);
	}

	protected override void ApplyTextColor(Color color)
	{
		base.ApplyTextColor(color);
		if (isUpdating) return;
		isUpdating = true;
		int[] channels = ToChannels(color);
		for (int i = 0; i < numbers.Length; i++)
		{
			numbers[i].Value = Math.Max(0, Math.Min(maxima[i], channels[i]));
		}
		UpdateSliders();
		isUpdating = false;
	}

	private int[] GetChannels()
	{
		int[] channels = new int[numbers.Length];
		for (int i = 0; i < numbers.Length; i++) channels[i] = (int)numbers[i].Value;
		return channels;
	}

	// Each slider shows its channel's colours from 0 to the maximum, the others held.
	private void UpdateSliders()
	{
		for (int i = 0; i < sliders.Length; i++)
		{
			int[] channels = GetChannels();
			GradientStops stops = new GradientStops();
			for (int step = 0; step <= 4; step++)
			{
				channels[i] = maxima[i] * step / 4;
				stops.Add(new GradientStops.Stop(FromChannels(channels), channels[i]));
			}
			sliders[i].SetGradient(stops);
			sliders[i].SetValue((double)numbers[i].Value);
		}
	}

	private void OnSliderChanged(object sender, EventArgs e)
	{
		int index = Array.IndexOf(sliders, sender);
		numbers[index].Value = (decimal)Math.Round(sliders[index].GetValue());
	}

	private void OnNumberChanged(object sender, EventArgs e)
	{
		if (isUpdating) return;
		isUpdating = true;
		textColor = FromChannels(GetChannels());
		UpdateSliders();
		isUpdating = false;
		OnChanged();
	}
}

public sealed class RgbColorPage : ChannelColorPage
{
	public RgbColorPage() : base("RGB", new string[] { "R", "G", "B" }, new int[] { 255, 255, 255 })
	{
	}

	protected override int[] ToChannels(Color color)
	{
		return new int[] { color.R, color.G, color.B };
	}

	protected override Color FromChannels(int[] channels)
	{
		return new RgbColor(channels[0], channels[1], channels[2]).ToColor();
	}
}

public sealed class HslColorPage : ChannelColorPage
{
	public HslColorPage() : base("HSL", new string[] { "H", "S", "L" }, new int[] { 359, 100, 100 })
	{
	}

	// Hue, saturation and lightness as Color gives them.
	protected override int[] ToChannels(Color color)
	{
		return new int[] { (int)Math.Round(color.GetHue()) % 360, (int)Math.Round(color.GetSaturation() * 100), (int)Math.Round(color.GetBrightness() * 100) };
	}

	// Each of red, green and blue is the lightness moved by the saturation, as far as the hue (k) sets.
	protected override Color FromChannels(int[] channels)
	{
		double l = channels[2] / 100.0, a = channels[1] / 100.0 * Math.Min(l, 1 - l);
		int[] rgb = new int[3];
		for (int i = 0; i < 3; i++)
		{
			double k = (new int[] { 0, 8, 4 }[i] + channels[0] / 30.0) % 12;
			rgb[i] = (int)Math.Round(255 * (l - a * Math.Max(-1, Math.Min(1, Math.Min(k - 3, 9 - k)))));
		}
		return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
	}
}

public sealed class CmykColorPage : ChannelColorPage
{
	public CmykColorPage() : base("CMYK", new string[] { "C", "M", "Y", "K" }, new int[] { 100, 100, 100, 100 })
	{
	}

	protected override int[] ToChannels(Color color)
	{
		int max = Math.Max(color.R, Math.Max(color.G, color.B));
		if (max == 0) return new int[] { 0, 0, 0, 100 };
		return new int[] { (int)Math.Round((max - color.R) * 100.0 / max), (int)Math.Round((max - color.G) * 100.0 / max),
			(int)Math.Round((max - color.B) * 100.0 / max), (int)Math.Round((255 - max) * 100 / 255.0) };
	}

	protected override Color FromChannels(int[] channels)
	{
		double k = 1.0 - channels[3] / 100.0;
		return Color.FromArgb((int)Math.Round(255 * (1.0 - channels[0] / 100.0) * k),
			(int)Math.Round(255 * (1.0 - channels[1] / 100.0) * k), (int)Math.Round(255 * (1.0 - channels[2] / 100.0) * k));
	}
}
