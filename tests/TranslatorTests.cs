using System;
using System.Text;
using BFDX.DP015P2.BaseClass.Datas;
using Xunit;

/// <summary>The radio's records, built byte by byte from their layouts, decoded by Translator.</summary>
public class TranslatorTests
{
    private sealed class GeneralSettings : DefaultsBase { }

    /// <summary>
    /// Little-endian: writes the count low bytes of value, e.g. 145500000 over 4 bytes.
    /// </summary>
    private static void Put(byte[] data, int offset, int value, int count)
    {
        for (int i = 0; i < count; i++)
        {
            data[offset + i] = (byte)(value >> (8 * i));
        }
    }

    /// <summary>
    /// UTF-16 little-endian, two bytes a character: "North" at offset 1 fills bytes 1 to 10.
    /// </summary>
    private static void PutName(byte[] data, int offset, string name) { Encoding.Unicode.GetBytes(name).CopyTo(data, offset); }

    [Fact]
    public void ChannelRecordsOfTwoKindsFillTheZonesChannelsWithTheirFrequencies()
    {
        RuleChain zones = new RuleChain(null, "Zone 0", "CH 000");

        // A zone (format 0): ID 1, channels 5 and 7 in its first two places.
        byte[] zone = new byte[51];
        zone[0] = 1;
        PutName(zone, 1, "North");
        zone[33] = 3;
        zone[35] = 5;
        zone[36] = 7;
        Assert.True(Translator.DispatchSignalTableField(0, zone, zones));

        // Kind 0: an analog channel with a one-byte ID, a CTCSS and an inverted DCS tone.
        byte[] analog = new byte[54];
        analog[0] = 5;
        analog[1] = 1;
        // Frequencies are in Hz: 145500000 reads back as 145.5.
        Put(analog, 2, 145500000, 4);
        Put(analog, 6, 145600000, 4);
        // Tenths: 670 reads back as "67.0".
        Put(analog, 13, 670, 2);
        // 19 is 23 in octal, which with the two top bits set reads back as "D023I".
        Put(analog, 15, 0x8000 | 0x4000 | 19, 2);
        PutName(analog, 22, "Five");
        Assert.True(Translator.DispatchSignalTableByKind(0, analog, zones));

        // Kind 2: a digital channel with a two-byte ID; its group word sits at 15.
        byte[] digital = new byte[76];
        // The two-byte ID shifts the frequencies to 3 and 7, one byte later than in the analog
        // record.
        Put(digital, 0, 7, 2);
        Put(digital, 3, 438125000, 4);
        Put(digital, 7, 430125000, 4);
        Put(digital, 15, 300, 2);
        Put(digital, 40, 1234, 2);
        PutName(digital, 44, "Seven");
        Assert.True(Translator.DispatchSignalTableByKind(2, digital, zones));

        Device north = zones.FindDevice(1);
        Assert.Equal("North", north.Name);
        Defaults five = north.Members()[5];
        Assert.Equal(5, five.ID);
        Assert.Equal("Five", five.Name);
        Assert.Equal(SignalTypes.Analog, five.SignalType);
        Assert.Equal(145.5m, five.SignalDecimal());
        Assert.Equal(145.6m, five.SequenceDecimal());
        Assert.Equal(1, five.Sequence());
        Assert.Equal("67.0", five.SequenceText());
        Assert.Equal("D023I", five.AttenuationText());

        Defaults seven = north.Members()[7];
        Assert.Equal("Seven", seven.Name);
        Assert.Equal(SignalTypes.Digital, seven.SignalType);
        Assert.Equal(438.125m, seven.SignalDecimal());
        Assert.Equal(430.125m, seven.SequenceDecimal());
        Assert.Equal(2, seven.Sequence());
        Assert.Equal(300, seven.Field16());
        Assert.Equal(1234, seven.Field36());
        Assert.Same(seven, zones.FindDefaults(7));
    }

