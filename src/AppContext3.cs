using System.Drawing;

// The text editor's host: its settings and its icon.
public class AppContext3 : AppContext2
{
	public ProfileSettings fna = new ProfileSettings();

	public Icon aoe()
	{
		return AppResources.GetIcon05();
	}
}
