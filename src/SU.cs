using System;

// String helpers of the text search.
public static class StringUtils
{
	// Whether text occurs in line, ignoring case or not, as a whole word or anywhere. The search starts at the start of
	// the line (fromStart) or just after position; position gets the index of the match.
	public static bool DoesLineContainStr(string line, string text, bool ignoreCase, bool wholeWord, bool fromStart, ref int position)
	{
		StringComparison comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
		int start = fromStart || position < 0 ? 0 : position + 1;
		for (int i = line.IndexOf(text, start, comparison); i >= 0; i = line.IndexOf(text, i + 1, comparison))
		{
			if (!wholeWord || (IsWordEdge(line, i - 1) && IsWordEdge(line, i + text.Length)))
			{
				position = i;
				return true;
			}
		}
		return false;
	}

	private static bool IsWordEdge(string line, int index)
	{
		return index < 0 || index >= line.Length || !(char.IsLetterOrDigit(line[index]) || line[index] == '_');
	}
}
