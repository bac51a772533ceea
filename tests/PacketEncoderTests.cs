using System.Linq;
using BFDX.DP015P2.BaseClass.Datas;
using Xunit;

/// <summary>Records made by PacketEncoder and read back by Translator give the values they were made from.</summary>
public class PacketEncoderTests
{
    /// <summary>
    /// Empty subclasses give concrete types to write and read back.
    /// </summary>
    private sealed class GeneralSettings : DefaultsBase { }

    private sealed class AddressBook : ChannelCollection
    {
        /// <summary>
        /// Entries read back land in a book titled "Contact 0" with room for 16 entries.
        /// </summary>
        public AddressBook() { SetTitle("Contact 0"); SetCapacity(16); }
    }

    [Fact]
    public void GeneralSettingsComeBackWithTheirScaledNumbersFlagsAndTexts()
    {
        GeneralSettings settings = new GeneralSettings { Features = new Bits(1001) };
        settings.Setting01("DM-1701");
        settings.Setting02(16776415);
        settings.Setting04(2000);
        settings.Setting05("0123456789");
        settings.Setting06(960);
        settings.Setting10(1);
        settings.Setting12(true);
        settings.Setting09(true);
        settings.Setting15(5);
        settings.Setting16(35);
        settings.Setting17("ABCDEF");

        // The reader starts with a different feature value (1), so the 1001 asserted below can
        // only come from the record.
        GeneralSettings read = new GeneralSettings { Features = new Bits(1) };
        byte[] data = PacketEncoder.Encode(0, settings, true);
        // The general settings record is 66 bytes long.
        Assert.Equal(66, data.Length);
        Assert.True(Translator.DispatchTimedConfigField(0, data, read));

        Assert.Equal("DM-1701", read.Setting01Text());
        Assert.Equal(1001, read.Setting01().GetValue());
        Assert.Equal(16776415, read.Setting02());
        Assert.Equal(2000, read.Setting04());
        Assert.Equal("0123456789", read.Setting05Text());
        Assert.Equal(960, read.Setting06());
        Assert.Equal(1, read.Setting10());
        Assert.True(read.Setting12());
        Assert.True(read.IsSetting09());
        Assert.Equal(5, read.Setting15());
        Assert.Equal(35, read.Setting16());
        Assert.Equal("ABCDEF", read.Setting17Text());
        // Kind 2 is not written for general settings and gives null.
        Assert.Null(PacketEncoder.Encode(2, settings, true));
    }

    [Fact]
    public void AZoneAndItsDigitalAndAnalogChannelsComeBackInTheirPlaces()
    {
        RuleChain zones = new RuleChain(null, "Zone 0", "CH 000");
        Device zone = zones.CreateDevice();
        zone.SetId(1);
        zone.SetName("North");
        zones.AddDevice(zone);
        Defaults digital = new Defaults();
        digital.Signal(7);
        digital.Signal("Seven");
        digital.Signal(438.125m);
        digital.Sequence(430.125m);
        digital.Field17(300);
        digital.Field13(45);
        digital.Field19(17);
        zone.Members().Add(digital);
        Defaults analog = new Defaults();
        analog.Signal(5);
        analog.Signal("Five");
        analog.Signal(SignalTypes.Analog);
        analog.Sequence(145.6m);
        analog.Field03(3);
        analog.Attenuation(true);
        analog.Sequence("67.0");
        analog.Attenuation("D023I");
        analog.Field08(1234);
        zone.Members().Add(analog);

        RuleChain read = new RuleChain(null, "Zone 0", "CH 000");
        // The zone record is read before its channel records.
        Assert.True(Translator.DispatchSignalTableField(0, PacketEncoder.Encode(0, zone, null), read));
        foreach (Defaults channel in zone.Members())
        {
            byte[] data = PacketEncoder.Encode(0, channel, false);
            // Each channel record, digital or analog, is 54 bytes long.
            Assert.Equal(54, data.Length);
            Assert.True(Translator.DispatchSignalTableByKind(0, data, read));
        }

        Device north = read.FindDevice(1);
        Assert.Equal("North", north.Name);
        // Channels come back in the order they were written, 7 then 5. Members() is indexed below
        // by channel ID, not by position.
        Assert.Equal(new[] { 7, 5 }, north.Members().Select(channel => channel.ID).ToArray());
        Defaults seven = north.Members()[7];
        Assert.Equal("Seven", seven.Name);
        Assert.Equal(438.125m, seven.SignalDecimal());
        // Neither channel set this value. It reads back as 1 for the digital channel and 2 for the
        // analog one.
        Assert.Equal(1, seven.Sequence());
        Assert.Equal(300, seven.Field17());
        Assert.Equal(45, seven.Field13());
        Assert.Equal(17, seven.Field19());
        Defaults five = north.Members()[5];
        Assert.Equal("Five", five.Name);
        Assert.Equal(SignalTypes.Analog, five.Signal());
        Assert.Equal(145.6m, five.SequenceDecimal());
        Assert.Equal(2, five.Sequence());
        Assert.Equal(3, five.Field03());
        Assert.True(five.IsAttenuation());
        Assert.Equal("67.0", five.SequenceText());
        Assert.Equal("D023I", five.AttenuationText());
        Assert.Equal(1234, five.Field08());

        // Only kind 0 is written; the extended record and the other kinds are not.
        Assert.Null(PacketEncoder.Encode(0, digital, true));
        Assert.Null(PacketEncoder.Encode(2, digital, false));
    }

