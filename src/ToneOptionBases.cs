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

	/// <summary>The text a tone list shows for no tone, as ReadTone gives it.</summary>
	public static readonly string DefaultText = string.Empty;

	private static readonly Placeholders custom = new CustomToneOptions();

	/// <summary>The tone options that take any tone typed in, the lists being empty.</summary>
	public static Placeholders Custom() { return custom; }

	/// <summary>Whether the text is a tone, that is neither empty nor the no-tone text.</summary>
	public static bool IsTone(string text) { return !string.IsNullOrEmpty(text) && text != DefaultText; }

	/// <summary>Whether the text is a DCS code, such as "D023N".</summary>
	public static bool IsDcsCode(string text) { return IsTone(text) && text[0] == 'D'; }

	/// <summary>The CTCSS and then the DCS list, for a tone combo box.</summary>
	public object[] GetToneItems()
	{
		var items = new System.Collections.Generic.List<object>();
		items.AddRange(listCTCS ?? new string[0]);
		items.AddRange(listDCS ?? new string[0]);
		return items.ToArray();
	}

	/// <summary>
	/// The tone text as ReadTone writes it: "d23" gives "D023N", "67" gives "67.0"; a text that is
	/// neither stays as it is.
	/// </summary>
	public string FormatValue(string text)
	{
		decimal frequency;
		int code;
		text = (text ?? string.Empty).Trim().ToUpperInvariant();
		if (text.Length > 1 && text[0] == 'D')
		{
			char polarity = text[text.Length - 1] == 'I' ? 'I' : 'N';
			string digits = text.Substring(1).TrimEnd('N', 'I');
			if (int.TryParse(digits, out code))
				return "D" + digits.PadLeft(3, '0') + polarity;
		}
		else if (decimal.TryParse(text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out frequency))
		{
			return frequency.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
		}
		return text;
	}

	/// <summary>
	/// The tone of a channel record's 2-byte field at offset, as the tone lists show it: no tone
	/// (0 or an erased 0xFFFF) gives an empty text; bit 15 marks a DCS code, held in the low 14 bits
	/// as an octal number and shown as "D023N", with bit 14 for the inverted "D023I"; any other
	/// value is a CTCSS frequency in 0.1 Hz, shown as "67.0".
	/// </summary>
	public static string ReadTone(byte[] data, int offset)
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

	/// <summary>
	/// The inverse of ReadTone: writes the tone text as the 2-byte field at offset; an empty or
	/// null text gives 0, "D023N" gives 0x8000 and the octal code, "D023I" adds 0x4000, and a
	/// CTCSS frequency such as "67.0" gives its value in 0.1 Hz.
	/// </summary>
	public static void WriteTone(byte[] data, int offset, string tone)
	{
		int value = 0;
		if (!string.IsNullOrEmpty(tone))
		{
			if (tone[0] == 'D')
			{
				value = 0x8000 | (System.Convert.ToInt32(tone.Substring(1, tone.Length - 2), 8) & 0x3FFF);
				if (tone[tone.Length - 1] == 'I')
				{
					value |= 0x4000;
				}
			}
			else
			{
				value = (int)(decimal.Parse(tone, System.Globalization.CultureInfo.InvariantCulture) * 10);
			}
		}
		ByteReader.WriteWord(data, offset, value);
	}
}

/// <summary>
/// The sub-audio chip of a tone-option variant; only its default value is used in the source.
/// </summary>
public enum SubAudioKind
{
}

/// <summary>Tone options with customization on and empty lists: any tone may be typed in.</summary>
public sealed class CustomToneOptions : Placeholders
{
	public override SubAudioKind SubAudioChip { get { return default(SubAudioKind); } }
	public override bool NoneEnable { get { return true; } }
	public override bool InvertEnable { get { return true; } }
	public override string[] listCTCS { get { return new string[0]; } }
	public override string[] listDCS { get { return new string[0]; } }
}
