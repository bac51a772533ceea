/// <summary>
/// The sizes of a model's tables. The hosts read them under two spellings; the Get* members hold
/// the values and the short names return them.
/// </summary>
public abstract class CatalogBase
{
    /// <summary>
    /// Defaults for every model; a subclass overrides only the sizes that differ. ValueCatalog,
    /// ServiceCatalog and SessionState override none, so each reports exactly these numbers.
    /// </summary>
    public virtual int GetPrimaryBufferCount() { return 2; }
    public virtual int GetSecondaryBufferCount() { return 3; }
    public virtual int GetLabelCount() { return 32; }
    public virtual int GetLabelLength() { return 140; }
    public virtual int GetKeyValueCount() { return 16; }
    public virtual int GetKeyValueLength() { return 16; }
    /// <summary>
    /// Same 1024 as OptionsBase.ChannelCapacity, but the two bases keep separate values, so
    /// changing one leaves the other as it is.
    /// </summary>
    public virtual int GetNamedLimit() { return 1024; }
    public virtual int GetGroupCount() { return 64; }
    public virtual int GetGroupLength() { return 16; }
    /// <summary>
    /// The two ends are separate overrides: moving one, say the maximum to 8, leaves the minimum at
    /// 1.
    /// </summary>
    public virtual int GetRangeMinimum() { return 1; }
    public virtual int GetRangeMaximum() { return 16; }
    public virtual int GetChannelEntryCount() { return 32; }
    public virtual int GetChannelEntryLength() { return 1; }
    public virtual int GetDeviceNameCount() { return 200; }
    public virtual int GetVirtualClusterCount() { return 16; }

    /// <summary>
    /// These short names are not virtual and only forward to the Get* members. Overriding
    /// GetLabelCount to return 64 makes LabelCount return 64 too, so a model cannot make the two
    /// spellings differ.
    /// </summary>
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
    public int DeviceNameCount() { return GetDeviceNameCount(); }
    public int VirtualClusterCount() { return GetVirtualClusterCount(); }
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
/// A model's options: the sizes SessionHost builds its tables with, and for each section the
/// code of the record layout its radio uses (0, the first layout, unless a model says otherwise).
/// </summary>
public abstract class OptionsBase
{
    /// <summary>
    /// Each section's layout code defaults to 0. An override changes one section's layout and
    /// leaves the rest on the first.
    /// </summary>
    public virtual byte GetGeneralSettingsCode() { return 0; }
    public virtual byte GetButtonSettingsCode() { return 0; }
    public virtual byte GetShortMessageCode() { return 0; }
    public virtual byte GetEncryptSettingsCode() { return 0; }
    public virtual byte GetEncryptBaseCode() { return 0; }
    public virtual byte GetEncryptArcCode() { return 0; }
    public virtual byte GetEncryptAesCode() { return 0; }
    public virtual byte GetMenuSettingsCode() { return 0; }
    public virtual byte GetGpsSettingsCode() { return 0; }
    public virtual byte GetSignalingSystemCode() { return 0; }
    public virtual byte GetMdcCode() { return 0; }
    public virtual byte GetDigitalRedAlertCode() { return 0; }
    public virtual byte GetAnalogAddressCode() { return 0; }
    public virtual byte GetDigitalAddressCode() { return 0; }
    public virtual byte GetRxGroupCode() { return 0; }
    public virtual byte GetZoneCode() { return 0; }
    public virtual byte GetChannelCode() { return 0; }
    public virtual byte GetScanSettingsCode() { return 0; }
    public virtual byte GetScanCode() { return 0; }
    public virtual byte GetRoamSettingsCode() { return 0; }
    public virtual byte GetRoamCode() { return 0; }
    public virtual byte GetTwoToneSystemCode() { return 0; }
    public virtual byte GetTwoToneContactCode() { return 0; }
    public virtual byte GetTwoTonePropertyCode() { return 0; }
    public virtual byte GetFiveToneSignalCode() { return 0; }
    public virtual byte GetFiveToneSequenceCode() { return 0; }
    public virtual byte GetFiveToneEncodeCode() { return 0; }
    public virtual byte GetFiveToneDecodeCode() { return 0; }
    public virtual byte GetFiveToneAutoReplyCode() { return 0; }
    public virtual byte GetFiveToneSystemCode() { return 0; }
    public virtual byte GetFiveToneContactCode() { return 0; }
    public virtual byte GetFiveTonePropertyCode() { return 0; }
    public virtual byte GetDtmfSignalCode() { return 0; }
    public virtual byte GetDtmfEncodeCode() { return 0; }
    public virtual byte GetDtmfDecodeCode() { return 0; }
    public virtual byte GetDtmfAutoReplyCode() { return 0; }
    public virtual byte GetDtmfSystemCode() { return 0; }
    public virtual byte GetDtmfContactCode() { return 0; }
    public virtual byte GetDtmfPropertyCode() { return 0; }
    public virtual byte GetPhoneCode() { return 0; }
    public virtual byte GetConfigCode() { return 0; }
    public virtual byte GetRemoteShutCode() { return 0; }
    public virtual byte GetEmergencyAlertCode() { return 0; }
    public virtual byte GetAutoPosMonitorCode() { return 0; }
    public virtual byte GetAreaMonitorCode() { return 0; }
    public virtual byte GetSentryMonitorCode() { return 0; }
    public virtual byte GetMoveMonitorCode() { return 0; }
    public virtual byte GetPatrolCode() { return 0; }
    public virtual byte GetRfidCode() { return 0; }
    public virtual byte GetVirtualClusterCode() { return 0; }

    /// <summary>
    /// ChannelCount and ValidChannelCount are separate overrides. The defaults give 4 and 3, and
    /// nothing here ties the second to the first.
    /// </summary>
    public virtual int ChannelCount { get { return 4; } }
    public virtual int ValidChannelCount { get { return 3; } }
    public virtual int LabelCount { get { return 32; } }
    public virtual int LabelLength { get { return 140; } }
    public virtual int KeyCount { get { return 16; } }
    public virtual int RuleKeyCount { get { return 16; } }
    public virtual int RuleValueCount { get { return 16; } }
    /// <summary>
    /// These repeat CatalogBase's defaults (1024 here, 32 and 140 for labels, 64 groups) as
    /// separate values.
    /// </summary>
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
    public virtual int VirtualClusterCount { get { return 16; } }
}

/// <summary>
/// Keeps every OptionsBase default, layout codes and sizes alike.
/// </summary>
internal sealed class OptionsStore : OptionsBase
{
}

internal sealed class ServiceOptions : OptionsBase
{
}

/// <summary>
/// Unlike the other options classes it is not sealed, so a subclass can still override SizeInBytes.
/// </summary>
internal class DefaultOptions : OptionsBase
{
    /// <summary>
    /// 4 unless a subclass overrides it; OptionsBase itself has no such member.
    /// </summary>
    public virtual byte SizeInBytes
    {
        get { return 4; }
    }
}
