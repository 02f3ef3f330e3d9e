// One printable character a byte: the text form of short byte sequences (SlotList, LengthPrefixedBytes).
public static class TextCodec
{
    private const int Offset = 48;

    public static char Convert(byte value)
    {
        return (char)(value + Offset);
    }

    public static int Convert(char value)
    {
        return value - Offset;
    }

    public static string Encode(byte[] data)
    {
        System.Text.StringBuilder text = new System.Text.StringBuilder();
        foreach (byte value in data)
        {
            text.Append(Convert(value));
        }
        return text.ToString();
    }

    public static byte[] Decode(string text)
    {
        byte[] data = new byte[text.Length];
        for (int i = 0; i < text.Length; i++)
        {
            data[i] = (byte)Convert(text[i]);
        }
        return data;
    }
}
