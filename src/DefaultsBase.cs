using System.Collections.Generic;
/// <summary>
/// The general settings of a configuration. SessionHost sets them as properties; ServiceHost and
/// AppHost set the same values through their own setters, in the same order, which store here.
/// AppHost's setters are told apart by name and parameter type.
/// </summary>
public abstract class DefaultsBase
{
    /// <summary>The report the settings belong to; set when the report takes them.</summary>
    internal DeviceReport Report { get; set; }

    /// <summary>The radio's call name, which starts as the model's name.</summary>
    public string GetCallName() { return ModelName; }
    /// <summary>
    /// Call name and model name share ModelName. Setting the call name here, or through
    /// SetModelName, changes both.
    /// </summary>
    public void SetCallName(string value) { ModelName = value; }

    /// <summary>The radio's own call number.</summary>
    public Bits GetCallNumber() { return Features; }

    /// <summary>
    /// Goes through Report, which is null until a DeviceReport takes these settings; called before
    /// that, it throws NullReferenceException.
    /// </summary>
    public DeviceDescriptor GetDeviceInfo() { return Report.GetMetadata().GetModel(); }

    /// <summary>The private calls of the address book, which radios written in a row can take one after another.</summary>
    public List<CallItem> GetCallList() { return Report.GetAddressBook().GetPrivateChannels(); }

    public string ModelName { get; set; }
    public string DeviceName { get; set; }
    public Bits Features { get; set; }
    public int ModelIndex { get; set; }
    public int BackgroundColor { get; set; }
    public bool LedEnabled { get; set; }
    public bool BeepEnabled { get; set; }
    public int TransmitTimeout { get; set; }
    public bool VoxEnabled { get; set; }
    public int VoxLevel { get; set; }
    public int HangTime { get; set; }
    public int CallHangTime { get; set; }
    public int PowerLevel { get; set; }
    public bool KeyLocked { get; set; }
    public bool ScanEnabled { get; set; }
    public bool BacklightEnabled { get; set; }
    public bool EncryptionEnabled { get; set; }
    public int SquelchLevel { get; set; }
    public int PromptVolume { get; set; }
    public int BatterySaveDelay { get; set; }
    public bool ClockEnabled { get; set; }
    public int DateFormat { get; set; }
    public int ScanMode { get; set; }
    public int BacklightDelay { get; set; }
    public bool PromptEnabled { get; set; }
    public bool ModelLocked { get; set; }
    public string OwnerName { get; set; }
    public bool PowerOnDisplay { get; set; }
    public int VolumeLevel { get; set; }
    public int TimeZone { get; set; }
    public short Year { get; set; }
    public short Month { get; set; }
    public short Day { get; set; }
    public short Hour { get; set; }
    public short Minute { get; set; }
    public short Second { get; set; }
    public string WelcomeText { get; set; }
    public string Remark { get; set; }

    /// <summary>0 for the first of the two languages, 1 for the other.</summary>
    public int Language { get; private set; }

    /// <summary>
    /// Language has a private setter, so this and Setting10 are the only writers.
    /// </summary>
    public void SetLanguage(int value) { Language = value; }

    public void SetModelName(string value) { ModelName = value; }
    public void SetDeviceName(string value) { DeviceName = value; }
    /// <summary>
    /// Band bits and the call number share Features; GetCallNumber returns whatever was set here.
    /// </summary>
    public void SetBandBits(Bits value) { Features = value; }
    public void SetModelIndex(int value) { ModelIndex = value; }
    public void SetBackgroundColor(int value) { BackgroundColor = value; }
    public void SetLedEnabled(bool value) { LedEnabled = value; }
    public void SetBeepEnabled(bool value) { BeepEnabled = value; }
    public void SetTransmitTimeout(int value) { TransmitTimeout = value; }
    public void SetVoxEnabled(bool value) { VoxEnabled = value; }
    public void SetVoxLevel(int value) { VoxLevel = value; }
    public void SetHangTime(int value) { HangTime = value; }
    public void SetCallHangTime(int value) { CallHangTime = value; }
    public void SetPowerLevel(int value) { PowerLevel = value; }
    public void SetKeyLocked(bool value) { KeyLocked = value; }
    public void SetScanEnabled(bool value) { ScanEnabled = value; }
    public void SetBacklightEnabled(bool value) { BacklightEnabled = value; }
    public void SetEncryptionEnabled(bool value) { EncryptionEnabled = value; }
    public void SetSquelchLevel(int value) { SquelchLevel = value; }
    public void SetPromptVolume(int value) { PromptVolume = value; }
    public void SetBatterySaveDelay(int value) { BatterySaveDelay = value; }
    public void SetClockEnabled(bool value) { ClockEnabled = value; }
    public void SetDateFormat(int value) { DateFormat = value; }
    public void SetScanMode(int value) { ScanMode = value; }
    public void SetBacklightDelay(int value) { BacklightDelay = value; }
    public void SetPromptEnabled(bool value) { PromptEnabled = value; }
    public void SetModelLocked(bool value) { ModelLocked = value; }
    public void SetOwnerName(string value) { OwnerName = value; }
    public void SetPowerOnDisplay(bool value) { PowerOnDisplay = value; }
    public void SetVolumeLevel(int value) { VolumeLevel = value; }
    public void SetTimeZone(int value) { TimeZone = value; }
    public void SetYear(short value) { Year = value; }
    public void SetMonth(short value) { Month = value; }
    public void SetDay(short value) { Day = value; }
    public void SetHour(short value) { Hour = value; }
    public void SetMinute(short value) { Minute = value; }
    public void SetSecond(short value) { Second = value; }
    public void SetWelcomeText(string value) { WelcomeText = value; }
    public void SetRemark(string value) { Remark = value; }

