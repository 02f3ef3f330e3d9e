using System;
using System.Text;

/// <summary>
/// Stores the parameters for a single segment in a timer layout.
/// </summary>
public class ProfileSet : NamedSection
{
	private static ProfileSet primaryInstance;
	private static ProfileSet secondaryInstance;

	#region Public Fields
	public ConfigEntry primarySection = new ConfigEntry();
	public ConfigEntryList sections = new ConfigEntryList();
	#endregion

	#region Constructors
	/// <summary>Creates an empty instance.</summary>
	public ProfileSet()
	{
	}//end constructor

	static ProfileSet()
	{
	}
	#endregion

	#region Public Functions
	/// <summary>
	/// Gets a shared instance of a simple segment display.
	/// </summary>
	public static ProfileSet GetPrimary()
	{
		if (ProfileSet.primaryInstance == null)
		{
			ProfileSet.primaryInstance = new ProfileSet();
			ProfileSet.primaryInstance.Label = "1.5.0.16|textURL|sumURL|timeURL";
		}

		return ProfileSet.primaryInstance;
	}

	/// <summary>
	/// Gets a shared instance of a simple segment display.
	/// </summary>
	public static ProfileSet GetSecondary()
	{
		if (ProfileSet.secondaryInstance == null)
		{
			ProfileSet.secondaryInstance = new ProfileSet();
			ProfileSet.secondaryInstance.Label = "1.4.2.9|textURL|sumURL|timeURL";
		}

		return ProfileSet.secondaryInstance;
	}

	/// <summary>Decodes a segment object from an XML node tree.</summary>
	public override bool ReadFrom(ConfigReader reader, string basePath)
	{
		this.primarySection.ReadFrom(reader, basePath + "Name.");
		this.sections.LoadEntries(reader, basePath + "Timers.");
		return true;
	}//end doRead

	/// <summary>Writes a segment to ASCII format.</summary>
	public override bool WriteTo(StringBuilder buffer)
	{
		buffer.AppendLine("<Name>");

		this.primarySection.WriteTo(buffer);

		buffer.AppendLine("</Name>");
		buffer.AppendLine("<Timers>");
		this.sections.SaveEntries(buffer);
		buffer.AppendLine("</Timers>");

		return true;
	}//end doWrite

	/// <summary>
	/// Gets the timer url for the current run.
	/// </summary>
	public string GetActiveName()
	{
		for (int ii = 0; ii < this.sections.Count; ii++)
		{
			if (this.sections[ii].IsLocked())
			{
				string url = this.sections[ii].options.GetDirectory();

				if (!String.IsNullOrEmpty(url))
				{
					return url;
				}
			}
		}

		return String.Empty;
	}

	/// <summary>
	/// Applies the color scheme to the segment.
	/// </summary>
	public void ApplyUpdate(string uniqueId, ImageSet.ImageSetSource source)
	{
		this.primarySection.options.SetPathsFromSource(uniqueId, this.primarySection.GetName(), source);

		for (int ii = 0; ii < this.sections.Count; ii++)
		{
			this.sections[ii].options.SetPathsFromSource(uniqueId, this.sections[ii].GetName(), source);
		}
	}
	#endregion
}
