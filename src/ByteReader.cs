using System.Collections;
using System.Text;

/// <summary>
/// Reads values from the radio's byte records and makes the bytes of the size fields the host
/// sends. Every number is little-endian, as the radio stand-in (stubs/StandInRadio.cs) reads and
/// writes it; texts are UTF-16LE (ReadString) or ASCII (ReadText), ending at the first zero.
/// </summary>
static class ByteReader
{
    public static int ReadWord(byte[] data, int offset)
    {
        return ReadValue(data, offset, 2);
    }

    public static int ReadDword(byte[] data, int offset)
    {
        return ReadValue(data, offset, 4);
    }

    public static int ReadInt(byte[] data, int offset)
    {
        return ReadValue(data, offset, 4);
    }

    public static long ReadQword(byte[] data, int offset)
    {
        return (uint)ReadValue(data, offset, 4) | ((long)ReadValue(data, offset + 4, 4) << 32);
    }

    /// <summary>Reads a number of count bytes (at most 4), lowest byte first.</summary>
    public static int ReadValue(byte[] data, int offset, int count)
    {
        int value = 0;
        for (int i = count - 1; i >= 0; i--)
        {
            value = (value << 8) | data[offset + i];
        }
        return value;
    }

    /// <summary>Reads a UTF-16LE text of length bytes, up to its first zero character.</summary>
    public static string ReadString(byte[] data, int offset, int length)
    {
        string text = Encoding.Unicode.GetString(data, offset, length & ~1);
        int end = text.IndexOf('\0');
        return end < 0 ? text : text.Substring(0, end);
    }

    public static string ReadString(byte[] data)
    {
        return ReadString(data, 0, data.Length);
    }

    /// <summary>Reads an ASCII text up to its first zero byte.</summary>
    public static string ReadText(byte[] data)
    {
        string text = Encoding.ASCII.GetString(data);
        int end = text.IndexOf('\0');
        return end < 0 ? text : text.Substring(0, end);
    }

    /// <summary>The bits of count bytes from offset; bit i is bit i % 8 of byte offset + i / 8.</summary>
    public static BitArray GetBits(byte[] data, int offset, int count)
    {
        byte[] bytes = new byte[count];
        System.Array.Copy(data, offset, bytes, 0, count);
        return new BitArray(bytes);
    }

    /// <summary>Reads count bits from start as a number, the bit at start lowest.</summary>
    public static int ReadBits(BitArray bits, int start, int count)
    {
        int value = 0;
        for (int i = count - 1; i >= 0; i--)
        {
            value = (value << 1) | (bits[start + i] ? 1 : 0);
        }
        return value;
    }

    public static bool ToBool(byte value)
    {
        return value != 0;
    }

    public static byte[] GetBytes(int value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) };
    }

    public static byte[] GetBytes(short value)
    {
        return new byte[] { (byte)value, (byte)(value >> 8) };
    }
}
