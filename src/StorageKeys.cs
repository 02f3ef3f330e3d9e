/// <summary>
/// Holds two format strings read from the string table when the type initialises.
/// </summary>
public sealed class StorageKeys
{
    public StorageKeys()
    {
    }

    public static string TimeFormat = StringTable.Get(-300751361);
    public static string DateFormat = StringTable.Get(-300751861);
}
