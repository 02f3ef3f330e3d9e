public sealed class ImportRequest
{
	public bool clear = false;
	public bool play = false;
	public DropData items = new DropData();

	public ImportRequest(DropData items, bool clear, bool play)
	{
		this.items = items;
		this.clear = clear;
		this.play = play;
	}
}
