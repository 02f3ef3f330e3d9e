using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class TimerRuleTests
{
	private static ListEntry Entry(int kind, int day, DateTime at, Section action)
	{
		ListEntry entry = new ListEntry();
		entry.DateMode = kind;
		entry.Days = day;
		entry.Hour = at.Hour;
		entry.Minute = at.Minute;
		entry.RepeatCount = 2;
		entry.RepeatInterval = 60;
		entry.DueAction = action;
		return entry;
	}

	[Fact]
	public void RemindersFireOnceWhenDueOnTheirDayWithTheirRepeats()
	{
		DateTime now = new DateTime(2026, 12, 14, 9, 30, 20);	// a Monday
		DateTime due = new DateTime(2026, 12, 14, 9, 30, 0);
		DailyRule onDate = new DailyRule(), onMonday = new DailyRule(), onTuesday = new DailyRule(), off = new DailyRule();
		EntryCollection2 cache = new EntryCollection2();
		cache.Add(Entry(1, now.DayOfYear, due, onDate));
		cache.Add(Entry(2, 1, due, onMonday));
		cache.Add(Entry(2, 2, due, onTuesday));
		cache.Add(Entry(1, now.DayOfYear, due, off));
		cache[3].CheckState = 2;
		cache.Update(now, due.AddSeconds(-1).Ticks);
		Assert.Equal(new[] { due, due.AddMinutes(1), due.AddMinutes(2) }, onDate.GetTimes().ToArray());
		Assert.Same(cache[0], onDate.GetSource());
		Assert.Equal(3, onMonday.GetTimes().Count);
		Assert.Empty(onTuesday.GetTimes());
		Assert.Empty(off.GetTimes());
		DailyRule later = new DailyRule();
		cache[0].DueAction = later;
		cache.Update(now.AddSeconds(1), now.Ticks);	// already fired in the earlier window
		Assert.Empty(later.GetTimes());
	}

	[Fact]
	public void ReminderPopsUpWhenDueAndAgainAtEachRepeat()
	{
		DateTime now = DateTime.Now;
		ListEntry entry = Entry(1, now.DayOfYear, now, new TextSection());
		entry.Message = "Stretch";
		entry.RepeatCount = 1;
		entry.RepeatInterval = 1;
		EntryCollection2 cache = new EntryCollection2();
		cache.Add(entry);
		cache.Update(now, now.Date.AddHours(now.Hour).AddMinutes(now.Minute).Ticks - 1);
		InfoDialog popup = null;
		foreach (Form form in Application.OpenForms)
		{
			popup = form as InfoDialog ?? popup;
		}
		Assert.NotNull(popup);
		Assert.Contains(popup.Controls[0].Controls.Cast<Control>(), c => c.Text == "Stretch");
		popup.WindowState = FormWindowState.Minimized;
		for (DateTime end = DateTime.Now.AddSeconds(2); DateTime.Now < end && popup.WindowState != FormWindowState.Normal; )
		{
			Application.DoEvents();
		}
		Assert.Equal(FormWindowState.Normal, popup.WindowState);
		popup.Close();
	}

	[Fact]
	public void ClockSkinsLoadAndDraw()
	{
		string dir = Path.Combine(Path.GetTempPath(), "skins-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, "v.xml"), "<Shape><Fill>1</Fill><FillColor>#FF0000</FillColor><X2>0.5</X2>"
			+ "<Shape><Name>Time</Name><Text>HH</Text><Fill>1</Fill><FillColor>#00FF00</FillColor><X1>0.5</X1></Shape></Shape>");
		File.WriteAllText(Path.Combine(dir, "f.xml"), "<Face><Shape><Kind>2</Kind><Fill>1</Fill><FillColor>#0000FF</FillColor></Shape>"
			+ "<Scale><ScaleX>0.5</ScaleX></Scale></Face>");
		SkinLoader vector = new SkinLoader(), face = new SkinLoader();
		Assert.True(vector.Load(Path.Combine(dir, "v.xml")));
		Assert.True(face.Load(Path.Combine(dir, "f.xml")));
		Assert.False(new SkinLoader().Load(Path.Combine(dir, "missing.xml")));
		using (Bitmap bitmap = new Bitmap(200, 100))
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			vector.Draw(g, new RectangleF(0, 0, 200, 100), new DateTime(2026, 1, 1, 8, 0, 0), Color.White, false);
			Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(50, 50).ToArgb());
			Assert.Contains(new[] { 120, 140, 160 }, x => bitmap.GetPixel(x, 50).G > 200 || bitmap.GetPixel(x, 60).G > 200);
			face.Draw(g, new RectangleF(0, 0, 200, 100), DateTime.Now, Color.White, true);
			Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(100, 10).ToArgb());	// blue dial, inverted
			new AnalogFace().Draw(g, new RectangleF(0, 0, 200, 100), new DateTime(2026, 1, 1, 3, 0, 0), Color.Red, false);
			Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(120, 50).ToArgb());	// the hour hand at three
		}
	}

	[Fact]
	public void ClockSkinAfterAnXmlDeclarationAndACommentLoads()
	{
		string path = Path.Combine(Path.GetTempPath(), "skin-" + Guid.NewGuid().ToString("N") + ".xml");
		File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<!-- a red skin -->\n<Shape><Fill>1</Fill><FillColor>#FF0000</FillColor></Shape>");
		Assert.True(new SkinLoader().Load(path));
	}
}
