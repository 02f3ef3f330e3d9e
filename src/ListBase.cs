using System.Collections.Generic;

// The base of the suite's lists of settings sections.
public class ListBase<T> : List<T>
{
}
