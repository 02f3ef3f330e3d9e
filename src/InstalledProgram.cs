/*
 * Lists Windows Installer products registered under the LocalSystem SID S-1-5-18 by reading each
 * product's InstallProperties key under HKLM. ReadInstalled builds one InstalledProgram per
 * readable subkey, copying the display name, install location, publisher, estimated size and three
 * integers unpacked from the ICS value, and then sorts the list with EntryRecordComparer.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

public sealed class InstalledProgram
{
    public int EstimatedSize = 0;
    public string DisplayName = string.Empty;
    public string InstallLocation = string.Empty;
    public string Publisher = string.Empty;
    public IdentityData Identity = new IdentityData();

    /// <summary>
    /// Never throws: if the Products key is missing, the null key makes GetSubKeyNames fail and an
    /// empty list is returned, and a product whose properties cannot be read is skipped without
    /// affecting the others.
    /// </summary>
    public static List<InstalledProgram> ReadInstalled()
    {
        List<InstalledProgram> programs = new List<InstalledProgram>();
        try
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products", false);
            foreach (string name in key.GetSubKeyNames())
            {
                try
                {
                    InstalledProgram program = new InstalledProgram();
                    RegistryKey propertiesKey = key.OpenSubKey(name + @"\InstallProperties", false);
                    // A missing value yields null here, replacing the empty-string default; the
                    // same holds for the next two fields.
                    program.DisplayName = (string)propertiesKey.GetValue("DisplayName");
                    program.InstallLocation = (string)propertiesKey.GetValue("InstallLocation");
                    program.Publisher = (string)propertiesKey.GetValue("Publisher");
                    // Without an ICS value, the 12-zero-byte default gives 0 for all three
                    // identity fields; a value shorter than 12 bytes makes ReadIdentity throw, and
                    // the product is skipped.
                    program.ReadIdentity((byte[])propertiesKey.GetValue("ICS", new byte[12]));
                    object estimatedSize = propertiesKey.GetValue("EstimatedSize");
                    if (null != estimatedSize)
                    {
                        try
                        {
                            // The unboxing cast succeeds only for a DWORD value; any other type
                            // leaves EstimatedSize at 0.
                            program.EstimatedSize = (int)estimatedSize;
                        }
                        catch
                        {
                        }
                    }
                    propertiesKey.Close();

                    programs.Add(program);
                }
                catch
                {
                }
            }
            key.Close();
            // Sorting happens once, after every product has been read.
            programs.Sort(new EntryRecordComparer());
        }
        catch
        {
        }
        return programs;
    }

    /// <summary>
    /// Reads three consecutive 4-byte integers at offsets 0, 4 and 8 in the machine's byte order.
    /// </summary>
    private void ReadIdentity(byte[] buffer)
    {
        this.Identity.eub = BitConverter.ToInt32(buffer, 0);
        this.Identity.euc = BitConverter.ToInt32(buffer, 4);
        this.Identity.eud = BitConverter.ToInt32(buffer, 8);
    }
}
