using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Theory]
	[InlineData("", "usage:")]
	[InlineData("editor /save", "usage:")]
	[InlineData("desktop \"\"", "cannot open the tab set")]
	[InlineData("apps \"\"", "cannot open the settings")]
	public void AWrongStartPrintsWhatIsWrongAndFails(string args, string message)
	{
		ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\" " + args);
		info.UseShellExecute = false;
		info.RedirectStandardError = true;
		using (Process process = Process.Start(info))
		{
			string error = process.StandardError.ReadToEnd();
			process.WaitForExit();
			Assert.NotEqual(0, process.ExitCode);
			Assert.Contains(message, error);
		}
	}
}
