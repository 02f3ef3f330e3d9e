public sealed partial class TileRenderer
{
	private sealed partial class TileSlot
	{
		// Frees the tile's bitmaps.
		public void FreeCanvases()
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
