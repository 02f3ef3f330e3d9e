public sealed class ImportRequest
{
	public bool includeHidden = false;
	public bool includeSystem = false;
	public DropData options = new DropData();

	public ImportRequest(DropData options, bool includeHidden, bool includeSystem)
	{
		this.options = options;
		this.includeHidden = includeHidden;
		this.includeSystem = includeSystem;
	}
}
