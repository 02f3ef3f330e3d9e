/*
 * A list of DateTime values carrying a base tick count, which copies keep.
 */
using System;
using System.Collections.Generic;

public sealed class TimestampList : List<DateTime>
{
    private long baseTicks;
    public TimestampList(long ticks)
    {
        baseTicks = ticks;
    }
    public TimestampList(TimestampList other)
    {
        // A null source leaves the list empty with zero base ticks.
        if (other != null)
        {
            this.baseTicks = other.GetBaseTicks();
            this.AddRange(other);
        }
    }
    public long GetBaseTicks()
    {
        return baseTicks;
    }
    public void AddSeries(DateTime start, int count, int intervalSeconds)
    {
        // Adds count + 1 entries: start, then count more spaced by the interval. For example,
        // count 3 at 60 seconds adds start, +60 s, +120 s and +180 s.
        this.Add(start);
        for (int index = 0; index < count; index++)
        {
            this.Add(start.AddSeconds((1 + index) * intervalSeconds));
        }
    }
}
