using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

public sealed class EntryList : List<AppSettings>
{
	public EntryList()
	{
	}

	public Boolean LoadFromText(String path)
	{
		Clear();

		try {
			List<String> stringList = FileListing.GetFilesWithExtension(path, AppSettings.FileExtension, false);

			AppSettings installInfo;
			foreach (String text in stringList) {
				installInfo = new AppSettings();
				if (installInfo.LoadFile(text)) {
					Add(installInfo);
				}
			}
		} catch (Exception) {
		}

		return (Count > 0);
	}

	public Boolean UpdateEntries(String path)
	{
		Boolean saved = true;
		FileHelper.DeleteMatchingFiles(path, AppSettings.FileExtension);
		for (Int32 index = 0; index < Count; ++index) {
			AppSettings installInfo = this[index];
			String filePath = path + "_" + AppSettings.BlockTag + index + AppSettings.FileExtension;
			saved &= installInfo.SaveToFile(filePath);
		}
		return saved;
	}
}
