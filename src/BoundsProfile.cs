using System;
using System.Text;

/// <summary>
/// A layout component contains the component settings.
/// </summary>
public sealed class BoundsProfile : ProfileSet
{
	#region Public Members
	/// <summary>The floating window left position.</summary>
	public double relativeLeft = Double.MinValue;

	/// <summary>The floating window top position.</summary>
	public double relativeTop = Double.MinValue;

	/// <summary>The floating window width.</summary>
	public double relativeWidth = Double.MinValue;

	/// <summary>The floating window height.</summary>
	public double relativeHeight = Double.MinValue;

	public int splits = 1;

	/// <summary>
	/// True if the window should always be on top of other programs.
	/// </summary>
	public bool alwaysOnTop = true;
	#endregion

	#region Public Functions
	/// <summary>Decodes a layout from an XML node tree.</summary>
	public override bool ReadFrom(ConfigReader Node, string BasePath)
	{
		this.relativeLeft = ValueConverter.ParseDouble(Node.GetValue(BasePath + "x", String.Empty), Double.MinValue);
		this.relativeTop = ValueConverter.ParseDouble(Node.GetValue(BasePath + "y", String.Empty), Double.MinValue);
		this.relativeWidth = ValueConverter.ParseDouble(Node.GetValue(BasePath + "width", String.Empty), Double.MinValue);
		this.relativeHeight = ValueConverter.ParseDouble(Node.GetValue(BasePath + "height", String.Empty), Double.MinValue);
		this.splits = ValueConverter.ParseInt(Node.GetValue(BasePath + "splits", String.Empty), 1);
		this.alwaysOnTop = ValueConverter.ParseBool(Node.GetValue(BasePath + "alwaysOnTop", String.Empty), true);

		return base.ReadFrom(Node, BasePath);
	}

	/// <summary>Encodes a layout to ASCII format.</summary>
	public override bool WriteTo(StringBuilder buffer)
	{
		buffer.AppendLine("<!--Notify-->");
		buffer.AppendLine(XmlHelper.WrapDouble("x", this.relativeLeft));
		buffer.AppendLine(XmlHelper.WrapDouble("y", this.relativeTop));
		buffer.AppendLine(XmlHelper.WrapDouble("width", this.relativeWidth));
		buffer.AppendLine(XmlHelper.WrapDouble("height", this.relativeHeight));
		buffer.AppendLine("<!--Splits-->");
		buffer.AppendLine(XmlHelper.WrapInt("splits", this.splits));
		buffer.AppendLine(XmlHelper.WrapBool("alwaysOnTop", this.alwaysOnTop));

		return base.WriteTo(buffer);
	}

	/// <summary>
	/// Gets the bounds of the floating window based on the user prefernces.
	/// </summary>
	public System.Drawing.Rectangle GetScreenBounds()
	{
		try
		{
			System.Drawing.Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			double left, top, width, height;

			if (this.relativeLeft < -16000 || this.relativeTop < -16000 || this.relativeWidth < -16000 || this.relativeHeight < -16000)
			{
				width = 150;
				height = 32;
				left = workingArea.Left + 0.5 * workingArea.Width - 0.5 * width;
				top = workingArea.Top + 0.5 * workingArea.Height - 0.5 * height;
			}
			else
			{
				width = this.relativeWidth;
				height = this.relativeHeight;
				left = workingArea.Left + workingArea.Width * this.relativeLeft;
				top = workingArea.Top + workingArea.Height * this.relativeTop;
			}

			return new System.Drawing.Rectangle((int)left, (int)top, (int)width, (int)height);
		}
		catch
		{
			// ignore errors
		}

		return new System.Drawing.Rectangle(0, 0, 100, 32);
	}
	#endregion
}
