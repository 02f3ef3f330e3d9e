using System.Collections.Generic;

// A list of vector-drawing elements.
public sealed class ElementList : List<ChartSeries>
{
}
