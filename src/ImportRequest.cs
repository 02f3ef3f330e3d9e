public sealed class ImportRequest
{
	public bool includeHidden = false;
	public bool includeSystem = false;
	public DropData options = new DropData();

	public ImportRequest(DropData items, bool includeHidden, bool includeSystem)
	{
		this.options = items;
		this.includeHidden = includeHidden;
		this.includeSystem = includeSystem;
	}
}
