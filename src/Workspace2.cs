using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

public sealed class Workspace2 : AppContext2
{
	#region Variable Declarations

	public ProjectLoader				Loader;

	public ScriptCompiler				Compiler;

	public EntryList					Tabs;

	public WorkspaceView				View;

	public ViewOptions					Options;

	public SelectionManager				Project;

	public Clipboard					Recent;

	public ImageCache					Images;

	private string						identifier = "Desktop";

	#endregion

	#region Constructors

	public Workspace2()
	{
		Compiler	=	new ScriptCompiler();
		Loader		=	new ProjectLoader();
		Options		=	new ViewOptions();
		Project		=	new SelectionManager();
		Recent		=	new Clipboard();
		Images	=	new ImageCache();
		Images.SetLoadOptions ( new CachedImage.EditorFlags ( true, false, true, false, false, false ) );
		Tabs		=	new EntryList();
		View		=	new WorkspaceView ( this );
	}

	#endregion

	#region Events

	public event StateChangedHandler	SettingChanged;

	#endregion

	#region Access Methods

	public System.Drawing.Icon		GetIcon			() { return AppResources.GetIcon05(); }

	public string					GetId			() { return identifier; }

	public void						ShowView		() { View.Start(); }

	public bool						IsViewVisible	() { return View.IsStarted(); }

	public void						SetViewVisible	( bool aValue ) { View.ShowBubbles ( false, aValue ); }

	public void						HideView		() { View.Stop(); }

	public void						ResetView		() { View.Pause(); }

	public void						RaiseSettingChanged( string aSettingName, object aValue ) 
	{
		if( SettingChanged != null )
			SettingChanged ( this, aSettingName, aValue );
	}

	/// <summary>
	/// Names compare case-insensitively. aValue must be an int, a string or a KeyArgs to match the
	/// name, or the cast throws.
	/// </summary>
	public void						ApplySetting	( string aSettingName, object aValue ) 
	{
		if( string.Compare ( aSettingName, "gcck", true ) == 0) 
		{
			Options.opacity	=	(int) aValue;
			if( View.IsStarted() )
				View.ShowBubbles ( true, View.IsShown() );
		}
		else if( string.Compare ( aSettingName, "gccy", true ) == 0 ) 
		{
			Project.SelectByName( (string) aValue, false );
			View.UpdateLanguage();
		} 
		else if( string.Compare ( aSettingName, "siy", true ) == 0 ) 
		{
			HandleKeyDown	( (KeyArgs) aValue );
		}
	}

	public ControlPanel				GetOptionsPanel	() { return View.OptionsPanel; }

	#endregion

	#region General Methods

	/// <summary>
	/// Any exception returns false, and steps already done stay applied.
	/// </summary>
	public bool				TryOpenFiles	( List<string> aArgs )
	{
		try 
		{
			Compiler.Load ( aArgs, Loader );
			Tabs.LoadFromText ( Compiler.GetTabsFolder() );
			View.RecreateBubbles();
			Project.GetSections().Assign ( Compiler.GetLanguages() );
			View.SetLanguage ( Project, "chart" );
			View.OptionsPanel.SaveTo ( Project, "tp_chart" );
			return true;
		} 
		catch 
		{
		}
		return false;
	}

	public void				RefreshPanels	() 
	{
		View.ReloadOptionsPanel();
	}

	/// <summary>
	/// Bubble positions are stored even when only checking write access.
	/// </summary>
	public bool				TrySave	( bool aCheckOnly ) 
	{
		View.StoreBubblePositions();
		if( aCheckOnly )
			return FileHelper.CanOpenForWrite ( Compiler.GetFileName() );
		else 
		{
			Tabs.UpdateEntries( Compiler.GetTabsFolder() );
			return Loader.SaveToFile ( Compiler.GetFileName() );
		}
	}

	public void				ClearStatus	() 
	{
		View.RefreshBubbles();
	}

	public void				ProcessFileItem	( FileItem aChartTab ) 
	{
		if( aChartTab.Open() )
			RaiseSettingChanged ( "presenter_mode", true );
	}

	/// <summary>
	/// A null template falls back to the last tab; with no tabs the new one keeps defaults. The
	/// bubble is added at the same index, which is returned.
	/// </summary>
	public int				AddTab	( AppSettings aChartToClone, bool insertTab ) 
	{
		AppSettings	newTab	=	new AppSettings();
		if( aChartToClone == null && Tabs.Count > 0 )
			aChartToClone		=	Tabs [ Tabs.Count - 1 ];
		if( aChartToClone != null ) 
		{
			newTab.LoadXml ( aChartToClone.ToXmlString() );
			// When insertTab is false, the settings are copied without the tiles.
			if( !insertTab )
				newTab.Tiles.Clear();
		}
		Tabs.Add ( newTab );
		View.AddBubble ( newTab );
		return Tabs.Count - 1;
	}

