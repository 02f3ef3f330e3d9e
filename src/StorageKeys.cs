public sealed class StorageKeys
{
    public StorageKeys()
    {
    }

    public static string TimeFormat = StringTable.Get(-300751361);
    public static string SecondaryKey = StringTable.Get(-300751861);
}
