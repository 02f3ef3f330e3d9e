using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[Collection("Editor")]
public class EditorSettings2Tests
{
	[Fact]
	public void FindTextInDocumentsKeepsTheDocumentsThatHoldIt()
	{
		using (EditorHarness h = new EditorHarness("alpha\nBeta gamma"))
		{
			string other = Path.Combine(h.Folder, "b.txt");
			File.WriteAllText(other, "betamax");
			EntryCollection documents = new EntryCollection(null, false);
			foreach (string file in new[] { h.File, other, Path.Combine(h.Folder, "none.txt") })
			{
				documents.AddSEInstaller(new Document(file));
			}
			PageSelectDialog dialog = new PageSelectDialog();
			dialog.LoadSources(documents, new List<string> { "delta", "beta" }, false, true);
			dialog.Show();
			Button run = EditorHarness.Find<Button>(dialog, b => b.Name == "btnCancel");
			run.PerformClick();
			Assert.Equal("0 installations found", EditorHarness.Find<Label>(dialog, l => l.Name == "lblProgress").Text);
			Assert.True(dialog.Visible);
			dialog.Controls[0].Controls["comboInstallLocation"].Text = "beta";
			run.PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.Equal(1, dialog.GetResults().GetSEInstallerCount());
			Assert.Equal(h.File, dialog.GetResults().GetSEInstaller(0).GetInstallPath());
		}
	}

	[Fact]
	public void ALineHoldsTheTextWithOrWithoutCaseAndAsAWholeWordOrAnywhere()
	{
		int at = -1;
		Assert.True(SU.DoesLineContainStr("a Beta b", "beta", true, true, true, ref at));
		Assert.Equal(2, at);
		Assert.False(SU.DoesLineContainStr("a Beta b", "beta", false, false, true, ref at));
		Assert.False(SU.DoesLineContainStr("alphabeta_x", "beta", true, true, true, ref at));
		Assert.True(SU.DoesLineContainStr("betamax beta", "beta", false, true, true, ref at));
		Assert.Equal(8, at);
		Assert.True(SU.DoesLineContainStr("betamax", "beta", false, false, true, ref at));
		Assert.Equal(0, at);
	}
}
