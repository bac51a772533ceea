/// <summary>
/// Each flag answers false unless a subclass overrides it; the readable name, HasCapabilityNN and IsFeatureEnabledQkNN are one flag under three spellings.
/// </summary>
public class CapabilityBase
{
    /// <summary>
    /// The chain runs one way only. Overriding IsFeatureEnabledQk01 changes HasCapability01 and
    /// IsReadable. Overriding HasCapability01 changes IsReadable but leaves the property false.
    /// Overriding IsReadable changes neither inner member. Callers that ask by a different spelling
    /// agree only when the override sits at the innermost level.
    /// </summary>
    public virtual bool IsReadable() { return HasCapability01(); }
    public virtual bool IsWritable() { return HasCapability02(); }
    public virtual bool IsCached() { return HasCapability03(); }
    public virtual bool IsSeekable() { return HasCapability04(); }
    public virtual bool IsBuffered() { return HasCapability05(); }
    public virtual bool IsSorted() { return HasCapability06(); }
    public virtual bool IsPinned() { return HasCapability07(); }
    public virtual bool IsIndexed() { return HasCapability08(); }
    public virtual bool IsLocked() { return HasCapability09(); }
    public virtual bool IsExpirable() { return HasCapability10(); }
    public virtual bool IsCompressed() { return HasCapability11(); }
    public virtual bool IsShared() { return HasCapability12(); }
    public virtual bool IsDisposable() { return HasCapability13(); }
    public virtual bool IsRetryable() { return HasCapability14(); }
    /// <summary>
    /// IsTrusted is slot 15 like any other flag here, and it answers false unless a subclass
    /// overrides one of its three spellings.
    /// </summary>
    public virtual bool IsTrusted() { return HasCapability15(); }
    public virtual bool IsVersioned() { return HasCapability16(); }
    public virtual bool IsEncrypted() { return HasCapability17(); }
    public virtual bool IsValidated() { return HasCapability18(); }
    public virtual bool IsAsync() { return HasCapability19(); }
    public virtual bool IsMirrored() { return HasCapability20(); }
    public virtual bool IsQuotaFree() { return HasCapability21(); }
    public virtual bool IsArchived() { return HasCapability22(); }
    public virtual bool IsHashed() { return HasCapability23(); }
    public virtual bool IsSerializable() { return HasCapability24(); }
    public virtual bool IsOrdered() { return HasCapability25(); }
    public virtual bool IsCounted() { return HasCapability26(); }
    public virtual bool IsSynced() { return HasCapability27(); }
    public virtual bool IsTracked() { return HasCapability28(); }
    public virtual bool IsPooled() { return HasCapability29(); }
    public virtual bool IsMetered() { return HasCapability30(); }
    public virtual bool IsSparse() { return HasCapability31(); }
    public virtual bool IsDeferred() { return HasCapability32(); }
    public virtual bool IsPrioritized() { return HasCapability33(); }
    public virtual bool IsLogged() { return HasCapability34(); }
    /// <summary>
    /// The HasCapability numbers follow the order of the readable names above, from IsReadable at
    /// 01 to IsLogged at 34. Inserting, removing or reordering a readable name shifts which slot it
    /// reads.
    /// </summary>
    public virtual bool HasCapability01() { return IsFeatureEnabledQk01; }
    public virtual bool HasCapability02() { return IsFeatureEnabledQk02; }
    public virtual bool HasCapability03() { return IsFeatureEnabledQk03; }
    public virtual bool HasCapability04() { return IsFeatureEnabledQk04; }
    public virtual bool HasCapability05() { return IsFeatureEnabledQk05; }
    public virtual bool HasCapability06() { return IsFeatureEnabledQk06; }
    public virtual bool HasCapability07() { return IsFeatureEnabledQk07; }
    public virtual bool HasCapability08() { return IsFeatureEnabledQk08; }
    public virtual bool HasCapability09() { return IsFeatureEnabledQk09; }
    public virtual bool HasCapability10() { return IsFeatureEnabledQk10; }
    public virtual bool HasCapability11() { return IsFeatureEnabledQk11; }
    public virtual bool HasCapability12() { return IsFeatureEnabledQk12; }
    public virtual bool HasCapability13() { return IsFeatureEnabledQk13; }
    public virtual bool HasCapability14() { return IsFeatureEnabledQk14; }
    public virtual bool HasCapability15() { return IsFeatureEnabledQk15; }
    public virtual bool HasCapability16() { return IsFeatureEnabledQk16; }
    public virtual bool HasCapability17() { return IsFeatureEnabledQk17; }
    public virtual bool HasCapability18() { return IsFeatureEnabledQk18; }
    public virtual bool HasCapability19() { return IsFeatureEnabledQk19; }
    public virtual bool HasCapability20() { return IsFeatureEnabledQk20; }
    public virtual bool HasCapability21() { return IsFeatureEnabledQk21; }
    public virtual bool HasCapability22() { return IsFeatureEnabledQk22; }
    public virtual bool HasCapability23() { return IsFeatureEnabledQk23; }
    public virtual bool HasCapability24() { return IsFeatureEnabledQk24; }
    public virtual bool HasCapability25() { return IsFeatureEnabledQk25; }
    public virtual bool HasCapability26() { return IsFeatureEnabledQk26; }
    public virtual bool HasCapability27() { return IsFeatureEnabledQk27; }
    public virtual bool HasCapability28() { return IsFeatureEnabledQk28; }
    public virtual bool HasCapability29() { return IsFeatureEnabledQk29; }
    public virtual bool HasCapability30() { return IsFeatureEnabledQk30; }
    public virtual bool HasCapability31() { return IsFeatureEnabledQk31; }
    public virtual bool HasCapability32() { return IsFeatureEnabledQk32; }
    public virtual bool HasCapability33() { return IsFeatureEnabledQk33; }
    public virtual bool HasCapability34() { return IsFeatureEnabledQk34; }
    /// <summary>
    /// Slots 35 through 39 have no readable name. They are reached only through HasCapabilityNN or
    /// the property with the same number.
    /// </summary>
    public virtual bool HasCapability35() { return IsFeatureEnabledQk35; }
    public virtual bool HasCapability36() { return IsFeatureEnabledQk36; }
    public virtual bool HasCapability37() { return IsFeatureEnabledQk37; }
    public virtual bool HasCapability38() { return IsFeatureEnabledQk38; }
    public virtual bool HasCapability39() { return IsFeatureEnabledQk39; }
    /// <summary>
    /// HasCapability40 has no property behind it, so only an override of this method can make it
    /// true.
    /// </summary>
    public virtual bool HasCapability40() { return false; }
    /// <summary>
    /// A property override here is the only single change that reaches all three spellings of a
    /// flag at once.
    /// </summary>
    public virtual bool IsFeatureEnabledQk01 { get { return false; } }
    public virtual bool IsFeatureEnabledQk02 { get { return false; } }
    public virtual bool IsFeatureEnabledQk03 { get { return false; } }
    public virtual bool IsFeatureEnabledQk04 { get { return false; } }
    public virtual bool IsFeatureEnabledQk05 { get { return false; } }
    public virtual bool IsFeatureEnabledQk06 { get { return false; } }
    public virtual bool IsFeatureEnabledQk07 { get { return false; } }
    public virtual bool IsFeatureEnabledQk08 { get { return false; } }
    public virtual bool IsFeatureEnabledQk09 { get { return false; } }
    public virtual bool IsFeatureEnabledQk10 { get { return false; } }
    public virtual bool IsFeatureEnabledQk11 { get { return false; } }
    public virtual bool IsFeatureEnabledQk12 { get { return false; } }
    public virtual bool IsFeatureEnabledQk13 { get { return false; } }
    public virtual bool IsFeatureEnabledQk14 { get { return false; } }
    public virtual bool IsFeatureEnabledQk15 { get { return false; } }
    public virtual bool IsFeatureEnabledQk16 { get { return false; } }
    public virtual bool IsFeatureEnabledQk17 { get { return false; } }
    public virtual bool IsFeatureEnabledQk18 { get { return false; } }
    public virtual bool IsFeatureEnabledQk19 { get { return false; } }
    public virtual bool IsFeatureEnabledQk20 { get { return false; } }
    public virtual bool IsFeatureEnabledQk21 { get { return false; } }
    public virtual bool IsFeatureEnabledQk22 { get { return false; } }
    public virtual bool IsFeatureEnabledQk23 { get { return false; } }
    public virtual bool IsFeatureEnabledQk24 { get { return false; } }
    public virtual bool IsFeatureEnabledQk25 { get { return false; } }
    public virtual bool IsFeatureEnabledQk26 { get { return false; } }
    public virtual bool IsFeatureEnabledQk27 { get { return false; } }
    public virtual bool IsFeatureEnabledQk28 { get { return false; } }
    public virtual bool IsFeatureEnabledQk29 { get { return false; } }
    public virtual bool IsFeatureEnabledQk30 { get { return false; } }
    public virtual bool IsFeatureEnabledQk31 { get { return false; } }
    public virtual bool IsFeatureEnabledQk32 { get { return false; } }
    public virtual bool IsFeatureEnabledQk33 { get { return false; } }
    public virtual bool IsFeatureEnabledQk34 { get { return false; } }
    public virtual bool IsFeatureEnabledQk35 { get { return false; } }
    public virtual bool IsFeatureEnabledQk36 { get { return false; } }
    public virtual bool IsFeatureEnabledQk37 { get { return false; } }
    public virtual bool IsFeatureEnabledQk38 { get { return false; } }
    public virtual bool IsFeatureEnabledQk39 { get { return false; } }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; IsTrustedX and IsReadEnabledN are one flag.
/// </summary>
public class ReadFlagBase
{
    /// <summary>
    /// Write and execute are routed through IsReadEnabled2 and IsReadEnabled3, so the slot number,
    /// not the word Read, decides which flag answers. Overriding IsReadEnabledN also changes the
    /// matching IsTrustedX, but overriding IsTrustedX leaves IsReadEnabledN false.
    /// </summary>
    public virtual bool IsTrustedRead() { return IsReadEnabled1(); }
    public virtual bool IsTrustedWrite() { return IsReadEnabled2(); }
    public virtual bool IsTrustedExecute() { return IsReadEnabled3(); }
    /// <summary>
    /// This class has no property layer, so the IsReadEnabledN methods are the innermost point of
    /// the chain.
    /// </summary>
    public virtual bool IsReadEnabled1() { return false; }
    public virtual bool IsReadEnabled2() { return false; }
    public virtual bool IsReadEnabled3() { return false; }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; CanX, IsReadableN and IsFeatureEnabledQuNN are one flag.
/// </summary>
public class ReaderBase
{
    /// <summary>
    /// Overriding IsFeatureEnabledQu01 changes IsReadable1 and CanRead together. Overriding CanRead
    /// alone leaves IsReadable1 and the property at false.
    /// </summary>
    public virtual bool CanRead() { return IsReadable1(); }
    public virtual bool CanSeek() { return IsReadable2(); }
    public virtual bool CanPeek() { return IsReadable3(); }
    public virtual bool CanSkip() { return IsReadable4(); }
    public virtual bool IsReadable1() { return IsFeatureEnabledQu01; }
    public virtual bool IsReadable2() { return IsFeatureEnabledQu02; }
    public virtual bool IsReadable3() { return IsFeatureEnabledQu03; }
    /// <summary>
    /// IsReadable4 has no property behind it. CanSkip can become true only through an override of
    /// this method or of CanSkip itself.
    /// </summary>
    public virtual bool IsReadable4() { return false; }
    public virtual bool IsFeatureEnabledQu01 { get { return false; } }
    public virtual bool IsFeatureEnabledQu02 { get { return false; } }
    public virtual bool IsFeatureEnabledQu03 { get { return false; } }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; CanX, IsWritableN and IsFeatureEnabledPwNN are one flag.
/// </summary>
public class WriterBase
{
    /// <summary>
    /// CanWrite reads slot 1 and CanFlush reads slot 2. The properties are the innermost point, and
    /// an override there reaches both outer spellings.
    /// </summary>
    public virtual bool CanWrite() { return IsWritable1(); }
    public virtual bool CanFlush() { return IsWritable2(); }
    public virtual bool IsWritable1() { return IsFeatureEnabledPw01; }
    public virtual bool IsWritable2() { return IsFeatureEnabledPw02; }
    public virtual bool IsFeatureEnabledPw01 { get { return false; } }
    public virtual bool IsFeatureEnabledPw02 { get { return false; } }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; ShowX, IsViewVisibleNN and IsFeatureEnabledQbNN are one flag.
/// </summary>
public class ViewBase
{
    /// <summary>
    /// ShowHeader through ShowLegend map in order to slots 01 through 14. Adding a Show method in
    /// the middle would shift every later pairing.
    /// </summary>
    public virtual bool ShowHeader() { return IsViewVisible01(); }
    public virtual bool ShowFooter() { return IsViewVisible02(); }
    public virtual bool ShowBorder() { return IsViewVisible03(); }
    public virtual bool ShowScrollbar() { return IsViewVisible04(); }
    public virtual bool ShowToolbar() { return IsViewVisible05(); }
    public virtual bool ShowStatus() { return IsViewVisible06(); }
    public virtual bool ShowGrid() { return IsViewVisible07(); }
    public virtual bool ShowTooltip() { return IsViewVisible08(); }
    public virtual bool ShowLabels() { return IsViewVisible09(); }
    public virtual bool ShowIcons() { return IsViewVisible10(); }
    public virtual bool ShowCounts() { return IsViewVisible11(); }
    public virtual bool ShowTitle() { return IsViewVisible12(); }
    public virtual bool ShowHints() { return IsViewVisible13(); }
    public virtual bool ShowLegend() { return IsViewVisible14(); }
    /// <summary>
    /// Overriding IsViewVisibleNN changes the matching ShowX but not IsFeatureEnabledQbNN.
    /// </summary>
    public virtual bool IsViewVisible01() { return IsFeatureEnabledQb01; }
    public virtual bool IsViewVisible02() { return IsFeatureEnabledQb02; }
    public virtual bool IsViewVisible03() { return IsFeatureEnabledQb03; }
    public virtual bool IsViewVisible04() { return IsFeatureEnabledQb04; }
    public virtual bool IsViewVisible05() { return IsFeatureEnabledQb05; }
    public virtual bool IsViewVisible06() { return IsFeatureEnabledQb06; }
    public virtual bool IsViewVisible07() { return IsFeatureEnabledQb07; }
    public virtual bool IsViewVisible08() { return IsFeatureEnabledQb08; }
    public virtual bool IsViewVisible09() { return IsFeatureEnabledQb09; }
    public virtual bool IsViewVisible10() { return IsFeatureEnabledQb10; }
    public virtual bool IsViewVisible11() { return IsFeatureEnabledQb11; }
    public virtual bool IsViewVisible12() { return IsFeatureEnabledQb12; }
    public virtual bool IsViewVisible13() { return IsFeatureEnabledQb13; }
    public virtual bool IsViewVisible14() { return IsFeatureEnabledQb14; }
    /// <summary>
    /// All fourteen slots have a Show name, so this class has no flag that is reachable only by
    /// number.
    /// </summary>
    public virtual bool IsFeatureEnabledQb01 { get { return false; } }
    public virtual bool IsFeatureEnabledQb02 { get { return false; } }
    public virtual bool IsFeatureEnabledQb03 { get { return false; } }
    public virtual bool IsFeatureEnabledQb04 { get { return false; } }
    public virtual bool IsFeatureEnabledQb05 { get { return false; } }
    public virtual bool IsFeatureEnabledQb06 { get { return false; } }
    public virtual bool IsFeatureEnabledQb07 { get { return false; } }
    public virtual bool IsFeatureEnabledQb08 { get { return false; } }
    public virtual bool IsFeatureEnabledQb09 { get { return false; } }
    public virtual bool IsFeatureEnabledQb10 { get { return false; } }
    public virtual bool IsFeatureEnabledQb11 { get { return false; } }
    public virtual bool IsFeatureEnabledQb12 { get { return false; } }
    public virtual bool IsFeatureEnabledQb13 { get { return false; } }
    public virtual bool IsFeatureEnabledQb14 { get { return false; } }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; IsX, HasChannelOptionN and IsFeatureEnabledPrNN are one flag.
/// </summary>
public class ChannelBase
{
    /// <summary>
    /// IsOpen, IsReady, IsBusy, IsConnected and IsAlive map in order to options 1 through 5. A
    /// property override reaches all three spellings of an option.
    /// </summary>
    public virtual bool IsOpen() { return HasChannelOption1(); }
    public virtual bool IsReady() { return HasChannelOption2(); }
    public virtual bool IsBusy() { return HasChannelOption3(); }
    public virtual bool IsConnected() { return HasChannelOption4(); }
    public virtual bool IsAlive() { return HasChannelOption5(); }
    /// <summary>
    /// Overriding HasChannelOptionN changes the matching IsX but leaves IsFeatureEnabledPrNN false.
    /// </summary>
    public virtual bool HasChannelOption1() { return IsFeatureEnabledPr01; }
    public virtual bool HasChannelOption2() { return IsFeatureEnabledPr02; }
    public virtual bool HasChannelOption3() { return IsFeatureEnabledPr03; }
    public virtual bool HasChannelOption4() { return IsFeatureEnabledPr04; }
    public virtual bool HasChannelOption5() { return IsFeatureEnabledPr05; }
    public virtual bool IsFeatureEnabledPr01 { get { return false; } }
    public virtual bool IsFeatureEnabledPr02 { get { return false; } }
    public virtual bool IsFeatureEnabledPr03 { get { return false; } }
    public virtual bool IsFeatureEnabledPr04 { get { return false; } }
    public virtual bool IsFeatureEnabledPr05 { get { return false; } }
}

/// <summary>
/// Settings holder; the hosts keep their flag set in a field of their own.
/// </summary>
public class SettingsBase2
{
}

/// <summary>
/// Two flags given when the set is made.
/// </summary>
public class FlagSet
{
    /// <summary>
    /// Both flags are fixed by the constructor, and no member of the class writes them afterwards.
    /// </summary>
    private bool first;
    private bool second;

