using System;
using System.Collections.Generic;

// The reminder list of a session.
public sealed class EntryCollection2 : List<ListEntry>
{
	// Runs the section of every ticked reminder that fell due after the time 'since' (ticks) and up to 'now',
	// with the times it is due again (its repeats).
	public void Update(DateTime now, long since)
	{
		foreach (ListEntry entry in ToArray())
		{
			DateTime day = entry.DateMode == 1 ? new DateTime(now.Year, 1, 1).AddDays(entry.Days - 1) : now.Date;
			bool onDay = entry.DateMode == 1 || (entry.Days & (1 << (((int)now.DayOfWeek + 6) % 7))) != 0;
			DateTime due = day.AddHours(entry.Hour).AddMinutes(entry.Minute);
			if (entry.CheckState == 2 || !onDay || due.Ticks <= since || due > now)
			{
				continue;
			}
			TimestampList times = new TimestampList(since);
			times.AddSeries(due, entry.RepeatCount, entry.RepeatInterval);
			entry.DueAction.Initialize(entry, times, false);
		}
	}
}
