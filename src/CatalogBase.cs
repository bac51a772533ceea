/// <summary>
/// The sizes of a model's tables. The hosts read them under two spellings; the Get* members hold
/// the values and the short names return them.
/// </summary>
public abstract class CatalogBase
{
    public virtual int GetPrimaryBufferCount() { return 2; }
    public virtual int GetSecondaryBufferCount() { return 3; }
    public virtual int GetLabelCount() { return 32; }
    public virtual int GetLabelLength() { return 140; }
    public virtual int GetKeyValueCount() { return 16; }
    public virtual int GetKeyValueLength() { return 16; }
    public virtual int GetNamedLimit() { return 1024; }
    public virtual int GetGroupCount() { return 64; }
    public virtual int GetGroupLength() { return 16; }
    public virtual int GetRangeMinimum() { return 1; }
    public virtual int GetRangeMaximum() { return 16; }
    public virtual int GetChannelEntryCount() { return 32; }
    public virtual int GetChannelEntryLength() { return 1; }
    public virtual int GetDeviceNameCount() { return 200; }

    public int PrimaryCount() { return GetPrimaryBufferCount(); }
    public int SecondaryCount() { return GetSecondaryBufferCount(); }
    public int LabelCount() { return GetLabelCount(); }
    public int LabelLength() { return GetLabelLength(); }
    public int KeyCount() { return GetKeyValueCount(); }
    public int KeyLength() { return GetKeyValueLength(); }
    public int ChannelCapacity() { return GetNamedLimit(); }
    public int GroupCount() { return GetGroupCount(); }
    public int GroupSize() { return GetGroupLength(); }
    public int RangeMinimum() { return GetRangeMinimum(); }
    public int RangeMaximum() { return GetRangeMaximum(); }
    public int EntryCount() { return GetChannelEntryCount(); }
    public int EntrySize() { return GetChannelEntryLength(); }
    public int DeviceNameLength() { return GetDeviceNameCount(); }
}

internal sealed class ValueCatalog : CatalogBase
{
}

internal sealed class ServiceCatalog : CatalogBase
{
}

internal sealed class SessionState : CatalogBase
{
}

/// <summary>
/// A model's options: the sizes SessionHost builds its tables with.
/// </summary>
public abstract class OptionsBase
{
    public virtual int ChannelCount { get { return 4; } }
    public virtual int ValidChannelCount { get { return 3; } }
    public virtual int LabelCount { get { return 32; } }
    public virtual int LabelLength { get { return 140; } }
    public virtual int KeyCount { get { return 16; } }
    public virtual int RuleKeyCount { get { return 16; } }
    public virtual int RuleValueCount { get { return 16; } }
    public virtual int ChannelCapacity { get { return 1024; } }
    public virtual int GroupCount { get { return 64; } }
    public virtual int GroupMemberCount { get { return 16; } }
    public virtual int RangeMinimum { get { return 1; } }
    public virtual int RangeMaximum { get { return 16; } }
    public virtual int EntryCount { get { return 32; } }
    public virtual int EntryLength { get { return 1; } }
    public virtual int RateCount { get { return 16; } }
    public virtual int TimerCount { get { return 16; } }
    public virtual int MixerCount { get { return 16; } }
    public virtual int ProfileCount { get { return 16; } }
    public virtual int AlarmCount { get { return 16; } }
    public virtual int SceneCount { get { return 16; } }
    public virtual int CurveCount { get { return 16; } }
    public virtual int LevelCurveCount { get { return 16; } }
    public virtual int LabelSettingsCount { get { return 16; } }
    public virtual int EventCount { get { return 16; } }
    public virtual int EnergyCount { get { return 16; } }
    public virtual int WindowCount { get { return 16; } }
    public virtual int PointCount { get { return 16; } }
    public virtual int ZoneCount { get { return 16; } }
    public virtual int MessageCount { get { return 16; } }
    public virtual int HistoryCount { get { return 16; } }
}

internal sealed class OptionsStore : OptionsBase
{
}

internal sealed class ServiceOptions : OptionsBase
{
}

internal class DefaultOptions : OptionsBase
{
    public virtual byte SizeInBytes
    {
        get { return 4; }
    }
}
