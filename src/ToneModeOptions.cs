/// <summary>
/// Gives fixed answers to the Placeholders properties: the default SubAudioKind, None and Customize
/// turned off, and Invert turned on. The CTCS and DCS lists come from static arrays, so every
/// instance returns the same array objects.
/// </summary>
public sealed class ToneModeOptions : Placeholders
{
    private static double[] ctcsFrequencies;

    private static string[] ctcsList;

    private static string[] dcsList;

    public override SubAudioKind SubAudioChip
    {
        get
        {
            return default(SubAudioKind);
        }
    }

    public override bool NoneEnable
    {
        get
        {
            return false;
        }
    }

    public override bool InvertEnable
    {
        get
        {
            return true;
        }
    }

    public override bool CustomizeEnable
    {
        get
        {
            return false;
        }
    }

    public override string[] listCTCS
    {
        get
        {
            return ctcsList;
        }
    }

    public override string[] listDCS
    {
        get
        {
            return dcsList;
        }
    }
}
