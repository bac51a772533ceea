using System.Collections;
using System.Text;

/// <summary>
/// Reads values from the radio's byte records, writes them into the records the host sends (the
/// Write twins, for PacketEncoder) and makes the bytes of the size fields. Every number is
/// little-endian, as the radio stand-in (stubs/StandInRadio.cs) reads and writes it; texts are
/// UTF-16LE (ReadString) or ASCII (ReadText), ending at the first zero.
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

    /// <summary>The inverse of ReadWord: value's low two bytes, lowest first.</summary>
    public static void WriteWord(byte[] data, int offset, int value)
    {
        WriteValue(data, offset, 2, value);
    }

    public static void WriteDword(byte[] data, int offset, int value)
    {
        WriteValue(data, offset, 4, value);
    }

    public static void WriteQword(byte[] data, int offset, long value)
    {
        WriteValue(data, offset, 4, (int)value);
        WriteValue(data, offset + 4, 4, (int)(value >> 32));
    }

    /// <summary>Writes value's low count bytes (at most 4), lowest byte first.</summary>
    public static void WriteValue(byte[] data, int offset, int count, int value)
    {
        for (int i = 0; i < count; i++)
        {
            data[offset + i] = (byte)(value >> (8 * i));
        }
    }

    /// <summary>
    /// Writes text as UTF-16LE into length bytes, cut to the characters that fit; the bytes after
    /// it stay as they are (zero in a new record), so ReadString reads the text back.
    /// </summary>
    public static void WriteString(byte[] data, int offset, int length, string text)
    {
        if (text != null)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            System.Array.Copy(bytes, 0, data, offset, System.Math.Min(bytes.Length, length & ~1));
        }
    }

    /// <summary>Writes text as ASCII into length bytes, cut to the characters that fit.</summary>
    public static void WriteText(byte[] data, int offset, int length, string text)
    {
        if (text != null)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            System.Array.Copy(bytes, 0, data, offset, System.Math.Min(bytes.Length, length));
        }
    }

    /// <summary>The inverse of GetBits: the bytes of bits, written from offset.</summary>
    public static void SetBits(byte[] data, int offset, BitArray bits)
    {
        byte[] bytes = new byte[(bits.Length + 7) / 8];
        bits.CopyTo(bytes, 0);
        bytes.CopyTo(data, offset);
    }

    /// <summary>Writes value's low count bits from start, its lowest bit at start.</summary>
    public static void WriteBits(BitArray bits, int start, int count, int value)
    {
        for (int i = 0; i < count; i++)
        {
            bits[start + i] = ((value >> i) & 1) != 0;
        }
    }

    public static byte ToByte(bool value)
    {
        return value ? (byte)1 : (byte)0;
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
