using System.Text;

public sealed class ConfigRecord
{
    public int id = -1;
    public string title = string.Empty;
    public string format = StringTable.Get(-300764912);
    public string author = string.Empty;
    public string description = string.Empty;
    public string source = string.Empty;
    public string notes = string.Empty;

    public ConfigRecord()
    {
    }
}
