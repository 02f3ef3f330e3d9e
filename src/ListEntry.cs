using System;

// One reminder: its message, when it is due (a day of the year, or weekdays, at a time), how often it repeats,
// whether it is ticked on, and the section that runs when it is due.
public sealed class ListEntry
{
	public string Message = string.Empty;			// message
	public Section DueAction = new TextSection();		// what happens when due
	public int DateMode = 1;							// 1 = on a date, 2 = on weekdays
	public int Days = DateTime.Today.DayOfYear;	// the day of the year, or the weekdays (bit 0 = Monday)
	public int Hour = DateTime.Now.Hour;
	public int Minute = DateTime.Now.Minute;
	public int RepeatCount;								// repeats after the first time
	public int RepeatInterval = 300;						// seconds between the repeats
	public int CheckState = 1;					// 1 = on, 2 = off

	// The due day (today for weekday reminders) and/or the due time of today.
	public DateTime GetDateTime(bool date, bool time)
	{
		DateTime day = DateTime.Today;
		if (date && DateMode == 1)
		{
			day = new DateTime(day.Year, 1, 1).AddDays(Math.Max(0, Days - 1));
		}
		return time ? day.AddHours(Hour).AddMinutes(Minute) : day;
	}

	public void CopyTo(ListEntry target)
	{
		target.Message = Message;
		target.DateMode = DateMode;
		target.Days = Days;
		target.Hour = Hour;
		target.Minute = Minute;
		target.RepeatCount = RepeatCount;
		target.RepeatInterval = RepeatInterval;
		target.CheckState = CheckState;
		target.DueAction = (Section)Activator.CreateInstance(DueAction.GetType());
		DueAction.SerializeInto(target.DueAction);
	}

	// The template with the reminder's fields put in: %TEXT% (message), %TIME% and %DATE% (the due time).
	public string Format(string template, DateTime time)
	{
		return template.Replace("%TEXT%", Message).Replace("%TIME%", time.ToString(StorageKeys.TimeFormat))
			.Replace("%DATE%", time.ToString(StorageKeys.DateFormat));
	}
}
