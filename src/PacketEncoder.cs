using System;
using System.Collections;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// The encoder twin of Translator: each Encode makes the bytes of one record of a section, laid
/// out as the matching Translator.Read* reads them, from the item's getters. The layout goes by
/// the section's format code as in Translator's Dispatch methods; a code the program does not
/// write gives null. Every section is written in its type-0 layout, and the channels in kind 0,
/// as OptionsBase gives code 0 for every model. Bytes a layout does not read stay 0.
/// </summary>
static class PacketEncoder
{
    /// <summary>How many ASCII characters the radio keeps of a password.</summary>
    private const int PasswordLength = 8;

    /// <summary>
    /// General settings (ReadTimedConfig, 66 bytes). The flag is what the write path passes
    /// (true); the type-0 layout has no field it could select.
    /// </summary>
    public static byte[] Encode(byte code, DefaultsBase item, bool flag)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[66];
        ByteReader.WriteString(data, 0, 32, item.Setting01Text());
        ByteReader.WriteDword(data, 32, item.Setting01().GetValue());
        ByteReader.WriteDword(data, 36, item.Setting02());
        data[40] = (byte)item.Setting03();
        data[41] = (byte)(item.Setting04() / 500);
        data[42] = (byte)item.Setting05();
        ByteReader.WriteText(data, 43, 10, item.Setting05Text());
        data[53] = (byte)(item.Setting06() / 240);
        data[54] = (byte)(item.Setting07() / 500);
        data[55] = (byte)(item.Setting08() / 500);
        data[56] = (byte)item.Setting09();

