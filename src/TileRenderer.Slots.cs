public sealed partial class TileRenderer
{
	private sealed partial class TileSlot
	{
		// Frees the tile's bitmaps.
		public void cgl()
		{
			if (BaseCanvas != null)
			{
				BaseCanvas.Dispose();
				BaseCanvas = null;
			}
			if (OverlayCanvas != null)
			{
				OverlayCanvas.Dispose();
				OverlayCanvas = null;
			}
		}
	}
}