	/// <summary>
	/// Tabs and View.Bubbles are kept parallel by index, so the same index is removed from both; an
	/// out-of-range index changes nothing.
	/// </summary>
	public void				RemoveTab	( int aIndex ) 
	{
		if( aIndex < 0 || aIndex >= Tabs.Count )
			return;
		// Chart löschen
		Tabs.RemoveAt ( aIndex );
		// Tabs aktualisieren
		View.Bubbles[aIndex].HideOverlay();
		View.Bubbles[aIndex].Dispose();	
		View.Bubbles.RemoveAt ( aIndex );
	}

	public bool				SelectTab	( int aIndex, bool aEnable ) 
	{
		return View.EnableTab ( aIndex, aEnable, View.IsShown() );
	}

	// Dateinamen der Datei einzufügen
	public int				AddFilesToTab	( int aIndex, List<string> aFileList )
	{
		// Files are added in list order, and files skipped by SetPath are not counted. If an
		// exception occurs, files added before it stay and are counted.
		if( aIndex < 0 || aIndex >= Tabs.Count )
			return 0;
		int	filesAdded = 0;
		try
		{
			foreach( string file in aFileList )
			{
				FileItem item = new FileItem();
				if ( item.SetPath( file, true ) )
				{
					Tabs	[ aIndex ].Tiles.Add( item	);
					filesAdded++;
				}
			}
		}
		catch
		{
		}
		return filesAdded;
	}

	public int				DropFilesToTab ( int aIndex, DragEventArgs e )
	{
		try 
		{
			string [] files		= (string [])e.Data.GetData ( DataFormats.FileDrop );
			if( files		== null || files.Length < 1 )
				return 0;

			List<string>		fileList		= new List<string>();
			fileList.AddRange  ( files );
			fileList.Sort();
			// Walks backwards so RemoveAt(i + 1) never shifts an entry not yet compared. For
			// "a.ssc", "A.SSC", "b.ssc", the second is dropped and the first kept.
			for( int i = fileList.Count - 2; i >= 0; i-- )
				if ( string.Compare ( fileList [i], fileList [i+1], true ) == 0 )
					fileList.RemoveAt ( i + 1 );

			if ( Loader.MoveDroppedFiles ) 
			{
				for( int i = 0; i < fileList.Count; i++ )
				{
					// Both this path and the desktop folders are lower-cased, so the desktop test
					// ignores case.
					string	full		=	fileList [i].ToLower();
					if ( full.EndsWith ( ".ssc" ) && IsOnDesktop ( full ) ) 
					{
						FileDescriptor descriptor			=	new FileDescriptor();
						descriptor.SetSource ( fileList [ i ], Compiler.GetOutputFolder() );
						string	newName		=	Compiler.GetOutputFolder() + System.IO.Path.DirectorySeparatorChar + descriptor.Name;
						if ( FileHelper.MoveFile ( descriptor.SourcePath, newName ) )
						{
							Loader.Files.Add ( descriptor );
							// A moved file is added to the tab under its new path.
							fileList [i] = newName;
						}
					}
				}
			}
			return AddFilesToTab	( aIndex, fileList );
		}
		catch	
		{
		}
		return 0;
	}

	/// <summary>
	/// Every enabled tab with a tile for the key opens that tile. One success marks the key handled
	/// and suppresses its key press.
	/// </summary>
	public void				HandleKeyDown	( KeyArgs e )
	{
		try 
		{
			bool passToPresenter	= false;
			string key				= e.KeyName;
			if ( System.String.IsNullOrEmpty ( key ) )
				return;
			foreach( AppSettings chart in Tabs )
				if ( chart.IsEnabled )
				{
					int index	= chart.Tiles.IndexOfKey ( key );
					if ( index >= 0 && chart.Tiles.GetItem ( index	).Open() )
						passToPresenter = true;
				}
			if ( passToPresenter ) 
			{
				e.KeyEvent.Handled = e.KeyEvent.SuppressKeyPress = true;
				RaiseSettingChanged ( "presenter_mode", true );
			}
		} 
		catch	
		{
		}
	}

	/// <summary>
	/// Both desktop folder paths are checked.
	/// </summary>
	private bool			IsOnDesktop	( string aPath )
	{
		if( 
			aPath.IndexOf ( Environment.GetFolderPath ( Environment.SpecialFolder.Desktop ).ToLower() ) >= 0 ||
			aPath.IndexOf ( Environment.GetFolderPath ( Environment.SpecialFolder.DesktopDirectory ).ToLower() ) >= 0 
		)
			return true;
		return false;
	}

	#endregion

}
