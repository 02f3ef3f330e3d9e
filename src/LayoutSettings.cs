using System;

using System.Collections.Generic;

/// <summary>
/// Grid layout settings with default values.
/// </summary>
public sealed class LayoutSettings : ViewSettings
{
	#region Public
	/// <summary>
	/// Constructor. For initializing member variables.
	/// </summary>
	public LayoutSettings()
	{
		// These are the values a new instance starts with.
		sectionName = StringTable.Get(-300776328);
		Margin = new Insets(4);
		Mode = 0;
		Columns = 1;
		Rows = -1;
		Gap = new Extent(4, 4);
		Cell = new Extent(200, 35);
		Padding = new Insets(4);
		Quality = 10;
	}
	
	/// <summary>
	/// Type key of these settings.
	/// </summary>
	public override string TypeKey() { return StringTable.Get(-300754861); }
	/// <summary>
	/// Keys of related settings.
	/// </summary>
	public override List<string> TypeKeys()
	{
		{
			// A new list is built on each call; it holds this type's own key first, then one more.
			List<string> lstDependencies = new List<string>();
			lstDependencies.Add(StringTable.Get(-300754861));
			lstDependencies.Add(StringTable.Get(-300754842));
			return lstDependencies;
		}
	}
	#endregion
}