        BitArray bits = new BitArray(16);
        ByteReader.WriteBits(bits, 0, 1, item.Setting10());
        bits[1] = item.Setting11();
        bits[2] = item.Setting12();
        bits[3] = item.Setting13();
        bits[4] = item.IsSetting06();
        bits[5] = item.IsSetting07();
        bits[6] = item.IsSetting09();
        bits[8] = item.IsSetting03();
        bits[9] = item.Setting14();
        bits[10] = item.IsSetting15();
        ByteReader.WriteBits(bits, 11, 3, item.Setting15());
        ByteReader.SetBits(data, 57, bits);
        data[59] = (byte)(item.Setting16() / 5);
        // A null text stays six zero bytes, which the reader takes as not set.
        ByteReader.WriteText(data, 60, 6, item.Setting17Text());
        return data;
    }

    /// <summary>
    /// One-touch keys and sounds (ReadChannelTable, 29 bytes): six 4-byte entries, the version in
    /// units of 250 at 24, and the in/out sounds of the first two list entries at 25 to 28.
    /// </summary>
    public static byte[] Encode(byte code, EntityBase item, AppContext context)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[29];
        for (int count = 0; count < 6; count++)
        {
            OneTouchCallSettings key = item.Handlers()[count];
            ByteReader.WriteWord(data, count * 4, key.GetEntryId());
            data[count * 4 + 2] = (byte)key.GetCallType();
            data[count * 4 + 3] = (byte)key.GetSlot();
        }
        data[24] = (byte)(item.Version() / 250);
        for (int count = 0; count < 2; count++)
        {
            data[count * 2 + 25] = (byte)item.PrimaryList()[count].GetInSound();
            data[count * 2 + 26] = (byte)item.PrimaryList()[count].GetOutSound();
        }
        return data;
    }

    /// <summary>A short message (ReadLabelTable, 281 bytes): its ID, then its text.</summary>
    public static byte[] Encode(byte code, TextRecord item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[281];
        data[0] = (byte)item.ID;
        ByteReader.WriteString(data, 1, 280, item.Text);
        return data;
    }

    /// <summary>Menu settings (ReadFlagBlock, 4 bytes): a number, then 24 flag bits.</summary>
    public static byte[] Encode(byte code, FlagBlock item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        data[0] = (byte)item.Field01();
        BitArray bits = new BitArray(24);
        bits[0] = item.IsField01();
        bits[1] = item.Field02();
        bits[2] = item.Field03();
        bits[3] = item.Field04();
        bits[4] = item.Field05();
        bits[5] = item.Field08();
        bits[6] = item.Field07();
        bits[7] = item.Field06();
        bits[8] = item.Field09();
        bits[9] = item.Field10();
        bits[10] = item.Field11();
        bits[11] = item.Field12();
        bits[12] = item.Field13();
        bits[13] = item.Field14();
        bits[14] = item.Field15();
        bits[15] = item.Field16();
        bits[16] = item.Field17();
        bits[17] = item.Field18();
        bits[18] = item.Field19();
        bits[19] = item.Field20();
        bits[20] = item.Field21();
        bits[21] = item.Field25();
        bits[22] = item.Field22();
        bits[23] = item.Field23();
        ByteReader.SetBits(data, 1, bits);
        return data;
    }

    /// <summary>GPS settings (ReadNetwork, 35 bytes).</summary>
    public static byte[] Encode(byte code, NetworkSettings item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[35];
        BitArray bits = new BitArray(32);
        ByteReader.WriteBits(bits, 16, 8, item.Field01());
        // The three-way mode: 0 sets neither bit, 1 sets bit 25, 2 sets bits 25 and 26.
        bits[25] = item.Field02() >= 1;
        bits[26] = item.Field02() >= 2;
        ByteReader.SetBits(data, 0, bits);
        ByteReader.WriteDword(data, 4, item.Field03());
        data[8] = (byte)item.Field04();
        data[9] = (byte)item.Field05();
        ByteReader.WriteText(data, 10, 25, item.Field02Text());
        return data;
    }

    /// <summary>The signalling system (ReadModuleRegistry, 4 bytes).</summary>
    public static byte[] Encode(byte code, KeyValueRule item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        data[0] = ByteReader.ToByte(item.Field01());
        data[1] = ByteReader.ToByte(item.Field02());
        data[2] = ByteReader.ToByte(item.IsField03());
        data[3] = (byte)item.Field03();
        return data;
    }

    /// <summary>An MDC entry (ReadModuleSlot, 51 bytes).</summary>
    public static byte[] Encode(byte code, Folder item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[51];
        data[0] = (byte)item.ID;
        data[1] = (byte)item.Field01();
        data[2] = (byte)item.Field02();
        data[3] = (byte)item.Field03();
        ByteReader.WriteWord(data, 4, item.Field05());
        data[6] = (byte)item.Field04();
        data[7] = ByteReader.ToByte(item.IsField01());
        data[8] = (byte)item.Field06();
        data[9] = (byte)item.Field07();
        data[10] = (byte)item.Field08();
        data[11] = (byte)item.Field09();
        data[12] = (byte)item.Field10();
        data[13] = (byte)item.Field11();
        data[14] = ByteReader.ToByte(item.IsField02());
        data[15] = (byte)item.Field12();
        ByteReader.WriteString(data, 16, 33, item.Name);
        data[49] = (byte)item.Field13();
        data[50] = ByteReader.ToByte(item.IsField03());
        return data;
    }

    /// <summary>A digital red alert entry (ReadModuleGroup, 39 bytes).</summary>
    public static byte[] Encode(byte code, GroupItem item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[39];
        data[0] = (byte)item.ID;
        data[1] = (byte)item.Field01();
        data[2] = (byte)item.Field02();
        data[3] = (byte)item.Field03();
        data[4] = (byte)item.Field04();
        data[5] = (byte)item.Field05();
        data[6] = (byte)item.Field06();
        ByteReader.WriteString(data, 7, 32, item.Name);
        return data;
    }

    /// <summary>
    /// An address book entry in the digital layout (ReadSignalRegistry, 39 bytes), the one the
    /// write path sends: a word ID, the name, the 3-byte call number, the call type and the stop
    /// group.
    /// </summary>
    public static byte[] Encode(byte code, CallItem item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[39];
        ByteReader.WriteWord(data, 0, item.ID);
        ByteReader.WriteString(data, 2, 32, item.Name);
        ByteReader.WriteValue(data, 34, 3, item.CallNumber().GetValue());
        data[37] = (byte)item.GetCallType();
        data[38] = (byte)item.GetStopGroup();
        return data;
    }

    /// <summary>
    /// A receive group (ReadGroupTable, 66 bytes): its ID, up to 16 member words from 1, the
    /// member count at 33 and the name at 34.
    /// </summary>
    public static byte[] Encode(byte code, Channel item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[66];
        data[0] = (byte)item.ID;
        int count = Math.Min(item.Members().Count, 16);
        for (int v = 0; v < count; v++)
        {
            ByteReader.WriteWord(data, 1 + v * 2, item.Members()[v]);
        }
        data[33] = (byte)count;
        ByteReader.WriteString(data, 34, 32, item.Name);
        return data;
    }

    /// <summary>
    /// A zone (ReadSignalTable, 51 bytes): its ID, its name, a 16-bit mask of the places in use
    /// and a channel ID per place. The channels take the places in their order in the zone.
    /// </summary>
    public static byte[] Encode(byte code, Device item, AppContext context)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[51];
        data[0] = (byte)item.ID;
        ByteReader.WriteString(data, 1, 32, item.Name);
        BitArray bits = new BitArray(16);
        int count = 0;
        foreach (Defaults channel in item.Members())
        {
            if (count < SignalList.ChannelsPerZone)
            {
                bits[count] = true;
                data[count + 35] = (byte)channel.ID;
                count++;
            }
        }
        ByteReader.SetBits(data, 33, bits);
        return data;
    }

    /// <summary>
    /// A channel in kind 0 (ReadSignalTableExtended, 54 bytes): the head, the analog or the
    /// digital block by the signal type, then the common tail and the name. No model writes the
    /// extended channel record, so extended gives null.
    /// </summary>
    public static byte[] Encode(byte code, Defaults item, bool extended)
    {
        if (code != 0 || extended)
        {
            return null;
        }
        BitArray bits;
        byte[] data = new byte[54];
        data[0] = (byte)item.ID;
        data[1] = (byte)(item.Signal() == SignalTypes.Analog ? 1 : 0);
        // Frequencies in MHz are written in Hz, e.g. 145.5 gives 145500000.
        ByteReader.WriteDword(data, 2, (int)(item.SignalDecimal() * 1000000));
        ByteReader.WriteDword(data, 6, (int)(item.SequenceDecimal() * 1000000));
        data[10] = (byte)item.Attenuation();
        if (item.Signal() == SignalTypes.Analog)
        {
            bits = new BitArray(8);
            ByteReader.WriteBits(bits, 0, 1, item.Field01());
            ByteReader.WriteBits(bits, 1, 1, item.Field02());
            ByteReader.WriteBits(bits, 2, 2, item.Field03());
            ByteReader.WriteBits(bits, 4, 1, item.Field04());
            bits[5] = item.IsField05();
            bits[6] = item.IsField06();
            bits[7] = item.IsAttenuation();
            ByteReader.SetBits(data, 11, bits);
            data[12] = ByteReader.ToByte(item.IsField07());
            Placeholders.WriteTone(data, 13, item.SequenceText());
            Placeholders.WriteTone(data, 15, item.AttenuationText());
            ByteReader.WriteWord(data, 17, item.Field08());
        }
        else
        {
            data[11] = (byte)item.Field09();
            bits = new BitArray(8);
            bits[0] = item.IsAttenuation();
            ByteReader.WriteBits(bits, 1, 1, item.Field10());
            bits[2] = item.IsField11();
            bits[3] = item.IsField12();
            bits[4] = item.IsField13();
            ByteReader.WriteBits(bits, 5, 1, item.Field14());
            ByteReader.WriteBits(bits, 6, 2, item.Field12());
            ByteReader.SetBits(data, 12, bits);
            data[13] = (byte)item.Field15();
            data[14] = (byte)item.Field16();
            ByteReader.WriteWord(data, 15, item.Field17());
            bits = new BitArray(8);
            bits[0] = item.IsField09();
            bits[1] = item.IsField18();
            ByteReader.SetBits(data, 17, bits);
        }
        bits = new BitArray(8);
        bits[0] = item.IsSignal();
        ByteReader.WriteBits(bits, 1, 1, item.Field11());
        bits[2] = item.IsField19();
        ByteReader.WriteBits(bits, 3, 5, item.Field19());
        ByteReader.SetBits(data, 19, bits);
        data[20] = (byte)(item.Field13() / 15);
        data[21] = (byte)item.Field20();
        ByteReader.WriteString(data, 22, 32, item.Name);
        return data;
    }

    /// <summary>Scan settings (ReadLevelSetting, 2 bytes): the timeout in 500 ms units and a flag.</summary>
    public static byte[] Encode(byte code, ConnectionSettings item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[2];
        data[0] = (byte)(item.Timeout() / 500);
        data[1] = ByteReader.ToByte(item.Verbose());
        return data;
    }

    /// <summary>
    /// A scan list (ReadZoneTable, 55 bytes): its ID, up to 16 member bytes from 1 (the first is
    /// Defaults.FirstId()), its numbers, the member count at 20 and the name at 23.
    /// </summary>
    public static byte[] Encode(byte code, ChannelItem item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[55];
        data[0] = (byte)item.ID;
        int count = Math.Min(item.Members().Count, 16);
        for (int v = 0; v < count; v++)
        {
            data[1 + v] = (byte)item.Members()[v];
        }
        data[17] = (byte)item.Field01();
        data[18] = (byte)item.Field02();
        data[19] = (byte)(item.Field03() / 250);
        data[20] = (byte)count;
        data[21] = ByteReader.ToByte(item.Field04());
        data[22] = (byte)item.Field05();
        ByteReader.WriteString(data, 23, 32, item.Name);
        return data;
    }

    /// <summary>Roaming settings (ReadCounter, 2 bytes).</summary>
    public static byte[] Encode(byte code, RetryPolicy item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[2];
        data[0] = ByteReader.ToByte(item.Enabled());
        data[1] = (byte)item.Retries();
        return data;
    }

    /// <summary>
    /// A roaming list (ReadPreset, 67 bytes): its ID, the member count, the magnitude of its
    /// (zero or negative) Field01, up to 16 member words from 3 and the name at 35.
    /// </summary>
    public static byte[] Encode(byte code, Alarm item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[67];
        data[0] = (byte)item.ID;
        int count = Math.Min(item.Members().Count, 16);
        data[1] = (byte)count;
        data[2] = (byte)Math.Abs(item.Field01());
        for (int v = 0; v < count; v++)
        {
            ByteReader.WriteWord(data, v * 2 + 3, item.Members()[v]);
        }
        ByteReader.WriteString(data, 35, 32, item.Name);
        return data;
    }

    /// <summary>A two-tone system (ReadRateTable, 72 bytes); its tenths are written as whole numbers.</summary>
    public static byte[] Encode(byte code, ProductRecord2 item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[72];
        data[0] = (byte)item.Field01();
        data[4] = (byte)(int)(item.Field01Decimal() * 10);
        data[5] = (byte)(int)(item.Field02Decimal() * 10);
        data[6] = (byte)(int)(item.Field03() * 10);
        data[7] = (byte)(int)(item.Field04() * 10);
        data[8] = (byte)(item.Field02() / 10);
        ByteReader.WriteString(data, 12, 33, item.Field01Text());
        data[48] = (byte)(int)(item.Field05() * 10);
        data[49] = ByteReader.ToByte(item.IsField01());
        ByteReader.WriteWord(data, 50, (int)(item.Field06() * 10));
        ByteReader.WriteWord(data, 52, (int)(item.Field07() * 10));
        ByteReader.WriteWord(data, 54, (int)(item.Field08() * 10));
        ByteReader.WriteWord(data, 56, (int)(item.Field09() * 10));
        for (int i = 0; i < 4; i++)
        {
            data[i + 60] = (byte)item.Items()[i].Field01();
            data[i + 64] = (byte)item.Items()[i].Field02();
            data[i + 68] = (byte)item.Items()[i].Field03();
        }
        return data;
    }

    /// <summary>A two-tone contact (ReadTimer, 41 bytes).</summary>
    public static byte[] Encode(byte code, Counter item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[41];
        data[0] = (byte)item.Field01();
        data[1] = (byte)item.Field02();
        data[2] = (byte)item.Field03();
        ByteReader.WriteWord(data, 4, (int)(item.Field01Decimal() * 10));
        ByteReader.WriteWord(data, 6, (int)(item.Field02Decimal() * 10));
        ByteReader.WriteString(data, 8, 33, item.Field01Text());
        return data;
    }

    /// <summary>A two-tone property set (ReadMixer, 14 bytes).</summary>
    public static byte[] Encode(byte code, Actuator item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[14];
        data[0] = (byte)item.ID;
        for (int i = 0; i < 5; i++)
        {
            data[i + 4] = (byte)item.Channels()[i].Field01();
            data[i + 9] = (byte)item.Channels()[i].Field02();
        }
        return data;
    }

    /// <summary>The five-tone parameters (ReadRoute, 8 bytes).</summary>
    public static byte[] Encode(byte code, Meter item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[8];
        data[0] = (byte)item.Field01();
        data[1] = (byte)item.Field02();
        data[2] = (byte)item.Field03();
        ByteReader.WriteWord(data, 4, item.Field04() / 20);
        ByteReader.WriteWord(data, 6, item.Field05() / 20);
        return data;
    }

    /// <summary>A five-tone sequence (ReadProfile, 20 bytes).</summary>
    public static byte[] Encode(byte code, Controller item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[20];
        data[0] = (byte)item.ID;
        data[1] = (byte)(item.Field01() / 10);
        data[2] = (byte)(item.Field02() / 10);
        WriteKeys(data, 4, item.Field01Text());
        return data;
    }

    /// <summary>A five-tone encoder (ReadAlarm, 8 bytes).</summary>
    public static byte[] Encode(byte code, NamedItem item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[8];
        data[0] = (byte)item.Id();
        data[1] = (byte)item.Low();
        data[2] = (byte)item.High();
        data[3] = (byte)item.Limit();
        data[4] = (byte)item.Ceiling();
        data[5] = (byte)(item.Interval() / 10);
        data[6] = (byte)item.Rank();
        data[7] = ByteReader.ToByte(item.IsEnabled());
        return data;
    }

    /// <summary>A five-tone decoder (ReadScene, 68 bytes): three 20-byte entries from 8.</summary>
    public static byte[] Encode(byte code, ItemModel item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[68];
        data[0] = (byte)item.ID;
        data[4] = (byte)item.Settings().Field01();
        data[5] = (byte)item.Settings().Field02();
        data[6] = (byte)item.Settings().Field03();
        data[7] = (byte)item.Settings().Field04();
        for (int i = 0; i < 3; i++)
        {
            data[i * 20 + 8] = (byte)item.Entries()[i].Field01();
            ByteReader.WriteWord(data, i * 20 + 10, item.Entries()[i].Field01Short());
            WriteKeys(data, i * 20 + 12, item.Entries()[i].Field01Text());
        }
        return data;
    }

    /// <summary>A five-tone auto-reply (ReadCurve, 4 bytes).</summary>
    public static byte[] Encode(byte code, Ledger item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        data[0] = (byte)item.Field01();
        data[1] = (byte)item.Field02();
        data[2] = (byte)(item.Field03() / 20);
        data[3] = ByteReader.ToByte(item.IsField01());
        return data;
    }

    /// <summary>A five-tone system (ReadLevelCurve, 44 bytes): sixteen price words in tenths from 12.</summary>
    public static byte[] Encode(byte code, ProductRecord item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[44];
        data[0] = (byte)item.GetCode();
        data[4] = (byte)item.GetRank();
        data[5] = (byte)item.GetTier();
        data[6] = (byte)item.GetBatch();
        data[7] = (byte)item.GetStock();
        ByteReader.WriteWord(data, 8, item.GetOffset());
        for (int i = 0; i < 16; i++)
        {
            ByteReader.WriteWord(data, i * 2 + 12, (int)(item.GetPrices()[i] * 10));
        }
        return data;
    }

    /// <summary>A five-tone contact (ReadLabel, 45 bytes).</summary>
    public static byte[] Encode(byte code, Account item)
    {
        return EncodeContact(code, item, 8);
    }

    /// <summary>A contact: its ID, its number text of the given length, then its name.</summary>
    private static byte[] EncodeContact(byte code, ContactRecord item, int numberLength)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4 + numberLength + 33];
        data[0] = (byte)item.Field01();
        ByteReader.WriteText(data, 4, numberLength, item.Field01Text());
        ByteReader.WriteString(data, 4 + numberLength, 33, item.Field02());
        return data;
    }

    /// <summary>A five-tone or DTMF property set (ReadEvent, ReadHistory, 22 bytes).</summary>
    public static byte[] Encode(byte code, PropertyRecord item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[22];
        data[0] = (byte)item.ID;
        data[4] = (byte)item.Settings().Field01();
        data[5] = (byte)item.Settings().Field02();
        data[6] = (byte)item.Settings().Field03();
        for (int i = 0; i < 5; i++)
        {
            data[i + 8] = (byte)item.Channels()[i].Field01();
            data[i + 13] = (byte)item.Channels()[i].Field02();
        }
        ByteReader.WriteWord(data, 20, item.Field01());
        return data;
    }

    /// <summary>The DTMF parameters (ReadMap, 4 bytes).</summary>
    public static byte[] Encode(byte code, MapTable item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        data[0] = (byte)(item.Field01() / 20);
        data[1] = (byte)item.Field02();
        data[2] = (byte)item.Field03();
        data[3] = (byte)(item.Field04() / 20);
        return data;
    }

    /// <summary>A DTMF encoder (ReadEnergy, 23 bytes).</summary>
    public static byte[] Encode(byte code, Fan item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[23];
        data[0] = (byte)item.Field01();
        data[1] = (byte)item.Field02();
        data[2] = (byte)(item.Field03() / 10);
        data[3] = (byte)(item.Field04() / 10);
        WriteKeys(data, 4, item.Field02Text());
        data[20] = (byte)(item.Field05() / 10);
        data[21] = (byte)item.Field06();
        data[22] = ByteReader.ToByte(item.IsField01());
        return data;
    }

    /// <summary>A DTMF decoder (ReadWindow, 24 bytes).</summary>
    public static byte[] Encode(byte code, Heater item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[24];
        data[0] = (byte)item.Field01();
        ByteReader.WriteWord(data, 2, item.Field01Short());
        data[4] = (byte)item.Settings().Field01();
        data[5] = (byte)item.Settings().Field02();
        data[6] = (byte)item.Settings().Field03();
        data[7] = (byte)item.Settings().Field04();
        WriteKeys(data, 8, item.Field02());
        return data;
    }

    /// <summary>A DTMF auto-reply (ReadPoint, 4 bytes).</summary>
    public static byte[] Encode(byte code, ConfigEntry item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        data[0] = (byte)item.Number();
        data[1] = (byte)item.SelectedId();
        data[2] = (byte)(item.Limit() / 20);
        data[3] = ByteReader.ToByte(item.GpsEnabled());
        return data;
    }

    /// <summary>A DTMF system (ReadZone, 10 bytes).</summary>
    public static byte[] Encode(byte code, Camera item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[10];
        data[0] = (byte)item.ID;
        data[1] = (byte)item.Field01();
        data[2] = (byte)item.Field02();
        ByteReader.WriteWord(data, 4, item.Field03());
        ByteReader.WriteWord(data, 6, item.Field04());
        ByteReader.WriteWord(data, 8, item.Field05());
        return data;
    }

    /// <summary>A DTMF contact (ReadMessage, 53 bytes).</summary>
    public static byte[] Encode(byte code, Probe item)
    {
        return EncodeContact(code, item, 16);
    }

    /// <summary>A phone book entry (ReadDeviceName, 54 bytes): a word ID, the name, the 20-character number.</summary>
    public static byte[] Encode(byte code, Zone item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[54];
        ByteReader.WriteWord(data, 0, item.ID);
        ByteReader.WriteString(data, 2, 32, item.Field01());
        ByteReader.WriteText(data, 34, 20, item.Field02());
        return data;
    }

    /// <summary>The user configuration (ReadFirmware, 3 bytes).</summary>
    public static byte[] Encode(byte code, TimeoutSettings item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[3];
        data[0] = (byte)(item.Timeout() / 500);
        data[1] = (byte)item.RetryCount();
        data[2] = (byte)item.Delay();
        return data;
    }

    /// <summary>Remote shutdown (ReadBit, 1 byte).</summary>
    public static byte[] Encode(byte code, BitTable item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[1];
        BitArray bits = new BitArray(8);
        bits[0] = item.IsField01();
        ByteReader.WriteBits(bits, 1, 2, item.Field01());
        ByteReader.SetBits(data, 0, bits);
        return data;
    }

    /// <summary>Emergency alert (ReadCall, 6 bytes).</summary>
    public static byte[] Encode(byte code, CallTable item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[6];
        BitArray bits = new BitArray(8);
        bits[0] = item.IsField01();
        ByteReader.WriteBits(bits, 1, 1, item.Field01());
        ByteReader.SetBits(data, 0, bits);
        data[1] = (byte)item.Field02();
        ByteReader.WriteWord(data, 2, item.Field03());
        data[4] = (byte)item.Field04();
        data[5] = (byte)item.Field05();
        return data;
    }

    /// <summary>Auto position monitor (ReadDelay, 4 bytes): both numbers in units of 5.</summary>
    public static byte[] Encode(byte code, Converter item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        BitArray bits = new BitArray(8);
        bits[0] = item.IsField01();
        ByteReader.SetBits(data, 0, bits);
        ByteReader.WriteWord(data, 1, item.Field01() / 5);
        data[3] = (byte)(item.Field02() / 5);
        return data;
    }

    /// <summary>An area monitor entry (ReadBlock, 19 bytes).</summary>
    public static byte[] Encode(byte code, BlockEntry item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[19];
        data[0] = (byte)item.ID;
        BitArray bits = new BitArray(8);
        ByteReader.WriteBits(bits, 0, 2, item.Field01());
        ByteReader.SetBits(data, 1, bits);
        data[2] = (byte)item.Field02();
        ByteReader.WriteDword(data, 3, item.Field03());
        ByteReader.WriteDword(data, 7, item.Field04());
        ByteReader.WriteDword(data, 11, item.Field05());
        ByteReader.WriteDword(data, 15, item.Field06());
        return data;
    }

    /// <summary>Sentry monitor (ReadFlag, 12 bytes).</summary>
    public static byte[] Encode(byte code, ChannelDefaults item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[12];
        BitArray bits = new BitArray(8);
        bits[0] = item.Enabled();
        ByteReader.SetBits(data, 0, bits);
        data[1] = (byte)item.Level();
        ByteReader.WriteDword(data, 2, item.Offset());
        ByteReader.WriteDword(data, 6, item.Mode());
        data[10] = (byte)item.Sequence();
        data[11] = (byte)item.Code();
        return data;
    }

    /// <summary>Move monitor (ReadNv, 4 bytes).</summary>
    public static byte[] Encode(byte code, SettingsStore item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[4];
        BitArray bits = new BitArray(8);
        bits[0] = item.IsEnabled();
        ByteReader.SetBits(data, 0, bits);
        data[1] = (byte)item.GetLevel();
        data[2] = (byte)item.GetLimit();
        data[3] = (byte)item.GetTimeout();
        return data;
    }

    /// <summary>A patrol entry (ReadText, 20 bytes); the two dwords at 10 and 14 that the reader skips stay 0.</summary>
    public static byte[] Encode(byte code, TextEntry item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[20];
        data[0] = (byte)item.Field01();
        BitArray bits = new BitArray(8);
        bits[0] = item.IsField01();
        ByteReader.WriteBits(bits, 1, 1, item.Field02());
        ByteReader.SetBits(data, 1, bits);
        ByteReader.WriteQword(data, 2, item.Field01Long());
        data[18] = (byte)item.Field03();
        data[19] = (byte)item.Field04();
        return data;
    }

    /// <summary>
    /// RFID (ReadIp, 66 bytes): byte 1 and eight 8-byte targets from 2. The reader takes both the
    /// flags (bits 0 to 3 and 5) and the whole timeout from byte 1, so byte 1 holds the flags with
    /// the timeout's other bits (4, 6 and 7); byte 0, which it does not read, stays 0. No targets
    /// (null) are written as zeros.
    /// </summary>
    public static byte[] Encode(byte code, PacketConfig item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[66];
        BitArray bits = new BitArray(new byte[] { (byte)item.Timeout() });
        bits[0] = item.Enabled();
        ByteReader.WriteBits(bits, 1, 1, item.Mode());
        ByteReader.WriteBits(bits, 2, 2, item.Offset());
        ByteReader.WriteBits(bits, 5, 1, item.Interval());
        ByteReader.SetBits(data, 1, bits);
        if (item.Targets() != null)
        {
            for (int count = 0; count < 8 && count < item.Targets().Length; count++)
            {
                ByteReader.WriteQword(data, 2 + 8 * count, item.Targets()[count]);
            }
        }
        return data;
    }

    /// <summary>The encryption switch (ReadSwitch, 1 byte).</summary>
    public static byte[] Encode(byte code, SwitchSettings item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[1];
        BitArray bits = new BitArray(8);
        bits[0] = item.IsEnabled();
        ByteReader.SetBits(data, 0, bits);
        return data;
    }

    /// <summary>
    /// An encryption key (ReadKeyTable, keyLength + 34 bytes): its place in the table, its ID,
    /// the key text of keyLength characters and the name after it.
    /// </summary>
    public static byte[] Encode(byte code, KeyItem item, int keyLength)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[2 + keyLength + 32];
        data[0] = (byte)item.OrderID;
        data[1] = (byte)item.ID;
        ByteReader.WriteText(data, 2, keyLength, item.Key);
        ByteReader.WriteString(data, 2 + keyLength, 32, item.Name);
        return data;
    }

    /// <summary>
    /// The virtual cluster (ReadSerial): the delay word, the timeout, the entry count, the
    /// 32-character tag (padded with spaces, which the reader trims) and a word per entry from 36,
    /// the first being the implicit first entry.
    /// </summary>
    public static byte[] Encode(byte code, BoundedIntList item)
    {
        if (code != 0)
        {
            return null;
        }
        byte[] data = new byte[36 + 2 * item.Count()];
        ByteReader.WriteWord(data, 0, item.Delay());
        data[2] = (byte)item.Timeout();
        data[3] = (byte)item.Count();
        ByteReader.WriteText(data, 4, 32, item.Tag().PadRight(32));
        for (int count = 0; count < item.Count(); count++)
        {
            ByteReader.WriteWord(data, 36 + 2 * count, item[count]);
        }
        return data;
    }

    /// <summary>The USB switch record: the section has no settings, so the record is empty.</summary>
    public static byte[] Encode(Noop item)
    {
        return new byte[0];
    }

    /// <summary>
    /// The password record: the password's ASCII characters in 8 bytes, the rest zero, which
    /// ends the password for the radio.
    /// </summary>
    public static byte[] EncodePassword(string password)
    {
        byte[] data = new byte[PasswordLength];
        ByteReader.WriteText(data, 0, PasswordLength, password);
        return data;
    }

    /// <summary>Up to 16 key bytes of a key text (KeyCodeMap.EncodeKeyString); no text leaves them 0.</summary>
    private static void WriteKeys(byte[] data, int offset, string keys)
    {
        if (keys != null)
        {
            byte[] bytes = KeyCodeMap.EncodeKeyString(keys);
            Array.Copy(bytes, 0, data, offset, Math.Min(bytes.Length, 16));
        }
    }
}