    [Fact]
    public void OneTouchKeysAndSoundsComeBack()
    {
        EntityBase buttons = NewButtons();
        for (int i = 0; i < 6; i++)
        {
            // Handler i gets entry 100 + i and slot 10 + i, so the last one reads 105 and 15.
            buttons.Handlers()[i] = new OneTouchCallSettings(100 + i, OneTouchCallTypes.PrivateCall, 10 + i);
        }
        buttons.Version(1000);
        buttons.PrimaryList()[1].SetInSound(9);

        EntityBase read = NewButtons();
        Assert.True(Translator.DispatchChannelTableField(0, PacketEncoder.Encode(0, buttons, null), read));

        Assert.Equal(105, read.Handlers()[5].GetEntryId());
        Assert.Equal(15, read.Handlers()[5].GetSlot());
        Assert.Equal(1000, read.Version());
        Assert.Equal(9, read.PrimaryList()[1].GetInSound());
    }

    private static EntityBase NewButtons()
    {
        EntityBase buttons = new EntityBase();
        // The written and the read object both get two primary entries and six handlers, the
        // counts this test writes and reads.
        buttons.PrimaryList(new[] { new ChannelBuffer(), new ChannelBuffer() });
        buttons.Handlers(Enumerable.Range(0, 6).Select(i => new OneTouchCallSettings()).ToArray());
        return buttons;
    }

    [Fact]
    public void AnAddressBookEntryComesBackWithItsThreeByteNumber()
    {
        CallItem call = new CallItem(CallTypes.Private) { ID = 300, Name = "Dispatch desk" };
        // 1234567 fits in the three bytes the entry's number is stored in.
        call.CallNumber().Assign(1234567);
        call.SetStopGroup(2);

        AddressBook read = new AddressBook();
        Assert.True(Translator.DispatchSignalRegistryField(0, PacketEncoder.Encode(0, call), SignalTypes.Digital, read));

        CallItem entry = read.FindById(300);
        Assert.Equal("Dispatch desk", entry.Name);
        Assert.Equal(1234567, entry.CallNumber().GetValue());
        Assert.Equal(CallTypes.Private, entry.GetCallType());
        Assert.Equal(2, entry.GetStopGroup());
    }

    [Fact]
    public void ToneTableRecordsComeBackWithTheirTenthsAndKeys()
    {
        ProductRecord2 system = new ProductRecord2 { Name = "Two-tone" };
        // The integer overload sets the record ID that FindRecord(3) looks up below; the decimal
        // overload sets a separate value.
        system.Field01(3);
        system.Field01(12.5m);
        system.Field02(60);
        system.Field09(288.5m);
        system.Items()[3].Field03(7);
        RateTable systems = new RateTable("System 0", 8);
        Assert.True(Translator.DispatchRateTableField(0, PacketEncoder.Encode(0, system), systems));
        ProductRecord2 readSystem = systems.FindRecord(3);
        Assert.Equal("Two-tone", readSystem.Field01Text());
        Assert.Equal(12.5m, readSystem.Field01Decimal());
        Assert.Equal(60, readSystem.Field02());
        Assert.Equal(288.5m, readSystem.Field09());
        Assert.Equal(7, readSystem.Items()[3].Field03());

        ItemModel decoder = new ItemModel();
        decoder.SetId(2);
        // A negative short value must survive the round trip.
        decoder.Entries()[1].Field01((short)-2);
        decoder.Entries()[1].Field01("10x03,#*");
        SceneTable decoders = new SceneTable("Decode 0", 8);
        Assert.True(Translator.DispatchSceneField(0, PacketEncoder.Encode(0, decoder), decoders));
        ItemModel readDecoder = decoders.FindItem(2);
        Assert.Equal(-2, readDecoder.Entries()[1].Field01Short());
        Assert.Equal("10x03,#*", readDecoder.Entries()[1].Field01Text());
    }

    [Fact]
    public void AKeyComesBackAndThePasswordEndsAtItsFirstZero()
    {
        KeyItem key = new KeyItem(10) { OrderID = 1, ID = 4, Key = "0123456789", Name = "Key four" };
        KeyTable keys = new KeyTable("Key 0", 8, KeyKind.Primary, 10);
        byte[] data = PacketEncoder.Encode(0, key, keys.KeyLength());
        // With a key length of 10, the key record is 44 bytes long.
        Assert.Equal(44, data.Length);
        Assert.True(Translator.DispatchKeyTableField(0, data, keys));
        KeyItem read = keys.FindKey(4);
        Assert.Equal(1, read.OrderID);
        Assert.Equal("0123456789", read.Key);
        Assert.Equal("Key four", read.Name);

        // "123" is written as its ASCII codes and padded with zeros to 8 bytes.
        Assert.Equal(new byte[] { 49, 50, 51, 0, 0, 0, 0, 0 }, PacketEncoder.EncodePassword("123"));
    }
}
