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
}
