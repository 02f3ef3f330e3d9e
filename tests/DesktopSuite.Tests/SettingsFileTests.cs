using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using Xunit;

public class SettingsFileTests
{
	[Fact]
	public void DataFolderChoiceIsSavedNextToTheExeAndReadBack()
	{
		string dir = Path.Combine(Path.GetTempPath(), "suite-data-" + Guid.NewGuid().ToString("N"));
		DataFolderSelector selector = new DataFolderSelector();
		selector.Load();
		try
		{
			Assert.Equal(1, selector.SetSelectedPath(dir));
			Assert.Equal(0, selector.SetSelectedPath(dir));
			DataFolderSelector again = new DataFolderSelector();
			Assert.True(again.Load());
			Assert.Equal(dir, again.GetPath());
		}
		finally
		{
			Assert.Equal(1, selector.SetSelectedPath(string.Empty));
		}
		DataFolderSelector cleared = new DataFolderSelector();
		cleared.Load();
		Assert.NotEqual(dir, cleared.GetPath());
	}

	private const string Declaration = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n";

	private static string TempFile(string text)
	{
		string path = Path.Combine(Path.GetTempPath(), "suite-xml-" + Guid.NewGuid().ToString("N") + ".xml");
		File.WriteAllText(path, text);
		return path;
	}

	// A settings file, a preset and an image list, each read through its own loader.
	[Fact]
	public void FilesWithAnXmlDeclarationAreRead()
	{
		WorkspaceOptions options = new WorkspaceOptions();
		options.Mode = 3;
		WorkspaceOptions loadedOptions = new WorkspaceOptions();
		Assert.True(loadedOptions.LoadFile(TempFile(Declaration + options.ToXmlString())));
		Assert.Equal(3, loadedOptions.Mode);

		GridLayout layout = new GridLayout();
		layout.Columns = 5;
		string path = TempFile(string.Empty);
		Assert.True(layout.SaveSection(path));
		File.WriteAllText(path, Declaration + File.ReadAllText(path));
		GridLayout loadedLayout = new GridLayout();
		Assert.True(loadedLayout.LoadSection(path));
		Assert.Equal(5, loadedLayout.Columns);

		SlotList list = new SlotList();
		list.LoadFromXmlFile(TempFile(Declaration + "<Images><Image>3</Image><Image>5</Image></Images>"));
		Assert.Equal(new byte[] { 3, 5 }, list.ToByteArray());
	}

	[Fact]
	public async Task RemovingAnEmptyPartEnds()
	{
		Task<string> removal = Task.Run(() => ValueConverter.RemoveSubstrings("a-b-c", new[] { string.Empty, "-" }, false));
		Assert.Same(removal, await Task.WhenAny(removal, Task.Delay(5000)));
		Assert.Equal("abc", await removal);
	}

	[Fact]
	public void DateWrittenUnderAnotherCultureReadsBack()
	{
		DateTime when = new DateTime(2020, 5, 6, 7, 8, 9);
		DateTime expected = ValueConverter.ParseDate(ValueConverter.DateToText(when, false), DateTime.MinValue);
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		try
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
			Assert.Equal(expected, ValueConverter.ParseDate(ValueConverter.DateToText(when, false), DateTime.MinValue));
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
		Assert.Equal(when.Date, expected.Date);
	}

	[Fact]
	public void NumbersInExponentFormReadBack()
	{
		Assert.Equal(1E-05, ValueConverter.ParseDouble(ValueConverter.DoubleToText(1E-05), 0.0));
		Assert.Equal(1E+20, ValueConverter.ParseDouble(ValueConverter.DoubleToText(1E+20), 0.0));
	}

	[Fact]
	public void ValuesWithADecimalPointOrSignAndAUnitReadBack()
	{
		double value = 0;
		int unit = 0;
		Assert.True(NodeHelper.TryParseValue(NodeHelper.FormatWithUnit(1.5, 2), ref value, ref unit));
		Assert.Equal(1.5, value);
		Assert.Equal(2, unit);
		Assert.True(NodeHelper.TryParseValue(NodeHelper.FormatWithUnit(-4, 3), ref value, ref unit));
		Assert.Equal(-4, value);
		Assert.Equal(3, unit);
	}

	[Fact]
	public void MissingChildGivesTheDefault()
	{
		XmlDocument document = new XmlDocument();
		document.LoadXml("<Root><A>outer<B>inner</B></A><C>other</C></Root>");
		Assert.Equal("none", XmlHelper.GetChildText(document.DocumentElement, "A/X", "none"));
		Assert.Empty(XmlHelper.SelectNodes(document.DocumentElement, "X/C"));
	}

	[Fact]
	public void ReminderTextWithAnAmpersandIsCopiedAsItIs()
	{
		TextSection text = new TextSection();
		text.Title = "Tom & Jerry <at> \"home\"";
		TextSection copy = new TextSection();
		text.SerializeInto(copy);
		Assert.Equal(text.Title, copy.Title);
	}
}
