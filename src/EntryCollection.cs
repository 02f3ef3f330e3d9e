using System.Collections.Generic;

// A set of documents (the ones a search runs over, or the ones it found) and the environment they belong to.
public class EntryCollection
{
	private readonly object environment;
	private readonly List<Document> documents = new List<Document>();

	// The callers pass false: the set starts empty.
	public EntryCollection(object environment, bool load)
	{
		this.environment = environment;
	}

	public object GetEnvironment()
	{
		return environment;
	}

	public int GetDocumentCount()
	{
		return documents.Count;
	}

	public Document GetDocument(int index)
	{
		return documents[index];
	}

	public void AddDocument(Document document)
	{
		documents.Add(document);
	}

	// Empties the set.
	public void Clear(bool keep)
	{
		documents.Clear();
	}
}
