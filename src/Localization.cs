using System.Collections.Generic;

// A window or panel whose texts can be applied again in the current language.
public interface ILocalizable
{
	void Localize();
}

// The texts of the chosen language, by key. With no language loaded it holds nothing,
// and every text stays its default.
public class SelectionManager
{
	private Dictionary<string, string> texts = new Dictionary<string, string>();
	private readonly SectionSet sections = new SectionSet();

	// The languages to choose from: each one's texts by key, under its name.
	public sealed class SectionSet : Dictionary<string, Dictionary<string, string>>
	{
		public void Assign(Dictionary<string, Dictionary<string, string>> languages)
		{
			Clear();
			foreach (KeyValuePair<string, Dictionary<string, string>> language in languages)
			{
				Add(language.Key, language.Value);
			}
		}
	}

	public SectionSet GetSections()
	{
		return sections;
	}

	// Chooses the language of that name; an unknown name leaves every text its default.
	public void SelectByName(string name, bool caseSensitive)
	{
		texts = new Dictionary<string, string>();
		foreach (KeyValuePair<string, Dictionary<string, string>> language in sections)
		{
			if (string.Compare(language.Key, name, !caseSensitive) == 0)
			{
				texts = language.Value;
			}
		}
	}

	public string Find(string key)
	{
		string text;
		return key != null && texts.TryGetValue(key, out text) ? text : null;
	}
}

// One window's view of the language: its keys are looked up under the window's own prefix.
public class ResourceLookup
{
	private SelectionManager selection;
	private string prefix = string.Empty;

	public void SetLanguage(SelectionManager selection, string prefix)
	{
		this.selection = selection;
		this.prefix = prefix ?? string.Empty;
	}

	public string GetItemString(string key, string defaultValue)
	{
		string text = selection == null ? null : selection.Find(prefix + key);
		return text ?? defaultValue;
	}
}
