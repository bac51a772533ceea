using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One radio model of the catalog: its USB identity, its code, the bands and function presets it
/// supports, and the flags that shape its configuration screens.
/// </summary>
public sealed class DeviceDescriptor
{
    private readonly BFDX.IO.USB.DeviceInfo usbInfo;
    private readonly string identifier;
    private readonly string code;
    private readonly string vendorCodes;
    private readonly ConfigSource[] ranges;
    private readonly bool enabled;
    private readonly ServiceProfile[] profiles;
    private readonly string variant;
    private readonly PaletteIndex keyType;
    private readonly bool hasOptions;
    private readonly bool roamOption;
    private readonly DeviceDescriptor parent;
    private readonly bool embeddedProfile;
    private readonly bool updateFirmwareVersion;
    private readonly bool matchesByPrefix;

    public DeviceDescriptor(BFDX.IO.USB.DeviceInfo usbInfo, string identifier, string code, string vendorCodes, ConfigSource[] ranges, bool enabled,
        ServiceProfile[] profiles, string variant, PaletteIndex keyType, bool hasOptions, bool roamOption, DeviceDescriptor parent,
        bool embeddedProfile, bool matchesByPrefix, bool updateFirmwareVersion)
    {
        this.usbInfo = usbInfo;
        this.identifier = identifier;
        this.code = code;
        this.vendorCodes = vendorCodes;
        this.ranges = ranges;
        this.enabled = enabled;
        this.profiles = profiles;
        this.variant = variant;
        this.keyType = keyType;
        this.hasOptions = hasOptions;
        this.roamOption = roamOption;
        this.parent = parent;
        this.embeddedProfile = embeddedProfile;
        this.updateFirmwareVersion = updateFirmwareVersion;
        this.matchesByPrefix = matchesByPrefix;
    }

    public string ProductName
    {
        get { return code; }
    }

    public string ProductNameDisp
    {
        get { return code; }
    }

    public PaletteIndex VocoderKeyType
    {
        get { return keyType; }
    }

    public bool UpdateFrimwareVersion
    {
        get { return updateFirmwareVersion; }
    }

    public BFDX.IO.USB.DeviceInfo GetUsbInfo()
    {
        return usbInfo;
    }

    /// <summary>The model code a radio reports at login; its last Clipboard.CodeLength characters are the function code.</summary>
    public string GetCode()
    {
        return code;
    }

    public string GetNewProductOption()
    {
        return GetCode();
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public bool MatchesByPrefix()
    {
        return matchesByPrefix;
    }

    public bool HasEmbeddedProfile()
    {
        return embeddedProfile;
    }

    public bool IsHasProductOptions()
    {
        return hasOptions;
    }

    public bool IsRoamOption()
    {
        return roamOption;
    }

    /// <summary>A regional variant: its upend option reads as the phone option and it has no roaming.</summary>
    public bool voteOptionsForPhone()
    {
        return !string.IsNullOrEmpty(variant);
    }

    public bool enableRoam()
    {
        return roamOption;
    }

    public bool HasFunctions()
    {
        return IsHasProductOptions();
    }

    public bool IsPackaged() { return HasFunctions(); }
    public string GetFileName() { return GetCode(); }

    /// <summary>Whether the function options show: the models with the roam option.</summary>
    public bool IsFunctionsVisible()
    {
        return IsRoamOption();
    }

    public bool IsVariant()
    {
        return voteOptionsForPhone();
    }

    public ServiceProfile[] allOptions()
    {
        return profiles;
    }

    /// <summary>Whether the model has the band from low to high MHz.</summary>
    public bool HasBand(int low, int high)
    {
        return Array.Exists(ranges, range => range.GetLow() == low && range.GetHigh() == high);
    }

    public string GetName()
    {
        return ProductName;
    }

    public List<ConfigSource> DeviceAllPapers()
    {
        return new List<ConfigSource>(ranges);
    }

    public override string ToString()
    {
        return ProductName;
    }
}

/// <summary>The key type a model's vocoder uses.</summary>
public enum PaletteIndex
{
    Unknown,
    Key_Selectable
}

/// <summary>Orders the catalog's devices by their product names.</summary>
internal sealed class DeviceComparer : IComparer
{
    public int Compare(object x, object y)
    {
        return string.CompareOrdinal(((DeviceDescriptor)x).ProductName, ((DeviceDescriptor)y).ProductName);
    }
}

/// <summary>A frequency band in MHz, from its low to its high edge.</summary>
public sealed class ConfigSource
{
    private readonly int low;
    private readonly int high;

    public ConfigSource(int low, int high)
    {
        this.low = low;
        this.high = high;
    }

    /// <summary>The band of a fresh stand-in radio, for a configuration that has none.</summary>
    public static ConfigSource GetDefault() { return new ConfigSource(400, 480); }

    /// <summary>The low edge in MHz.</summary>
    public int GetLow()
    {
        return low;
    }

    /// <summary>The high edge in MHz.</summary>
    public int GetHigh()
    {
        return high;
    }

    public string Description
    {
        get { return ToString(); }
    }

    public override string ToString()
    {
        return low + "-" + high;
    }

    public override bool Equals(object obj)
    {
        ConfigSource other = obj as ConfigSource;
        return other != null && other.low == low && other.high == high;
    }

    public override int GetHashCode()
    {
        return low * 1000 + high;
    }
}
