public sealed class ImportRequest
{
	public bool includeHidden = false;
	public bool includeSystem = false;
	public DropData options = new DropData();

	public ImportRequest(DropData items, bool clear, bool play)
	{
		this.options = items;
		this.includeHidden = clear;
		this.includeSystem = play;
	}
}
