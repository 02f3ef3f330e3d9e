using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The colours of a gradient at their positions, in order.
/// </summary>
public sealed class GradientStops : List<GradientStops.Stop>
{
	public sealed class Stop
	{
		public Color Color;
		public double Position;

		public Stop(Color color, double position)
		{
			Color = color;
			Position = position;
		}
	}

	// The first and last positions; false when there are no stops.
	public bool GetRange(ref double minimum, ref double maximum)
	{
		if (Count < 1) return false;
		minimum = this[0].Position;
		maximum = this[Count - 1].Position;
		return true;
	}
}
