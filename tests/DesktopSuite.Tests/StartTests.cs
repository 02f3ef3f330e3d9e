using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Theory]
	[InlineData("")]
	[InlineData("editor /save")]
	public void NoArgumentPrintsUsageAndFails(string args)
	{
		ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + typeof(Program).Assembly.Location + "\" " + args);
		info.UseShellExecute = false;
		info.RedirectStandardError = true;
		using (Process process = Process.Start(info))
		{
			string error = process.StandardError.ReadToEnd();
			process.WaitForExit();
			Assert.NotEqual(0, process.ExitCode);
			Assert.Contains("usage:", error);
		}
	}
}
