using System.Collections.Generic;
using System.IO;
using System.Reflection;

// The program's texts, by number. They live in strings.txt (embedded), one "id<TAB>text" a line;
// "\t", "\n", "\r" and "\\" in a text stand for tab, newline, return and backslash.
public static class StringTable
{
	private static Dictionary<int, string> texts;

	public static string Get(int id)
	{
		if (texts == null)
		{
			texts = Load();
		}
		string text;
		if (texts.TryGetValue(id, out text))
		{
			return text;
		}
		return "[" + id + "]";
	}

	private static Dictionary<int, string> Load()
	{
		Dictionary<int, string> result = new Dictionary<int, string>();
		using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("strings.txt"))
		using (StreamReader reader = new StreamReader(stream))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				int tab = line.IndexOf('\t');
				int id;
				if (tab > 0 && int.TryParse(line.Substring(0, tab), out id))
				{
					result[id] = Unescape(line.Substring(tab + 1));
				}
			}
		}
		return result;
	}

	private static string Unescape(string text)
	{
		if (text.IndexOf('\\') < 0)
		{
			return text;
		}
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '\\' && i + 1 < text.Length)
			{
				char n = text[++i];
				builder.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
			}
			else
			{
				builder.Append(c);
			}
		}
		return builder.ToString();
	}
}
