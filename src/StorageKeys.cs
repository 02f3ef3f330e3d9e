public sealed class StorageKeys
{
    public StorageKeys()
    {
    }

    public static string PrimaryKey = StringTable.Get(-300751361);
    public static string SecondaryKey = StringTable.Get(-300751861);
}
