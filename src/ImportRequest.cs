public sealed class ImportRequest
{
	public bool clear = false;
	public bool play = false;
	public DropData options = new DropData();

	public ImportRequest(DropData items, bool clear, bool play)
	{
		this.options = items;
		this.clear = clear;
		this.play = play;
	}
}
