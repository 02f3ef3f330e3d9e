/*
 * Loads an image by path through the session's Assets, always passing the fixed arguments 512 and
 * false.
 */
using System.Drawing;

public sealed class CoverImageProvider {
	private ClientSession theForm		= null;

	private ChartSeries chartSeries = new ChartSeries();


	public CoverImageProvider(ClientSession _form) {
		this.theForm = _form;
	}

	public Image LoadImage(string _path) {
		return this.theForm.Assets.LoadImage(_path, 512, false);
	}
}
