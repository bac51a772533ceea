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
}

/// <summary>
/// The sub-audio chip of a tone-option variant; only its default value is used in the source.
/// </summary>
public enum SubAudioKind
{
}