    /// <summary>
    /// Both parameters have the same type, so a call that swaps the two arguments still compiles
    /// and stores the flags in each other's place.
    /// </summary>
    public FlagSet(bool first, bool second) { this.first = first; this.second = second; }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; HasLevel, IsX and IsSectionAllowedN are one flag.
/// </summary>
public class ISectionRules
{
    /// <summary>
    /// HasLevel goes through IsEnabled rather than straight to the slot. That makes three levels:
    /// an override of IsEnabled changes HasLevel, and an override of IsSectionAllowed1 changes
    /// both.
    /// </summary>
    public virtual bool HasLevel() { return IsEnabled(); }
    public virtual bool IsEnabled() { return IsSectionAllowed1(); }
    /// <summary>
    /// IsActive, IsVisible and IsChecked have only two levels. Each reads its IsSectionAllowedN
    /// slot directly.
    /// </summary>
    public virtual bool IsActive() { return IsSectionAllowed2(); }
    public virtual bool IsVisible() { return IsSectionAllowed3(); }
    public virtual bool IsChecked() { return IsSectionAllowed4(); }
    /// <summary>
    /// This class has no property layer, so IsSectionAllowedN is the innermost point. Overriding it
    /// reaches every name that leads to that slot.
    /// </summary>
    public virtual bool IsSectionAllowed1() { return false; }
    public virtual bool IsSectionAllowed2() { return false; }
    public virtual bool IsSectionAllowed3() { return false; }
    public virtual bool IsSectionAllowed4() { return false; }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it; IsUnlockedNN and IsFeatureEnabledQpNN (IsPersistent) are one flag.
/// </summary>
public class LockFactory
{
    /// <summary>
    /// Overriding a property changes the matching IsUnlockedNN. Overriding IsUnlockedNN leaves the
    /// property false.
    /// </summary>
    public virtual bool IsUnlocked01() { return IsFeatureEnabledQp01; }
    /// <summary>
    /// Slot 02 reads IsPersistent, and the class has no IsFeatureEnabledQp02. A subclass that
    /// enables this slot overrides IsPersistent, which shares its spelling with no other slot.
    /// </summary>
    public virtual bool IsUnlocked02() { return IsPersistent; }
    public virtual bool IsUnlocked03() { return IsFeatureEnabledQp03; }
    public virtual bool IsUnlocked04() { return IsFeatureEnabledQp04; }
    public virtual bool IsUnlocked05() { return IsFeatureEnabledQp05; }
    public virtual bool IsUnlocked06() { return IsFeatureEnabledQp06; }
    public virtual bool IsUnlocked07() { return IsFeatureEnabledQp07; }
    public virtual bool IsUnlocked08() { return IsFeatureEnabledQp08; }
    public virtual bool IsUnlocked09() { return IsFeatureEnabledQp09; }
    public virtual bool IsUnlocked10() { return IsFeatureEnabledQp10; }
    public virtual bool IsUnlocked11() { return IsFeatureEnabledQp11; }
    public virtual bool IsUnlocked12() { return IsFeatureEnabledQp12; }
    public virtual bool IsUnlocked13() { return IsFeatureEnabledQp13; }
    public virtual bool IsUnlocked14() { return IsFeatureEnabledQp14; }
    public virtual bool IsUnlocked15() { return IsFeatureEnabledQp15; }
    public virtual bool IsUnlocked16() { return IsFeatureEnabledQp16; }
    public virtual bool IsUnlocked17() { return IsFeatureEnabledQp17; }
    public virtual bool IsUnlocked18() { return IsFeatureEnabledQp18; }
    public virtual bool IsUnlocked19() { return IsFeatureEnabledQp19; }
    public virtual bool IsUnlocked20() { return IsFeatureEnabledQp20; }
    public virtual bool IsUnlocked21() { return IsFeatureEnabledQp21; }
    public virtual bool IsUnlocked22() { return IsFeatureEnabledQp22; }
    public virtual bool IsUnlocked23() { return IsFeatureEnabledQp23; }
    public virtual bool IsUnlocked24() { return IsFeatureEnabledQp24; }
    public virtual bool IsUnlocked25() { return IsFeatureEnabledQp25; }
    public virtual bool IsUnlocked26() { return IsFeatureEnabledQp26; }
    public virtual bool IsUnlocked27() { return IsFeatureEnabledQp27; }
    public virtual bool IsUnlocked28() { return IsFeatureEnabledQp28; }
    public virtual bool IsUnlocked29() { return IsFeatureEnabledQp29; }
    public virtual bool IsUnlocked30() { return IsFeatureEnabledQp30; }
    public virtual bool IsUnlocked31() { return IsFeatureEnabledQp31; }
    public virtual bool IsUnlocked32() { return IsFeatureEnabledQp32; }
    public virtual bool IsUnlocked33() { return IsFeatureEnabledQp33; }
    public virtual bool IsUnlocked34() { return IsFeatureEnabledQp34; }
    public virtual bool IsUnlocked35() { return IsFeatureEnabledQp35; }
    public virtual bool IsUnlocked36() { return IsFeatureEnabledQp36; }
    public virtual bool IsUnlocked37() { return IsFeatureEnabledQp37; }
    public virtual bool IsUnlocked38() { return IsFeatureEnabledQp38; }
    public virtual bool IsUnlocked39() { return IsFeatureEnabledQp39; }
    public virtual bool IsUnlocked40() { return IsFeatureEnabledQp40; }
    /// <summary>
    /// IsUnlocked41 has no property behind it, so only an override of this method can make it true.
    /// </summary>
    public virtual bool IsUnlocked41() { return false; }
    public virtual bool IsFeatureEnabledQp01 { get { return false; } }
    /// <summary>
    /// IsPersistent holds the place of slot 02 in the numbered run. Renaming it to fit the pattern
    /// means changing IsUnlocked02 along with it.
    /// </summary>
    public virtual bool IsPersistent { get { return false; } }
    public virtual bool IsFeatureEnabledQp03 { get { return false; } }
    public virtual bool IsFeatureEnabledQp04 { get { return false; } }
    public virtual bool IsFeatureEnabledQp05 { get { return false; } }
    public virtual bool IsFeatureEnabledQp06 { get { return false; } }
    public virtual bool IsFeatureEnabledQp07 { get { return false; } }
    public virtual bool IsFeatureEnabledQp08 { get { return false; } }
    public virtual bool IsFeatureEnabledQp09 { get { return false; } }
    public virtual bool IsFeatureEnabledQp10 { get { return false; } }
    public virtual bool IsFeatureEnabledQp11 { get { return false; } }
    public virtual bool IsFeatureEnabledQp12 { get { return false; } }
    public virtual bool IsFeatureEnabledQp13 { get { return false; } }
    public virtual bool IsFeatureEnabledQp14 { get { return false; } }
    public virtual bool IsFeatureEnabledQp15 { get { return false; } }
    public virtual bool IsFeatureEnabledQp16 { get { return false; } }
    public virtual bool IsFeatureEnabledQp17 { get { return false; } }
    public virtual bool IsFeatureEnabledQp18 { get { return false; } }
    public virtual bool IsFeatureEnabledQp19 { get { return false; } }
    public virtual bool IsFeatureEnabledQp20 { get { return false; } }
    public virtual bool IsFeatureEnabledQp21 { get { return false; } }
    public virtual bool IsFeatureEnabledQp22 { get { return false; } }
    public virtual bool IsFeatureEnabledQp23 { get { return false; } }
    public virtual bool IsFeatureEnabledQp24 { get { return false; } }
    public virtual bool IsFeatureEnabledQp25 { get { return false; } }
    public virtual bool IsFeatureEnabledQp26 { get { return false; } }
    public virtual bool IsFeatureEnabledQp27 { get { return false; } }
    public virtual bool IsFeatureEnabledQp28 { get { return false; } }
    public virtual bool IsFeatureEnabledQp29 { get { return false; } }
    public virtual bool IsFeatureEnabledQp30 { get { return false; } }
    public virtual bool IsFeatureEnabledQp31 { get { return false; } }
    public virtual bool IsFeatureEnabledQp32 { get { return false; } }
    public virtual bool IsFeatureEnabledQp33 { get { return false; } }
    public virtual bool IsFeatureEnabledQp34 { get { return false; } }
    public virtual bool IsFeatureEnabledQp35 { get { return false; } }
    public virtual bool IsFeatureEnabledQp36 { get { return false; } }
    public virtual bool IsFeatureEnabledQp37 { get { return false; } }
    public virtual bool IsFeatureEnabledQp38 { get { return false; } }
    public virtual bool IsFeatureEnabledQp39 { get { return false; } }
    public virtual bool IsFeatureEnabledQp40 { get { return false; } }
}

/// <summary>
/// The clock flag answers false unless a subclass overrides it.
/// </summary>
public class Timepiece
{
    public virtual bool IsClockEnabled() { return false; }
}

/// <summary>
/// Each flag answers false unless a subclass overrides it.
/// </summary>
public class Session
{
    public virtual bool IsFeatureEnabledPb01 { get { return false; } }
    public virtual bool IsFeatureEnabledPb02 { get { return false; } }
}

/// <summary>
/// A page answers false unless a subclass enables it.
/// </summary>
public class PageRecord
{
    /// <summary>
    /// This IsEnabled belongs to PageRecord alone. It has no link to ISectionRules.IsEnabled,
    /// because the two classes share no base.
    /// </summary>
    public virtual bool IsEnabled() { return false; }
}

/// <summary>
/// A journal; no member is overridden or called.
/// </summary>
public class Journal
{
}

/// <summary>
/// Handed out by the factories as it is; no member is overridden or called.
/// </summary>
public class Counting
{
}

/// <summary>
/// Handed out by the factories as it is; no member is overridden or called.
/// </summary>
public class Pulse
{
}

/// <summary>
/// Handed out by the factories as it is; no member is overridden or called.
/// </summary>
public class Bundler
{
}

/// <summary>
/// Handed out by the factories as it is; no member is overridden or called.
/// </summary>
public class Routing
{
}

/// <summary>
/// Handed out by the factories as it is; no member is overridden or called.
/// </summary>
public class Group2
{
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class Measure
{
    /// <summary>
    /// Measure has no named method over its properties, so each rule is reached only by its
    /// IsFeatureEnabledQfNN name.
    /// </summary>
    public virtual bool IsFeatureEnabledQf01 { get { return false; } }
    public virtual bool IsFeatureEnabledQf02 { get { return false; } }
    public virtual bool IsFeatureEnabledQf03 { get { return false; } }
    public virtual bool IsFeatureEnabledQf04 { get { return false; } }
    public virtual bool IsFeatureEnabledQf05 { get { return false; } }
    public virtual bool IsFeatureEnabledQf06 { get { return false; } }
    public virtual bool IsFeatureEnabledQf07 { get { return false; } }
    public virtual bool IsFeatureEnabledQf08 { get { return false; } }
    public virtual bool IsFeatureEnabledQf09 { get { return false; } }
    public virtual bool IsFeatureEnabledQf10 { get { return false; } }
    public virtual bool IsFeatureEnabledQf11 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class HashAlgo
{
    /// <summary>
    /// HashAlgo has a single rule, and it has no named method over it.
    /// </summary>
    public virtual bool IsFeatureEnabledQg01 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class Codec
{
    /// <summary>
    /// Codec's three rules are reached only by their IsFeatureEnabledPzNN names.
    /// </summary>
    public virtual bool IsFeatureEnabledPz01 { get { return false; } }
    public virtual bool IsFeatureEnabledPz02 { get { return false; } }
    public virtual bool IsFeatureEnabledPz03 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class Source
{
    /// <summary>
    /// Source's four rules are reached only by their IsFeatureEnabledQnNN names.
    /// </summary>
    public virtual bool IsFeatureEnabledQn01 { get { return false; } }
    public virtual bool IsFeatureEnabledQn02 { get { return false; } }
    public virtual bool IsFeatureEnabledQn03 { get { return false; } }
    public virtual bool IsFeatureEnabledQn04 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledQlNN are one rule, matched by position.
/// </summary>
public class ICounterRules
{
    /// <summary>
    /// HasStart, HasStep, HasFactor and HasOffset map in order to Ql01 through Ql04. Overriding a
    /// HasX method leaves its property false.
    /// </summary>
    public virtual bool HasStart() { return IsFeatureEnabledQl01; }
    public virtual bool HasStep() { return IsFeatureEnabledQl02; }
    /// <summary>
    /// HasFactor reads a different slot in each rules class: Ql03 here, Qq02 in IProductRules, Qt02
    /// in IValveRules and Qd03 in IShipmentRules. The same name does not imply the same position.
    /// </summary>
    public virtual bool HasFactor() { return IsFeatureEnabledQl03; }
    public virtual bool HasOffset() { return IsFeatureEnabledQl04; }
    public virtual bool IsFeatureEnabledQl01 { get { return false; } }
    public virtual bool IsFeatureEnabledQl02 { get { return false; } }
    public virtual bool IsFeatureEnabledQl03 { get { return false; } }
    public virtual bool IsFeatureEnabledQl04 { get { return false; } }
    /// <summary>
    /// Ql05 has no named method. It is reported only when a caller reads this property directly.
    /// </summary>
    public virtual bool IsFeatureEnabledQl05 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledQqNN are one rule, matched by position.
/// </summary>
public class IProductRules
{
    /// <summary>
    /// The eleven HasX methods map in order to Qq01 through Qq11. Inserting a name in the middle
    /// shifts every later rule.
    /// </summary>
    public virtual bool HasValue() { return IsFeatureEnabledQq01; }
    public virtual bool HasFactor() { return IsFeatureEnabledQq02; }
    public virtual bool HasMinimum() { return IsFeatureEnabledQq03; }
    public virtual bool HasMaximum() { return IsFeatureEnabledQq04; }
    public virtual bool HasMode() { return IsFeatureEnabledQq05; }
    /// <summary>
    /// HasOffset is Qq06 here, while it is Ql04 in ICounterRules and Pv05 in IBatchRules.
    /// </summary>
    public virtual bool HasOffset() { return IsFeatureEnabledQq06; }
    public virtual bool HasEnabled() { return IsFeatureEnabledQq07; }
    public virtual bool HasGain() { return IsFeatureEnabledQq08; }
    public virtual bool HasScale() { return IsFeatureEnabledQq09; }
    public virtual bool HasLowerLimit() { return IsFeatureEnabledQq10; }
    public virtual bool HasUpperLimit() { return IsFeatureEnabledQq11; }
    public virtual bool IsFeatureEnabledQq01 { get { return false; } }
    public virtual bool IsFeatureEnabledQq02 { get { return false; } }
    public virtual bool IsFeatureEnabledQq03 { get { return false; } }
    public virtual bool IsFeatureEnabledQq04 { get { return false; } }
    public virtual bool IsFeatureEnabledQq05 { get { return false; } }
    public virtual bool IsFeatureEnabledQq06 { get { return false; } }
    public virtual bool IsFeatureEnabledQq07 { get { return false; } }
    public virtual bool IsFeatureEnabledQq08 { get { return false; } }
    public virtual bool IsFeatureEnabledQq09 { get { return false; } }
    public virtual bool IsFeatureEnabledQq10 { get { return false; } }
    public virtual bool IsFeatureEnabledQq11 { get { return false; } }
    /// <summary>
    /// Qq12 through Qq14 have no named method and are reached only by their property names.
    /// </summary>
    public virtual bool IsFeatureEnabledQq12 { get { return false; } }
    public virtual bool IsFeatureEnabledQq13 { get { return false; } }
    public virtual bool IsFeatureEnabledQq14 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledPqNN are one rule, matched by position.
/// </summary>
public class Backlog
{
    /// <summary>
    /// HasRate, HasDepth, HasWidth, HasLength and HasDelay map in order to Pq01 through Pq05. Every
    /// property in Backlog has a name.
    /// </summary>
    public virtual bool HasRate() { return IsFeatureEnabledPq01; }
    public virtual bool HasDepth() { return IsFeatureEnabledPq02; }
    public virtual bool HasWidth() { return IsFeatureEnabledPq03; }
    public virtual bool HasLength() { return IsFeatureEnabledPq04; }
    /// <summary>
    /// HasDelay is Pq05 here and Qd06 in IShipmentRules.
    /// </summary>
    public virtual bool HasDelay() { return IsFeatureEnabledPq05; }
    public virtual bool IsFeatureEnabledPq01 { get { return false; } }
    public virtual bool IsFeatureEnabledPq02 { get { return false; } }
    public virtual bool IsFeatureEnabledPq03 { get { return false; } }
    public virtual bool IsFeatureEnabledPq04 { get { return false; } }
    public virtual bool IsFeatureEnabledPq05 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledQtNN are one rule, matched by position.
/// </summary>
public class IValveRules
{
    /// <summary>
    /// HasTarget, HasFactor and HasText map in order to Qt01 through Qt03.
    /// </summary>
    public virtual bool HasTarget() { return IsFeatureEnabledQt01; }
    public virtual bool HasFactor() { return IsFeatureEnabledQt02; }
    public virtual bool HasText() { return IsFeatureEnabledQt03; }
    public virtual bool IsFeatureEnabledQt01 { get { return false; } }
    public virtual bool IsFeatureEnabledQt02 { get { return false; } }
    public virtual bool IsFeatureEnabledQt03 { get { return false; } }
    /// <summary>
    /// Qt04 has no named method and answers only through this property.
    /// </summary>
    public virtual bool IsFeatureEnabledQt04 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledQeNN are one rule, matched by position.
/// </summary>
public class IGaugeRules
{
    /// <summary>
    /// HasLow through HasEnabled map in order to Qe01 through Qe07, so every property in this class
    /// has a name.
    /// </summary>
    public virtual bool HasLow() { return IsFeatureEnabledQe01; }
    public virtual bool HasHigh() { return IsFeatureEnabledQe02; }
    /// <summary>
    /// HasLimit is Qe03 here, while it is Pu01 in Dispatcher and Pt02 in Arena. The name alone does
    /// not fix the slot.
    /// </summary>
    public virtual bool HasLimit() { return IsFeatureEnabledQe03; }
    public virtual bool HasCeiling() { return IsFeatureEnabledQe04; }
    public virtual bool HasInterval() { return IsFeatureEnabledQe05; }
    public virtual bool HasRank() { return IsFeatureEnabledQe06; }
    /// <summary>
    /// HasEnabled sits in the last named slot here (Qe07). It is Qq07 in IProductRules, Pu02 in
    /// Dispatcher, Qd07 in IShipmentRules and Pt03 in Arena.
    /// </summary>
    public virtual bool HasEnabled() { return IsFeatureEnabledQe07; }
    public virtual bool IsFeatureEnabledQe01 { get { return false; } }
    public virtual bool IsFeatureEnabledQe02 { get { return false; } }
    public virtual bool IsFeatureEnabledQe03 { get { return false; } }
    public virtual bool IsFeatureEnabledQe04 { get { return false; } }
    public virtual bool IsFeatureEnabledQe05 { get { return false; } }
    public virtual bool IsFeatureEnabledQe06 { get { return false; } }
    public virtual bool IsFeatureEnabledQe07 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledPuNN are one rule, matched by position.
/// </summary>
public class Dispatcher
{
    /// <summary>
    /// HasLimit reads Pu01 and HasEnabled reads Pu02.
    /// </summary>
    public virtual bool HasLimit() { return IsFeatureEnabledPu01; }
    public virtual bool HasEnabled() { return IsFeatureEnabledPu02; }
    public virtual bool IsFeatureEnabledPu01 { get { return false; } }
    public virtual bool IsFeatureEnabledPu02 { get { return false; } }
    /// <summary>
    /// Pu03 and Pu04 have no named method and are reached only by their property names.
    /// </summary>
    public virtual bool IsFeatureEnabledPu03 { get { return false; } }
    public virtual bool IsFeatureEnabledPu04 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledPvNN are one rule, matched by position.
/// </summary>
public class IBatchRules
{
    /// <summary>
    /// HasRank through HasOffset map in order to Pv01 through Pv05.
    /// </summary>
    public virtual bool HasRank() { return IsFeatureEnabledPv01; }
    public virtual bool HasTier() { return IsFeatureEnabledPv02; }
    /// <summary>
    /// HasBatch is Pv03 here and Pp02 in Adapter.
    /// </summary>
    public virtual bool HasBatch() { return IsFeatureEnabledPv03; }
    public virtual bool HasStock() { return IsFeatureEnabledPv04; }
    public virtual bool HasOffset() { return IsFeatureEnabledPv05; }
    public virtual bool IsFeatureEnabledPv01 { get { return false; } }
    public virtual bool IsFeatureEnabledPv02 { get { return false; } }
    public virtual bool IsFeatureEnabledPv03 { get { return false; } }
    public virtual bool IsFeatureEnabledPv04 { get { return false; } }
    public virtual bool IsFeatureEnabledPv05 { get { return false; } }
    /// <summary>
    /// Pv06 and Pv07 have no named method and are reached only by their property names.
    /// </summary>
    public virtual bool IsFeatureEnabledPv06 { get { return false; } }
    public virtual bool IsFeatureEnabledPv07 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledQdNN are one rule, matched by position.
/// </summary>
public class IShipmentRules
{
    /// <summary>
    /// HasSpeed through HasEnabled map in order to Qd01 through Qd07, so every property in this
    /// class has a name.
    /// </summary>
    public virtual bool HasSpeed() { return IsFeatureEnabledQd01; }
    public virtual bool HasValue() { return IsFeatureEnabledQd02; }
    public virtual bool HasFactor() { return IsFeatureEnabledQd03; }
    public virtual bool HasText() { return IsFeatureEnabledQd04; }
    public virtual bool HasInterval() { return IsFeatureEnabledQd05; }
    public virtual bool HasDelay() { return IsFeatureEnabledQd06; }
    public virtual bool HasEnabled() { return IsFeatureEnabledQd07; }
    public virtual bool IsFeatureEnabledQd01 { get { return false; } }
    public virtual bool IsFeatureEnabledQd02 { get { return false; } }
    public virtual bool IsFeatureEnabledQd03 { get { return false; } }
    public virtual bool IsFeatureEnabledQd04 { get { return false; } }
    public virtual bool IsFeatureEnabledQd05 { get { return false; } }
    public virtual bool IsFeatureEnabledQd06 { get { return false; } }
    public virtual bool IsFeatureEnabledQd07 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledPtNN are one rule, matched by position.
/// </summary>
public class Arena
{
    /// <summary>
    /// HasSelection, HasLimit and HasEnabled map in order to Pt01 through Pt03.
    /// </summary>
    public virtual bool HasSelection() { return IsFeatureEnabledPt01; }
    public virtual bool HasLimit() { return IsFeatureEnabledPt02; }
    public virtual bool HasEnabled() { return IsFeatureEnabledPt03; }
    public virtual bool IsFeatureEnabledPt01 { get { return false; } }
    public virtual bool IsFeatureEnabledPt02 { get { return false; } }
    public virtual bool IsFeatureEnabledPt03 { get { return false; } }
    /// <summary>
    /// Pt04 and Pt05 have no named method and are reached only by their property names.
    /// </summary>
    public virtual bool IsFeatureEnabledPt04 { get { return false; } }
    public virtual bool IsFeatureEnabledPt05 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it; the loader's name and IsFeatureEnabledPpNN are one rule, matched by position.
/// </summary>
public class Adapter
{
    /// <summary>
    /// HasWidth, HasBatch, HasHeight and HasExposure map in order to Pp01 through Pp04.
    /// </summary>
    public virtual bool HasWidth() { return IsFeatureEnabledPp01; }
    public virtual bool HasBatch() { return IsFeatureEnabledPp02; }
    public virtual bool HasHeight() { return IsFeatureEnabledPp03; }
    public virtual bool HasExposure() { return IsFeatureEnabledPp04; }
    /// <summary>
    /// HasGain has no property behind it, so only an override of this method can make it true.
    /// HasGain in IProductRules reads Qq08, and overriding that property does not reach this one.
    /// </summary>
    public virtual bool HasGain() { return false; }
    public virtual bool IsFeatureEnabledPp01 { get { return false; } }
    public virtual bool IsFeatureEnabledPp02 { get { return false; } }
    public virtual bool IsFeatureEnabledPp03 { get { return false; } }
    public virtual bool IsFeatureEnabledPp04 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class ITankRules
{
    /// <summary>
    /// ITankRules has no named method over its properties, so each rule is reached only by its
    /// IsFeatureEnabledPyNN name.
    /// </summary>
    public virtual bool IsFeatureEnabledPy01 { get { return false; } }
    public virtual bool IsFeatureEnabledPy02 { get { return false; } }
    public virtual bool IsFeatureEnabledPy03 { get { return false; } }
}

/// <summary>
/// Each rule answers false unless a subclass overrides it.
/// </summary>
public class IQueueRules
{
    /// <summary>
    /// These are properties rather than methods. IsReady here is read without parentheses and has
    /// no link to ChannelBase.IsReady, which is a method in an unrelated class.
    /// </summary>
    public virtual bool CanRetry { get { return false; } }
    public virtual bool CanCancel { get { return false; } }
    public virtual bool IsReady { get { return false; } }
    public virtual bool IsClosed { get { return false; } }
}
