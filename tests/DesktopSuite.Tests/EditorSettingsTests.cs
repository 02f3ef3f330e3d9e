using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[Collection("Editor")]
public class EditorSettingsTests
{
	[Fact]
	public void SettingsSurviveTheFileRoundTrip()
	{
		using (EditorHarness h = new EditorHarness(""))
		{
			ProfileSettings saved = new ProfileSettings { FirstFlag = true, AutoSave = true, ThirdFlag = true, FourthFlag = true };
			saved.RecentItems.AddRange(Enumerable.Range(0, 60).Select(i => "r" + i));
			saved.FavoriteItems.Add("f <&>");
			saved.AdvancedSection.WordWrap = true;
			saved.AdvancedSection.Zoom = 1.75;
			saved.AdvancedSection.ShowStatusBar = false;
			saved.AdvancedSection.EditorFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
			saved.AdvancedSection.BackgroundColor = Color.FromArgb(1, 2, 3);
			saved.WindowSection.Panels.Columns = 3;
			Assert.True(saved.SaveToFile(Program.EditorSettingsFile()));
			ProfileSettings loaded = new ProfileSettings();
			Assert.True(loaded.LoadFile(Program.EditorSettingsFile()));
			Assert.True(loaded.FirstFlag && loaded.AutoSave && loaded.ThirdFlag && loaded.FourthFlag);
			Assert.Equal(saved.RecentItems.Take(50), loaded.RecentItems);
			Assert.Equal(new List<string> { "f <&>" }, loaded.FavoriteItems);
			Assert.True(loaded.AdvancedSection.WordWrap);
			Assert.Equal(1.75, loaded.AdvancedSection.Zoom);
			Assert.False(loaded.AdvancedSection.ShowStatusBar);
			Assert.Equal(12f, loaded.AdvancedSection.EditorFont.Size);
			Assert.True(loaded.AdvancedSection.EditorFont.Bold);
			Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), loaded.AdvancedSection.BackgroundColor.ToArgb());
			Assert.Equal(3, loaded.WindowSection.Panels.Columns);
		}
	}

	[Fact]
	public void AKeptPlacementOffTheScreenIsNotUsed()
	{
		using (EditorHarness h = new EditorHarness("abc"))
		{
			ProfileSettings settings = new ProfileSettings();
			settings.AdvancedSection.Monitor = 0;
			settings.AdvancedSection.Left = Screen.PrimaryScreen.WorkingArea.Width + 100;
			settings.AdvancedSection.Top = 10;
			settings.AdvancedSection.Width = 400;
			settings.AdvancedSection.Height = 300;
			settings.SaveToFile(Program.EditorSettingsFile());
			h.Start();
			Assert.True(Screen.PrimaryScreen.WorkingArea.IntersectsWith(h.Form.Bounds));
			Assert.Equal(FormStartPosition.WindowsDefaultLocation, h.Form.StartPosition);
		}
	}
}
