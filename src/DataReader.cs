using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading;

/// <summary>
/// The values FileInfoPanel shows for a file: its checksums and its description.
/// </summary>
public enum FieldId
{
	hdvnapi,
	hdvnv7,
	hdvnv6,
	hdvctsarex64,
	hdvctsarex86,
	hdvctsarearm,
	hdvsersafer
}

/// <summary>
/// Reads the values of files on a worker thread; the handlers get them as a List&lt;string&gt; sender, one per field.
/// </summary>
public sealed class DataReader
{
	private EventHandler handlers;

	public void AddValuesRead(EventHandler handler)
	{
		handlers += handler;
	}

	public void RemoveValuesRead(EventHandler handler)
	{
		handlers -= handler;
	}

	public void BeginRead(string[] files, List<FieldId> fields)
	{
		Thread worker = new Thread(delegate ()
		{
			foreach (string file in files)
			{
				List<string> values = new List<string>();
				foreach (FieldId field in fields)
				{
					values.Add(Read(file, field));
				}
				EventHandler h = handlers;
				if (h != null)
				{
					h(values, EventArgs.Empty);
				}
			}
		});
		worker.IsBackground = true;
		worker.Start();
	}

	private static string Read(string file, FieldId field)
	{
		try
		{
			if (field == FieldId.hdvsersafer)
			{
				return FileVersionInfo.GetVersionInfo(file).FileDescription ?? string.Empty;
			}
			HashAlgorithm hash;
			switch (field)
			{
				case FieldId.hdvnapi: hash = MD5.Create(); break;
				case FieldId.hdvnv7: hash = SHA1.Create(); break;
				case FieldId.hdvnv6: hash = SHA256.Create(); break;
				case FieldId.hdvctsarex64: hash = SHA384.Create(); break;
				default: hash = SHA512.Create(); break;
			}
			using (hash)
			using (FileStream stream = File.OpenRead(file))
			{
				return BitConverter.ToString(hash.ComputeHash(stream)).Replace("-", string.Empty);
			}
		}
		catch
		{
		}
		return string.Empty;
	}
}