    [Fact]
    public void GeneralSettingsRecordSetsTheLanguageTheTimeZoneAndTheRadiosClock()
    {
        byte[] data = new byte[93];
        PutName(data, 0, "DM-1701");
        Put(data, 32, 1001, 4);
        Put(data, 36, 2000, 4);
        data[53] = 4;
        data[57] = 1;
        // 251 is -5 as a signed byte.
        data[67] = 251;
        Encoding.ASCII.GetBytes("123456").CopyTo(data, 87);
        GeneralSettings settings = new GeneralSettings { Features = new Bits(1) };

        // The clock is set from UTC plus the zone at the moment of the call, so it must fall
        // between these two readings. The second of slack covers the fraction of a second the
        // fields drop.
        DateTime before = DateTime.UtcNow.AddHours(-5);
        Assert.True(Translator.DispatchTimedConfigField(2, data, settings));
        DateTime after = DateTime.UtcNow.AddHours(-5);

        Assert.Equal("DM-1701", settings.ModelName);
        Assert.Equal(1001, settings.Features.GetValue());
        Assert.Equal(2000, settings.BackgroundColor);
        Assert.Equal(960, settings.TransmitTimeout);
        Assert.Equal(1, settings.Language);
        Assert.Equal(-5, settings.TimeZone);
        Assert.Null(settings.WelcomeText);
        Assert.Equal("123456", settings.Remark);
        DateTime clock = new DateTime(settings.Year, settings.Month, settings.Day, settings.Hour, settings.Minute, settings.Second);
        Assert.InRange(clock, before.AddSeconds(-1), after);

        // A zone of 5 hours 30 minutes puts the clock 5:30 ahead of UTC.
        data[67] = 5;
        data[68] = 30;
        before = DateTime.UtcNow.AddMinutes(330);
        Assert.True(Translator.DispatchTimedConfigField(2, data, settings));
        after = DateTime.UtcNow.AddMinutes(330);
        clock = new DateTime(settings.Year, settings.Month, settings.Day, settings.Hour, settings.Minute, settings.Second);
        Assert.InRange(clock, before.AddSeconds(-1), after);
    }

    [Fact]
    public void OneTouchEntriesGoToTheSixKeysWhateverTheSoundListHolds()
    {
        EntityBase buttons = new EntityBase();
        buttons.Primary(new ChannelBuffer());
        buttons.PrimaryList(new[] { new ChannelBuffer(), new ChannelBuffer() });
        buttons.Handlers(new[] { new OneTouchCallSettings(), new OneTouchCallSettings(), new OneTouchCallSettings(),
            new OneTouchCallSettings(), new OneTouchCallSettings(), new OneTouchCallSettings() });
        byte[] data = new byte[43];
        for (int i = 0; i < 6; i++)
        {
            // Six-byte entries from byte 2: key 5's ID sits at 32, its call type at 34, its slot
            // at 35.
            Put(data, i * 6 + 2, 100 + i, 2);
            data[i * 6 + 4] = (byte)OneTouchCallTypes.PrivateCall;
            data[i * 6 + 5] = (byte)(10 + i);
        }
        data[36] = 4;
        data[41] = 9;

        Assert.True(Translator.DispatchChannelTableField(2, data, buttons));

        Assert.Equal(105, buttons.Handlers()[5].GetEntryId());
        Assert.Equal(OneTouchCallTypes.PrivateCall, buttons.Handlers()[5].GetCallType());
        Assert.Equal(15, buttons.Handlers()[5].GetSlot());
        Assert.Equal(1000, buttons.Version());
        Assert.Equal(9, buttons.PrimaryList()[1].GetInSound());
    }

    [Fact]
    public void UnknownFormatsAndForbiddenMembersAreRefused()
    {
        RuleChain zones = new RuleChain(null, "Zone 0", "CH 000");
        // Kind 3 is refused and adds no zone.
        Assert.False(Translator.DispatchSignalTableByKind(3, new byte[80], zones));
        Assert.Empty(zones);
        Assert.False(Translator.DispatchTimedConfigField(1, new byte[93], new GeneralSettings()));

        // A scan list must start with the selected channel.
        RangeRule scanLists = new RangeRule("Scan 0", 1, 4);
        byte[] scan = new byte[55];
        scan[1] = (byte)(Defaults.FirstId() + 1);
        Assert.False(Translator.DispatchZoneTableField(0, scan, scanLists));

        // A receive group must not hold the end mark.
        GroupTable groups = new GroupTable("Group 0", 4, 16);
        byte[] group = new byte[66];
        Put(group, 1, CallItem.QuitId(), 2);
        group[33] = 1;
        Assert.False(Translator.DispatchGroupTableField(0, group, groups));
    }
}
