/// <summary>
/// Base of the tone-option variants; customization is on unless a variant turns it off.
/// </summary>
public abstract class CustomizationBase
{
	public virtual bool CustomizeEnable
	{
		get
		{
			return true;
		}
	}
}

/// <summary>
/// Tone options: the sub-audio chip, which choices the lists offer, and the CTCSS and DCS lists.
/// </summary>
public abstract class Placeholders : CustomizationBase
{
	public abstract SubAudioKind SubAudioChip { get; }

	public abstract bool NoneEnable { get; }

	public abstract bool InvertEnable { get; }

	public abstract string[] listCTCS { get; }

	public abstract string[] listDCS { get; }

	/// <summary>
	/// The tone of a channel record's 2-byte field at offset, as the tone lists show it: no tone
	/// (0 or an erased 0xFFFF) gives an empty text; bit 15 marks a DCS code, held in the low 14 bits
	/// as an octal number and shown as "D023N", with bit 14 for the inverted "D023I"; any other
	/// value is a CTCSS frequency in 0.1 Hz, shown as "67.0".
	/// </summary>
	public static string ReadLevel(byte[] data, int offset)
	{
		int value = ByteReader.ReadWord(data, offset);
		if (value == 0 || value == 0xFFFF)
		{
			return string.Empty;
		}
		if ((value & 0x8000) != 0)
		{
			return "D" + System.Convert.ToString(value & 0x3FFF, 8).PadLeft(3, '0') + ((value & 0x4000) != 0 ? "I" : "N");
		}
		return (value / 10m).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
	}
}

/// <summary>
/// The sub-audio chip of a tone-option variant; only its default value is used in the source.
/// </summary>
public enum SubAudioKind
{
}