    /// <summary>
    /// These setters store by parameter type, not by name. SetYearField(string) goes to ModelName,
    /// (Bits) to Features, (int) to ModelIndex, (bool) to ModelLocked and (short) to Year. An
    /// integer literal is an int, so SetYearField(5) lands in ModelIndex; cast to short to reach
    /// Year.
    /// </summary>
    public void SetYearField(string value) { ModelName = value; }
    public void SetMonthField(string value) { DeviceName = value; }
    public void SetYearField(Bits value) { Features = value; }
    public void SetYearField(int value) { ModelIndex = value; }
    public void SetMonthField(int value) { BackgroundColor = value; }
    /// <summary>
    /// SetMonthField(bool) stores LedEnabled and SetDayField(bool) stores BeepEnabled. The date
    /// words in these names pick a date field only when the argument is a short.
    /// </summary>
    public void SetMonthField(bool value) { LedEnabled = value; }
    public void SetDayField(bool value) { BeepEnabled = value; }
    public void SetInterval(int value) { TransmitTimeout = value; }
    public void SetHourField(bool value) { VoxEnabled = value; }
    public void SetMinuteField(int value) { VoxLevel = value; }
    public void SetDelay(int value) { HangTime = value; }
    public void SetTimeout(int value) { CallHangTime = value; }
    public void SetMode(int value) { PowerLevel = value; }
    public void SetMinuteField(bool value) { KeyLocked = value; }
    public void SetIndex(bool value) { ScanEnabled = value; }
    public void SetDuration(bool value) { BacklightEnabled = value; }
    public void SetLevel(bool value) { EncryptionEnabled = value; }
    /// <summary>
    /// The bool and int overloads of one name store different settings: SetLevel(bool) goes to
    /// EncryptionEnabled and SetLevel(int) to SquelchLevel. SetIndex, SetDuration, SetOffset and
    /// SetMode split the same way.
    /// </summary>
    public void SetLevel(int value) { SquelchLevel = value; }
    public void SetOffset(int value) { PromptVolume = value; }
    public void SetPeriod(int value) { BatterySaveDelay = value; }
    public void SetSecondField(bool value) { ClockEnabled = value; }
    public void SetCount(int value) { DateFormat = value; }
    public void SetIndex(int value) { ScanMode = value; }
    public void SetDuration(int value) { BacklightDelay = value; }
    public void SetOffset(bool value) { PromptEnabled = value; }
    public void SetYearField(bool value) { ModelLocked = value; }
    public void SetHourField(string value) { OwnerName = value; }
    public void SetMode(bool value) { PowerOnDisplay = value; }
    public void SetLength(int value) { VolumeLevel = value; }
    /// <summary>
    /// SetStart, SetTimeZone and TimeZoneHours(int) all write TimeZone.
    /// </summary>
    public void SetStart(int value) { TimeZone = value; }
    public void SetYearField(short value) { Year = value; }
    public void SetMonthField(short value) { Month = value; }
    public void SetDayField(short value) { Day = value; }
    public void SetHourField(short value) { Hour = value; }
    public void SetMinuteField(short value) { Minute = value; }
    public void SetSecondField(short value) { Second = value; }
    /// <summary>
    /// The string overloads of the minute and second names store WelcomeText and Remark, and
    /// SetHourField(string) stores OwnerName.
    /// </summary>
    public void SetMinuteField(string value) { WelcomeText = value; }
    public void SetSecondField(string value) { Remark = value; }

    // The radio's general settings record (Translator) sets the values under the names SettingNN,
    // one value per name and parameter type; those that stand for a value above store into it.
    private bool setting14, setting15, setting16, setting18, setting19, timeZoneFlag;
    /// <summary>
    /// The five flags above and these minutes have no public property; only the Setting and
    /// TimeZone methods reach them. TimeZone holds the hours part.
    /// </summary>
    private int timeZoneMinutes;

