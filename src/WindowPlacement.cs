using System.Drawing;
using System.Windows.Forms;

// A window's place as the settings keep it (monitor number, and left/top from that monitor's working area,
// width, height) and as a screen rectangle (x, y, width, height).
public class WindowPlacement
{
	public int BoundsX;
	public int BoundsY;
	public int BoundsWidth;
	public int BoundsHeight;
	public int Monitor;
	public double Left;
	public double Top;
	public double Width;
	public double Height;

	public WindowPlacement(int monitor, double left, double top, double width, double height)
	{
		Monitor = monitor;
		Left = left;
		Top = top;
		Width = width;
		Height = height;
	}

	public WindowPlacement(Rectangle bounds)
	{
		BoundsX = bounds.X;
		BoundsY = bounds.Y;
		BoundsWidth = bounds.Width;
		BoundsHeight = bounds.Height;
	}

	// Works out the screen rectangle from the kept values; true when they were set and at least
	// `visible` pixels of the window each way lie on the monitor.
	public bool ComputeBounds(int visible)
	{
		if (Left == double.MinValue || Top == double.MinValue || Width == double.MinValue || Height == double.MinValue)
		{
			return false;
		}
		Screen[] screens = Screen.AllScreens;
		Rectangle area = (Monitor >= 0 && Monitor < screens.Length ? screens[Monitor] : Screen.PrimaryScreen).WorkingArea;
		BoundsX = area.X + (int)Left;
		BoundsY = area.Y + (int)Top;
		BoundsWidth = (int)Width;
		BoundsHeight = (int)Height;
		Rectangle shown = Rectangle.Intersect(area, new Rectangle(BoundsX, BoundsY, BoundsWidth, BoundsHeight));
		return shown.Width >= visible && shown.Height >= visible;
	}

	// Works out the values to keep from the screen rectangle.
	public void ComputePlacement()
	{
		Screen[] screens = Screen.AllScreens;
		Rectangle bounds = new Rectangle(BoundsX, BoundsY, BoundsWidth, BoundsHeight);
		Screen screen = Screen.FromRectangle(bounds);
		Monitor = 0;
		for (int i = 0; i < screens.Length; i++)
		{
			if (screens[i].Bounds == screen.Bounds)
			{
				Monitor = i;
			}
		}
		Left = BoundsX - screen.WorkingArea.X;
		Top = BoundsY - screen.WorkingArea.Y;
		Width = BoundsWidth;
		Height = BoundsHeight;
	}
}
