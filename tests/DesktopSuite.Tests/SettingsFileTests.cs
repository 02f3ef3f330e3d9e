using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class SettingsFileTests
{
	[Fact]
	public void DataFolderChoiceIsSavedNextToTheExeAndReadBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "suite-data-" + Guid.NewGuid().ToString("N"));
		DataFolderSelector selector = new DataFolderSelector();
		selector.HasDefaultFile();
		try
		{
			Assert.Equal(1, selector.SetSelectedPath(dir));
			Assert.Equal(0, selector.SetSelectedPath(dir));
			DataFolderSelector again = new DataFolderSelector();
			Assert.True(again.HasDefaultFile());
			Assert.Equal(dir, again.GetPath());
		}
		finally
		{
			Assert.Equal(1, selector.SetSelectedPath(string.Empty));
		}
		DataFolderSelector cleared = new DataFolderSelector();
		cleared.HasDefaultFile();
		Assert.NotEqual(dir, cleared.GetPath());
	}

	[Fact]
	public void ValuesSurviveTheXmlRoundTrip()
	{
		string text = "a <b> & \"c\"";
		string xml = "<Settings>" + XmlHelper.WrapBool("On", true) + XmlHelper.WrapInt("Count", -7)
			+ XmlHelper.WrapColor("Color", Color.FromArgb(10, 20, 30, 40)) + XmlHelper.WrapElement("Text", text) + "</Settings>";
		ConfigReader reader = XmlConfigLoader.ParseXml(xml);
		Assert.True(ValueConverter.ParseBool(reader.GetValue("Settings.On", string.Empty), false));
		Assert.Equal(-7, ValueConverter.ParseInt(reader.GetValue("Settings.Count", string.Empty), 0));
		Assert.Equal(Color.FromArgb(10, 20, 30, 40).ToArgb(), ValueConverter.ParseColor(reader.GetValue("Settings.Color", string.Empty), Color.Empty).ToArgb());
		Assert.Equal(text, reader.GetValue("Settings.Text", string.Empty));
		Assert.Equal("fallback", reader.GetValue("Settings.Missing", "fallback"));
	}
}
