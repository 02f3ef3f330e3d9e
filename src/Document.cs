// The file a window works on.
public class Document
{
	private readonly string path;

	public Document(string path)
	{
		this.path = path;
	}

	public string GetPath()
	{
		return path;
	}
}
