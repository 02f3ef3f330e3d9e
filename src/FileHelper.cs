using System;
using System.Collections.Generic;
using System.IO;
using System.Security;

/// <summary>
/// Utility functions concerning file and directory operations.
/// They all do error checking.
/// </summary>
public sealed class FileHelper
{
	#region Public
	/// <summary>
	/// Check a file for read and write access and create it if it doesn't exist.
	/// </summary>
	/// <param name="a_strFile">File name.</param>
	/// <returns>True if file can be accessed for both reading and writing.</returns>
	public static bool CanOpenForWrite(string a_strFile)
	{
		// Any failure, including an exception, returns false. The file is created if absent, so a
		// successful check leaves an empty file behind.
		try
		{
			if(string.IsNullOrEmpty(a_strFile)) return false;
			
			// Check for write access:
			Stream str = System.IO.File.Open(a_strFile,
				FileMode.OpenOrCreate, FileAccess.ReadWrite);
			if(str != null && str.CanWrite)
			{
				str.Close(); // Always close an accessed file
				return true;
			}
		}
		catch(Exception) { }
		
		return false;
	}
	
	/// <summary>
	/// Check if a file exists.
	/// </summary>
	/// <param name="a_strFile">File name.</param>
	/// <returns>True if file exists.</returns>
	public static bool FileExists(string a_strFile)
	{
		try
		{
			// Null or empty names return false without touching the file system.
			return (!string.IsNullOrEmpty(a_strFile)) && System.IO.File.Exists(a_strFile);
		}
		catch(Exception) { }
		
		return false;
	}
	
	/// <summary>
	/// Check if a directory exists.
	/// </summary>
	/// <param name="a_strDir">Directory name.</param>
	/// <returns>True if directory exists.</returns>
	public static bool DirectoryExists(string a_strDir)
	{
		try
		{
			return (!string.IsNullOrEmpty(a_strDir)) && Directory.Exists(a_strDir);
		}
		catch(Exception) { }
		
		return false;
	}
	
	/// <summary>
	/// Query a file's size.
	/// </summary>
	/// <param name="a_strFile">File name.</param>
	/// <param name="a_nSize">The file's size in bytes.</param>
	/// <returns>True if the file is an accessible file and the query was successful.</returns>
	public static bool TryGetFileLength(string a_strFile, ref long a_nSize)
	{
		try
		{
			System.IO.FileInfo inf = new System.IO.FileInfo(a_strFile);
			// a_nSize is changed only when true is returned; otherwise the caller's value stays.
			if(inf.Exists) { a_nSize = inf.Length; return true; }
		}
		catch(Exception) { }
		return false;
	}
	
	/// <summary>
	/// Check a directory for existence and create it if it doesn't exist. This
	/// function also creates all the parent folders for some subfolder.
	/// </summary>
	/// <param name="a_strDir">Directory name.</param>
	/// <returns>True if directory exists or was successfully created.</returns>
	public static bool EnsureDirectory(string a_strDir)
	{
		try
		{
			if(string.IsNullOrEmpty(a_strDir)) return false;
			// An existing directory returns true without any attempt to create it.
			if(Directory.Exists(a_strDir)) return true;
			
			// No such directory. Create it
			Directory.CreateDirectory(a_strDir); // This call may fail without telling us
			
			// Check if it worked (Exceptions will be caught by the try block)
			return Directory.Exists(a_strDir);
		}
		catch(Exception) { }
		return false;
	}
	
	/// <summary>
	/// Delete all files matching a certain pattern. 
	/// </summary>
	/// <param name="a_strDir">Directory name.</param>
	/// <param name="a_strSearch">File system search pattern (supports * and ?).</param>
	public static void DeleteMatchingFiles(string a_strDir, string a_strSearch)
	{
		try
		{
			List<string> lst = FileListing.GetFiles(a_strDir, a_strSearch, false);
			foreach(string str in lst)
			{
				// Each file has its own try, so one failed delete does not stop the remaining
				// files.
				try { if(System.IO.File.Exists(str)) System.IO.File.Delete(str); }
				catch(Exception) { }
			}
		}
		catch(Exception) { }
	}
	
	/// <summary>
	/// Rename a file, i.e. move the file to a new location if they're on the same volume.
	/// </summary>
	/// <param name="a_strSrc">Source file path.</param>
	/// <param name="a_strDest">Destination file path.</param>
	/// <returns>No exceptions?</returns>
	public static bool MoveFile(string a_strSrc, string a_strDest)
	{
		try
		{
			// Fails, and returns false, if the destination already exists or the source is
			// missing.
			System.IO.File.Move(a_strSrc, a_strDest);
			return true;
		}
		catch(Exception) { }
		return false;
	}
	#endregion
}
