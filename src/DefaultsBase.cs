/// <summary>
/// The general settings of a configuration. SessionHost sets them as properties; ServiceHost and
/// AppHost set the same values through their own setters, in the same order, which store here.
/// AppHost's setters are told apart by name and parameter type.
/// </summary>
public abstract class DefaultsBase
{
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

    public void SetLanguage(int value) { Language = value; }

    public void SetModelName(string value) { ModelName = value; }
    public void SetText1(string value) { DeviceName = value; }
    public void SetBandBits(Bits value) { Features = value; }
    public void SetValue1(int value) { ModelIndex = value; }
    public void SetValue2(int value) { BackgroundColor = value; }
    public void SetSwitch1(bool value) { LedEnabled = value; }
    public void SetSwitch2(bool value) { BeepEnabled = value; }
    public void SetValue3(int value) { TransmitTimeout = value; }
    public void SetSwitch3(bool value) { VoxEnabled = value; }
    public void SetValue4(int value) { VoxLevel = value; }
    public void SetValue5(int value) { HangTime = value; }
    public void SetValue6(int value) { CallHangTime = value; }
    public void SetValue7(int value) { PowerLevel = value; }
    public void SetSwitch4(bool value) { KeyLocked = value; }
    public void SetSwitch5(bool value) { ScanEnabled = value; }
    public void SetSwitch6(bool value) { BacklightEnabled = value; }
    public void SetSwitch7(bool value) { EncryptionEnabled = value; }
    public void SetValue8(int value) { SquelchLevel = value; }
    public void SetValue9(int value) { PromptVolume = value; }
    public void SetValue10(int value) { BatterySaveDelay = value; }
    public void SetSwitch8(bool value) { ClockEnabled = value; }
    public void SetValue11(int value) { DateFormat = value; }
    public void SetValue12(int value) { ScanMode = value; }
    public void SetValue13(int value) { BacklightDelay = value; }
    public void SetSwitch9(bool value) { PromptEnabled = value; }
    public void SetSwitch10(bool value) { ModelLocked = value; }
    public void SetText2(string value) { OwnerName = value; }
    public void SetSwitch11(bool value) { PowerOnDisplay = value; }
    public void SetValue14(int value) { VolumeLevel = value; }
    public void SetValue15(int value) { TimeZone = value; }
    public void SetYear(short value) { Year = value; }
    public void SetMonth(short value) { Month = value; }
    public void SetDay(short value) { Day = value; }
    public void SetHour(short value) { Hour = value; }
    public void SetMinute(short value) { Minute = value; }
    public void SetSecond(short value) { Second = value; }
    public void SetText3(string value) { WelcomeText = value; }
    public void SetText4(string value) { Remark = value; }

    public void SetYearField(string value) { ModelName = value; }
    public void SetMonthField(string value) { DeviceName = value; }
    public void SetYearField(Bits value) { Features = value; }
    public void SetYearField(int value) { ModelIndex = value; }
    public void SetMonthField(int value) { BackgroundColor = value; }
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
    public void SetStart(int value) { TimeZone = value; }
    public void SetYearField(short value) { Year = value; }
    public void SetMonthField(short value) { Month = value; }
    public void SetDayField(short value) { Day = value; }
    public void SetHourField(short value) { Hour = value; }
    public void SetMinuteField(short value) { Minute = value; }
    public void SetSecondField(short value) { Second = value; }
    public void SetMinuteField(string value) { WelcomeText = value; }
    public void SetSecondField(string value) { Remark = value; }
}