    /// <summary>
    /// C# cannot overload on return type, so where one number covers several types the getter names
    /// differ. Setting01() returns Features, Setting01Text() returns ModelName and Setting01Short()
    /// returns Year, while Setting01(string) and Setting01(short) choose by argument type.
    /// </summary>
    public Bits Setting01() { return Features; }
    public string Setting01Text() { return ModelName; }
    public void Setting01(string value) { ModelName = value; }
    public short Setting01Short() { return Year; }
    public void Setting01(short value) { Year = value; }
    public int Setting02() { return BackgroundColor; }
    public void Setting02(int value) { BackgroundColor = value; }
    public bool IsSetting02() { return LedEnabled; }
    public void Setting02(bool value) { LedEnabled = value; }
    public short Setting02Short() { return Month; }
    public void Setting02(short value) { Month = value; }
    public int Setting03() { return PowerLevel; }
    public void Setting03(int value) { PowerLevel = value; }
    public bool IsSetting03() { return ScanEnabled; }
    public void Setting03(bool value) { ScanEnabled = value; }
    public int Setting04() { return BacklightDelay; }
    public void Setting04(int value) { BacklightDelay = value; }
    public int Setting05() { return SquelchLevel; }
    public void Setting05(int value) { SquelchLevel = value; }
    public bool IsSetting05() { return BeepEnabled; }
    public void Setting05(bool value) { BeepEnabled = value; }
    public string Setting05Text() { return DeviceName; }
    public void Setting05(string value) { DeviceName = value; }
    public short Setting05Short() { return Day; }
    public void Setting05(short value) { Day = value; }
    public int Setting06() { return TransmitTimeout; }
    public void Setting06(int value) { TransmitTimeout = value; }
    public bool IsSetting06() { return BacklightEnabled; }
    public void Setting06(bool value) { BacklightEnabled = value; }
    public int Setting07() { return HangTime; }
    public void Setting07(int value) { HangTime = value; }
    public bool IsSetting07() { return EncryptionEnabled; }
    public void Setting07(bool value) { EncryptionEnabled = value; }
    public int Setting08() { return CallHangTime; }
    public void Setting08(int value) { CallHangTime = value; }
    public int Setting09() { return VolumeLevel; }
    public void Setting09(int value) { VolumeLevel = value; }
    public bool IsSetting09() { return PromptEnabled; }
    public void Setting09(bool value) { PromptEnabled = value; }
    /// <summary>
    /// Setting10 reaches Language despite its private setter, since it is a member of this class.
    /// </summary>
    public int Setting10() { return Language; }
    public void Setting10(int value) { Language = value; }
    /// <summary>
    /// Setting11 and Setting12 name their bool getters without the Is prefix, since they have no
    /// int form to clash with.
    /// </summary>
    public bool Setting11() { return KeyLocked; }
    public void Setting11(bool value) { KeyLocked = value; }
    public short Setting11Short() { return Minute; }
    public void Setting11(short value) { Minute = value; }
    public string Setting11Text() { return WelcomeText; }
    public void Setting11(string value) { WelcomeText = value; }
    public bool Setting12() { return ClockEnabled; }
    public void Setting12(bool value) { ClockEnabled = value; }
    public short Setting12Short() { return Second; }
    public void Setting12(short value) { Second = value; }
    public string Setting12Text() { return Remark; }
    public void Setting12(string value) { Remark = value; }
    public bool Setting13() { return PowerOnDisplay; }
    public void Setting13(bool value) { PowerOnDisplay = value; }
    /// <summary>
    /// Stored only here; no general property or other setter reads or writes this flag.
    /// </summary>
    public bool Setting14() { return setting14; }
    public void Setting14(bool value) { setting14 = value; }
    public int Setting15() { return PromptVolume; }
    public void Setting15(int value) { PromptVolume = value; }
    public bool IsSetting15() { return setting15; }
    public void Setting15(bool value) { setting15 = value; }
    public int Setting16() { return BatterySaveDelay; }
    public void Setting16(int value) { BatterySaveDelay = value; }
    public bool IsSetting16() { return setting16; }
    public void Setting16(bool value) { setting16 = value; }
    public string Setting17Text() { return OwnerName; }
    public void Setting17(string value) { OwnerName = value; }
    public short Setting17Short() { return Hour; }
    public void Setting17(short value) { Hour = value; }
    public int Setting18() { return DateFormat; }
    public void Setting18(int value) { DateFormat = value; }
    public bool IsSetting18() { return setting18; }
    public void Setting18(bool value) { setting18 = value; }
    public int Setting19() { return ScanMode; }
    public void Setting19(int value) { ScanMode = value; }
    public bool IsSetting19() { return setting19; }
    public void Setting19(bool value) { setting19 = value; }
    /// <summary>
    /// The hours share TimeZone with SetTimeZone and SetStart, so a value set through any of them
    /// reads back here.
    /// </summary>
    public int TimeZoneHours() { return TimeZone; }
    public void TimeZoneHours(int value) { TimeZone = value; }
    public bool IsTimeZoneHours() { return timeZoneFlag; }
    public void TimeZoneHours(bool value) { timeZoneFlag = value; }
    public int TimeZoneMinutes() { return timeZoneMinutes; }
    public void TimeZoneMinutes(int value) { timeZoneMinutes = value; }
}
