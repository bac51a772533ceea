/*
 * Decodes the fixed-layout binary records read from a radio into the program's configuration
 * objects. TryDecodeDeviceRecord turns the leading identity record (model code, two addresses,
 * version) into a ModelMetadata. Each Dispatch method maps a record's layout byte to one Read
 * method; any value it does not list returns false and leaves the target alone. The Read methods
 * index straight into the array at fixed offsets and scale raw bytes. Each then either sets fields
 * on the object passed in or finds or creates an item keyed by the record's ID and overwrites it.
 * Only TryDecodeDeviceRecord and ReadSerial catch exceptions, so elsewhere indexing past the end
 * of a short array throws to the caller.
 */
using System;
using System.Collections;
using System.Text;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// Has no fields. Every method reads only its arguments and writes only into the objects it is
/// given. The one ordering rule between calls is that a zone membership record must be decoded
/// before the channel detail records that replace its placeholders.
/// </summary>
static class Translator
{
    // FW
    /// <summary>
    /// FW部分的转换
    /// </summary>
    /// <param name="data">字节集</param>
    /// <param name="fw">返回fw值</param>
    public static bool TryDecodeDeviceRecord(byte[] data, out ModelMetadata fw)
    {
        // Record layout: bytes 0-7 are the ASCII model code, bytes 8-9 and 10-11 are two words,
        // and bytes 12-15 are version parts. The method returns true only when the model is known
        // and every step succeeds. Otherwise fw is null and the result is false.
        DeviceDescriptor result;
        string modelCode;
        try
        {
            // All eight bytes are decoded as they stand, so any padding bytes remain part of the
            // string that is logged and looked up.
            modelCode = System.Text.Encoding.ASCII.GetString(data, 0, 8);
            // The code is logged before the lookup, so an unknown model still leaves its code in
            // the log.
            Logger.Write(string.Format(StringTable.Get(1570206097), modelCode));
            result = DeviceCatalog.FindDevice(modelCode);
            // An unknown model ends decoding before any of the later bytes are read.
            if (result == null)
            {
                fw = null;
                return false;
            }
            int bootAddress, peramAddress;
            // The two words go unchanged into a ConfigSource, which becomes the metadata's range.
            bootAddress = ByteReader.ReadWord(data, 8);
            peramAddress = ByteReader.ReadWord(data, 10);
            fw = new ModelMetadata(result);
            fw.SetRange(new ConfigSource(bootAddress, peramAddress));
            if (result.VocoderKeyType != PaletteIndex.Key_Selectable || result.UpdateFrimwareVersion)
            {
                fw.SetVersion(new System.Version(data[12], data[13], data[14], data[15]));
            }
            else
            {
                fw.SetVersion(new System.Version(data[12], data[13], data[14]));
            }

            // The null is cast to ServiceProfile so the compiler can pick one SetFunctions
            // overload. When the device has an embedded profile, ParseDeviceType derives the
            // functions again from the same eight-character code.
            if (result.HasEmbeddedProfile())
                fw.SetFunctions(DeviceCatalog.ParseDeviceType(modelCode));
            else
                fw.SetFunctions((ServiceProfile)null);
            return true;
        }
        catch
        {
            // Any exception, such as an array shorter than 16 bytes, lands here. The log line may
            // already have been written.
            fw = null;
            return false;
        }
    }

    /// <summary>
    /// Type 0 is the base layout. Type 2 is the longer layout that adds a time-zone byte pair and
    /// two more six-byte names. Any other value returns false without touching target.
    /// </summary>
    public static bool DispatchTimedConfigField(byte type, byte[] data, DefaultsBase target)
    {
        switch (type)
        {
            case 0: return ReadTimedConfig(data, target);
            case 2: return ReadTimedConfigExtended(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// The four layouts differ in the width of the six handler entries (4 or 6 bytes) and in how
    /// many sound pairs follow (2 or 4). Types 1-3 also read a separate Primary pair.
    /// </summary>
    public static bool DispatchChannelTableField(byte type, byte[] data, EntityBase target)
    {
        switch (type)
        {
            case 0: return ReadChannelTable(data, target);
            case 1: return ReadChannelTableExtended(data, target);
            case 2: return ReadChannelTableGroup(data, target);
            case 3: return ReadChannelSummary(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Only layout 0 exists. Dispatchers written this way still keep the rule that an unknown type
    /// returns false without reading data.
    /// </summary>
    public static bool DispatchLabelTableField(byte type, byte[] data, LabelTable target)
    {
        switch (type)
        {
            case 0: return ReadLabelTable(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Types 0, 1 and 2 read 3, 5 and 6 bytes of flag bits after the leading byte. The longer
    /// layouts add further flags but keep the first 24 bit positions.
    /// </summary>
    public static bool DispatchFlagBlockField(byte type, byte[] data, FlagBlock target)
    {
        switch (type)
        {
            case 0: return ReadFlagBlock(data, target);
            case 1: return ReadFlagBlockExtended(data, target);
            case 2: return ReadFlagBlockGroup(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Type 0 reads the first four bytes only. Type 1 reads those same four bytes and then a longer
    /// summary through byte 11.
    /// </summary>
    public static bool DispatchModuleRegistryField(byte type, byte[] data, KeyValueRule target)
    {
        switch (type)
        {
            case 0: return ReadModuleRegistry(data, target);
            case 1: return ReadModuleSummary(data, target);
            default: return false;
        }
    }

    public static bool DispatchModuleSlotField(byte type, byte[] data, KeyValueRule target)
    {
        switch (type)
        {
            case 0: return ReadModuleSlot(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Both layouts fill a GroupItem. Type 1 widens the third value to a word, which moves every
    /// later field along by one byte.
    /// </summary>
    public static bool DispatchModuleGroupField(byte type, byte[] data, KeyValueRule target)
    {
        switch (type)
        {
            case 0: return ReadModuleGroup(data, target);
            case 1: return ReadModuleSlotSummary(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// The type byte only selects the layout. signalType is passed through and decides, inside the
    /// reader, whether the ID is one byte or two.
    /// </summary>
    public static bool DispatchSignalRegistryField(byte type, byte[] data, SignalTypes signalType, ChannelCollection channels)
    {
        switch (type)
        {
            case 0: return ReadSignalRegistry(data, signalType, channels);
            default: return false;
        }
    }

    /// <summary>
    /// Type 0 uses one-byte channel IDs. Type 1 uses two-byte IDs, so every later offset in that
    /// record moves.
    /// </summary>
    public static bool DispatchGroupTableField(byte type, byte[] data, GroupTable target)
    {
        switch (type)
        {
            case 0: return ReadGroupTable(data, target);
            case 1: return ReadGroupTableExtended(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// All three layouts carry zone membership. Type 1 also reads an enabled flag for new zones,
    /// and type 2 stores channel IDs as words instead of bytes.
    /// </summary>
    public static bool DispatchSignalTableField(byte type, byte[] data, RuleChain target)
    {
        switch (type)
        {
            case 0: return ReadSignalTable(data, target);
            case 1: return ReadSignalTableGroup(data, target);
            case 2: return ReadSignalSecondary(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// The kind is logged before the switch, so values without a layout (3 or above 9) are logged
    /// too and then return false. Each kind places the same channel fields at different offsets.
    /// </summary>
    public static bool DispatchSignalTableByKind(byte kind, byte[] data, RuleChain target)
    {
        Logger.Write(string.Format(StringTable.Get(1570206091), kind));
        switch (kind)
        {
            case 0: return ReadSignalTableExtended(data, target);
            case 1: return ReadSignalSummary(data, target);
            case 2: return ReadSignalDetail(data, target);
            case 4: return ReadSignalKindK(data, target);
            case 5: return ReadSignalKindL(data, target);
            case 6: return ReadSignalKindM(data, target);
            case 7: return ReadSignalKindN(data, target);
            case 8: return ReadSignalKindO(data, target);
            case 9: return ReadSignalKindP(data, target);
            default: return false;
        }
    }

    public static bool DispatchLevelSettingField(byte type, byte[] data, ConnectionSettings target)
    {
        switch (type)
        {
            case 0: return ReadLevelSetting(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Type 0 stores zone member IDs as single bytes. Type 1 stores them as words, which roughly
    /// doubles the member area.
    /// </summary>
    public static bool DispatchZoneTableField(byte type, byte[] data, RangeRule target)
    {
        switch (type)
        {
            case 0: return ReadZoneTable(data, target);
            case 1: return ReadZoneTableExtended(data, target);
            default: return false;
        }
    }

    public static bool DispatchNetworkField(byte type, byte[] data, NetworkSettings target)
    {
        switch (type)
        {
            case 0: return ReadNetwork(data, target);
            default: return false;
        }
    }

    public static bool DispatchSwitchField(byte type, byte[] data, SwitchSettings target)
    {
        switch (type)
        {
            case 0: return ReadSwitch(data, target);
            default: return false;
        }
    }

    public static bool DispatchKeyTableField(byte type, byte[] data, KeyTable target)
    {
        switch (type)
        {
            case 0: return ReadKeyTable(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Type 1 reads the same two bytes as type 0 and adds a word.
    /// </summary>
    public static bool DispatchCounterField(byte type, byte[] data, RetryPolicy target)
    {
        switch (type)
        {
            case 0: return ReadCounter(data, target);
            case 1: return ReadCounterExtended(data, target);
            default: return false;
        }
    }

    /// <summary>
    /// Type 1 inserts an extra byte at offset 3, shifting the member list and the name by one.
    /// </summary>
    public static bool DispatchPresetField(byte type, byte[] data, ChannelEntryList target)
    {
        switch (type)
        {
            case 0: return ReadPreset(data, target);
            case 1: return ReadPresetExtended(data, target);
            default: return false;
        }
    }

    public static bool DispatchRateTableField(byte type, byte[] data, RateTable target)
    {
        switch (type)
        {
            case 0: return ReadRateTable(data, target);
            default: return false;
        }
    }

    public static bool DispatchTimerField(byte type, byte[] data, TimerTable target)
    {
        switch (type)
        {
            case 0: return ReadTimer(data, target);
            default: return false;
        }
    }

    public static bool DispatchMixerField(byte type, byte[] data, MixerTable target)
    {
        switch (type)
        {
            case 0: return ReadMixer(data, target);
            default: return false;
        }
    }

    public static bool DispatchRouteField(byte type, byte[] data, Meter target)
    {
        switch (type)
        {
            case 0: return ReadRoute(data, target);
            default: return false;
        }
    }

    public static bool DispatchProfileField(byte type, byte[] data, ProfileTable target)
    {
        switch (type)
        {
            case 0: return ReadProfile(data, target);
            default: return false;
        }
    }

    public static bool DispatchAlarmField(byte type, byte[] data, AlarmTable target)
    {
        switch (type)
        {
            case 0: return ReadAlarm(data, target);
            default: return false;
        }
    }

    public static bool DispatchSceneField(byte type, byte[] data, SceneTable target)
    {
        switch (type)
        {
            case 0: return ReadScene(data, target);
            default: return false;
        }
    }

    public static bool DispatchCurveField(byte type, byte[] data, CurveTable target)
    {
        switch (type)
        {
            case 0: return ReadCurve(data, target);
            default: return false;
        }
    }

    public static bool DispatchLevelCurveField(byte type, byte[] data, LevelCurveTable target)
    {
        switch (type)
        {
            case 0: return ReadLevelCurve(data, target);
            default: return false;
        }
    }

    public static bool DispatchLabelField(byte type, byte[] data, LabelSettings target)
    {
        switch (type)
        {
            case 0: return ReadLabel(data, target);
            default: return false;
        }
    }

    public static bool DispatchEventField(byte type, byte[] data, EventTable target)
    {
        switch (type)
        {
            case 0: return ReadEvent(data, target);
            default: return false;
        }
    }

    public static bool DispatchMapField(byte type, byte[] data, MapTable target)
    {
        switch (type)
        {
            case 0: return ReadMap(data, target);
            default: return false;
        }
    }

    public static bool DispatchEnergyField(byte type, byte[] data, EnergyTable target)
    {
        switch (type)
        {
            case 0: return ReadEnergy(data, target);
            default: return false;
        }
    }

    public static bool DispatchWindowField(byte type, byte[] data, WindowTable target)
    {
        switch (type)
        {
            case 0: return ReadWindow(data, target);
            default: return false;
        }
    }

    public static bool DispatchPointField(byte type, byte[] data, PointTable target)
    {
        switch (type)
        {
            case 0: return ReadPoint(data, target);
            default: return false;
        }
    }

    public static bool DispatchZoneField(byte type, byte[] data, ZoneSettings target)
    {
        switch (type)
        {
            case 0: return ReadZone(data, target);
            default: return false;
        }
    }

    public static bool DispatchMessageField(byte type, byte[] data, MessageTable target)
    {
        switch (type)
        {
            case 0: return ReadMessage(data, target);
            default: return false;
        }
    }

    public static bool DispatchHistoryField(byte type, byte[] data, HistoryTable target)
    {
        switch (type)
        {
            case 0: return ReadHistory(data, target);
            default: return false;
        }
    }

    public static bool DispatchDeviceNameField(byte type, byte[] data, DeviceNameTable target)
    {
        switch (type)
        {
            case 0: return ReadDeviceName(data, target);
            default: return false;
        }
    }

    public static bool DispatchFirmwareField(byte type, byte[] data, TimeoutSettings target)
    {
        switch (type)
        {
            case 0: return ReadFirmware(data, target);
            default: return false;
        }
    }

    public static bool DispatchBitField(byte type, byte[] data, BitTable target)
    {
        switch (type)
        {
            case 0: return ReadBit(data, target);
            default: return false;
        }
    }

    public static bool DispatchCallField(byte type, byte[] data, CallTable target)
    {
        switch (type)
        {
            case 0: return ReadCall(data, target);
            default: return false;
        }
    }

    public static bool DispatchDelayField(byte type, byte[] data, Converter target)
    {
        switch (type)
        {
            case 0: return ReadDelay(data, target);
            default: return false;
        }
    }

    public static bool DispatchBlockField(byte type, byte[] data, BlockTable target)
    {
        switch (type)
        {
            case 0: return ReadBlock(data, target);
            default: return false;
        }
    }

    public static bool DispatchFlagField(byte type, byte[] data, ChannelDefaults target)
    {
        switch (type)
        {
            case 0: return ReadFlag(data, target);
            default: return false;
        }
    }

    public static bool DispatchNvField(byte type, byte[] data, SettingsStore target)
    {
        switch (type)
        {
            case 0: return ReadNv(data, target);
            default: return false;
        }
    }

    public static bool DispatchTextField(byte type, byte[] data, Logger2 target)
    {
        switch (type)
        {
            case 0: return ReadText(data, target);
            default: return false;
        }
    }

    public static bool DispatchIpField(byte type, byte[] data, PacketConfig target)
    {
        switch (type)
        {
            case 0: return ReadIp(data, target);
            default: return false;
        }
    }

    public static bool DispatchSerialField(byte type, byte[] data, BoundedIntList target)
    {
        switch (type)
        {
            case 0: return ReadSerial(data, target);
            default: return false;
        }
    }

    #region parameter各元素类型解码

    /// <summary>
    /// Layout: name in bytes 0-31, two dwords at 32 and 36, single bytes 40-56, a 16-bit flag word
    /// at 57-58, a byte at 59, and a six-byte text at 60-65.
    /// </summary>
    public static bool ReadTimedConfig(byte[] data, DefaultsBase target)
    {
        // The dword is applied through the object returned by Setting01(), so this relies on that
        // getter returning a non-null object.
        target.Setting01(ByteReader.ReadString(data, 0, 32));
        target.Setting01().Assign(ByteReader.ReadDword(data, 32));
        target.Setting02(ByteReader.ReadDword(data, 36));
        // Calls with the same name but different argument types, such as Setting03(int) here and
        // Setting03(bool) below, are separate C# overloads chosen by argument type.
        target.Setting03((int)data[40]);
        // The raw byte counts steps of 500, so byte 6 becomes 3000 and the range is 0 to 127500.
        target.Setting04(data[41] * 500);
        target.Setting05((int)data[42]);
        // Exactly ten bytes (43-52) are decoded, with no trimming.
        target.Setting05(System.Text.Encoding.ASCII.GetString(data, 43, 10));
        // Steps of 240, for example byte 3 becomes 720.
        target.Setting06(data[53] * 240);
        target.Setting07(data[54] * 500);
        target.Setting08(data[55] * 500);
        target.Setting09((int)data[56]);

        // The two bytes 57-58 become one 16-bit array. Single flags are taken by index, and
        // multi-bit fields are taken through ReadBits.
        BitArray bits = ByteReader.GetBits(data, 57, 2);
        target.Setting10(ByteReader.ReadBits(bits, 0, 1));
        target.Setting11(bits[1]);
        target.Setting12(bits[2]);
        target.Setting13(bits[3]);
        target.Setting06(bits[4]);
        target.Setting07(bits[5]);
        target.Setting09(bits[6]);
        target.Setting03(bits[8]);
        target.Setting14(bits[9]);
        target.Setting15(bits[10]);
        // Bits 11-13 form a three-bit field with values 0 to 7.
        target.Setting15(ByteReader.ReadBits(bits, 11, 3));
        // Steps of 5, giving 0 to 1275.
        target.Setting16(data[59] * 5);

        byte[] ownerNameBytes = new byte[6];
        Buffer.BlockCopy(data, 60, ownerNameBytes, 0, 6);
        // Bytes are never negative, so the sum is zero only when all six bytes are zero. That case
        // is stored as null rather than as six NUL characters.
        int sum = ownerNameBytes[0] + ownerNameBytes[1] + ownerNameBytes[2] + ownerNameBytes[3] + ownerNameBytes[4] + ownerNameBytes[5];
        if (sum == 0)
        {
            target.Setting17((string)null);
        }
        else
        {
            target.Setting17(System.Text.Encoding.ASCII.GetString(ownerNameBytes));
        }
        return true;
    }

    public static bool ReadChannelTable(byte[] data, EntityBase target)
    {
        int count;
        ChannelBuffer buffer = new ChannelBuffer();
        buffer.SetOutSound(0);
        buffer.SetOutSound(0);
        for (count = 0; count < 6; count++)
        {
            // Six handler entries of 4 bytes each fill bytes 0-23. Each entry is a word ID at +0,
            // a call type at +2 and a slot at +3. Handlers() must already hold at least six
            // entries.
            target.Handlers()[count].SetEntryId(ByteReader.ReadWord(data, count * 4));
            target.Handlers()[count].SetCallType((OneTouchCallTypes)(int)data[count * 4 + 2]);
            target.Handlers()[count].SetSlot((int)data[count * 4 + 3]);
        }
        // Steps of 250, for example byte 4 becomes 1000.
        target.Version(data[24] * 250);
        // Two in/out pairs follow at bytes 25-26 and 27-28, and PrimaryList() must hold at least
        // two entries.
        for (count = 0; count < 2; count++)
        {
            target.PrimaryList()[count].SetInSound((int)data[count * 2 + 25]);
            target.PrimaryList()[count].SetOutSound((int)data[count * 2 + 26]);
        }
        return true;
    }

    public static bool ReadLabelTable(byte[] data, LabelTable target)
    {
        // Only records that already exist are updated. An index that is not found returns false
        // and nothing is created.
        TextRecord record = target.FindRecord((int)data[0]);
        if (record != null)
        {
            // The text field is 280 bytes long, starting at byte 1.
            record.Text = ByteReader.ReadString(data, 1, 280);
            return true;
        }
        return false;
    }

    public static bool ReadFlagBlock(byte[] data, FlagBlock target)
    {
        // The leading byte goes to the int overload of Field01. The bool overload on the next line
        // takes bit 0 of the flag bytes.
        target.Field01((int)data[0]);
        BitArray bits = ByteReader.GetBits(data, 1, 3);
        target.Field01(bits[0]);
        target.Field02(bits[1]);
        target.Field03(bits[2]);
        target.Field04(bits[3]);
        target.Field05(bits[4]);
        // The setter names do not follow bit order: bit 5 goes to Field08, bit 7 to Field06 and
        // bit 21 to Field25. The extended readers keep this same mapping for bits 0-23.
        target.Field08(bits[5]);
        target.Field07(bits[6]);
        target.Field06(bits[7]);
        target.Field09(bits[8]);
        target.Field10(bits[9]);
        target.Field11(bits[10]);
        target.Field12(bits[11]);
        target.Field13(bits[12]);
        target.Field14(bits[13]);
        target.Field15(bits[14]);
        target.Field16(bits[15]);
        target.Field17(bits[16]);
        target.Field18(bits[17]);
        target.Field19(bits[18]);
        target.Field20(bits[19]);
        target.Field21(bits[20]);
        target.Field25(bits[21]);
        target.Field22(bits[22]);
        target.Field23(bits[23]);
        return true;
    }

    public static bool ReadModuleRegistry(byte[] data, KeyValueRule target)
    {
        KeyValueRule value;
        value = target;
        // Bytes 0-2 are treated as booleans through ToBool. Byte 3 is an int that goes to the int
        // overload of Field03.
        value.Field01(ByteReader.ToBool(data[0]));
        value.Field02(ByteReader.ToBool(data[1]));
        value.Field03(ByteReader.ToBool(data[2]));
        value.Field03((int)data[3]);
        return true;
    }

    public static bool ReadModuleSlot(byte[] data, KeyValueRule target)
    {
        int ID = data[0];
        // The item is looked up by the ID in byte 0. When it is missing, it is created, numbered
        // and added. Decoding the same record twice therefore overwrites one item instead of
        // adding a duplicate, and most table readers below follow the same pattern.
        Folder point = target.FindFolder(ID);
        if (point == null)
        {
            point = new Folder();
            point.ID = ID;
            target.Add(point);
        }
        point.Field01((int)data[1]);
        point.Field02((int)data[2]);
        point.Field03((int)data[3]);
        // A word at bytes 4-5 sits between single-byte fields, so byte 6 is the next field.
        point.Field05(ByteReader.ReadWord(data, 4));
        point.Field04((int)data[6]);
        point.Field01(ByteReader.ToBool(data[7]));
        point.Field06((int)data[8]);
        point.Field07((int)data[9]);
        point.Field08((int)data[10]);
        point.Field09((int)data[11]);
        point.Field10((int)data[12]);
        point.Field11((int)data[13]);
        point.Field02(ByteReader.ToBool(data[14]));
        point.Field12((int)data[15]);
        // The name field is 33 bytes (16-48), and the last two values come from bytes 49 and 50.
        point.Name = ByteReader.ReadString(data, 16, 33);
        point.Field13((int)data[49]);
        point.Field03(ByteReader.ToBool(data[50]));
        return true;
    }

    public static bool ReadModuleGroup(byte[] data, KeyValueRule target)
    {
        int ID = data[0];
        GroupItem point = target.FindGroup(ID);
        if (point == null)
        {
            point = new GroupItem();
            point.ID = ID;
            target.Add(point);
        }
        point.Field01((int)data[1]);
        point.Field02((int)data[2]);
        point.Field03((int)data[3]);
        point.Field04((int)data[4]);
        int value = data[5];
        // 255 is stored as 15, and every other byte passes through unchanged. For example, 255
        // becomes 15 and 3 stays 3.
        if (value == 255) value = 15;
        point.Field05(value);
        point.Field06((int)data[6]);
        point.Name = ByteReader.ReadString(data, 7, 32);
        return true;
    }

    public static bool ReadSignalRegistry(byte[] data, SignalTypes signalType, ChannelCollection channels)
    {
        int ID;
        // Analog records carry a one-byte ID. Every other signal type carries a word ID at bytes
        // 0-1, which shifts its name to byte 2.
        if (signalType == SignalTypes.Analog)
            ID = data[0];
        else
            ID = ByteReader.ReadWord(data, 0);
        CallItem point = channels.FindById(ID);
        if (point == null)
        {
            // The decoded ID overwrites whatever ID AddChannel assigned, before the channel is
            // handed to TryAddChannel.
            point = channels.AddChannel(CallTypes.Group, false);
            point.ID = ID;
            channels.TryAddChannel(point);
        }
        if (signalType == SignalTypes.Analog)
        {
            // Analog layout: name in bytes 1-32, a word call number at 34-35, then call mode, call
            // type and stop group in bytes 36-38.
            point.Name = ByteReader.ReadString(data, 1, 32);
            point.CallNumber().Assign(ByteReader.ReadWord(data, 34));
            point.CallMode((int)data[36]);
            point.SetCallType((CallTypes)(int)data[37]);
            point.SetStopGroup((int)data[38]);
            return true;
        }
        else
        {
            point.Name = ByteReader.ReadString(data, 2, 32);
            // Non-analog records use a three-byte call number at 34-36 and have no call mode byte.
            // The call type and stop group stay at bytes 37-38.
            point.CallNumber().Assign(ByteReader.ReadValue(data, 34, 3));
            point.SetCallType((CallTypes)(int)data[37]);
            point.SetStopGroup((int)data[38]);
            return true;
        }
    }

    public static bool ReadGroupTable(byte[] data, GroupTable target)
    {
        int ID = data[0];
        Channel value;
        value = target.FindChannel(ID);
        if (value == null)
        {
            value = new Channel();
            value.ID = ID;
            target.Add(value);
        }
        // The name is set before the members are read, so it is kept even when the method later
        // returns false.
        value.Name = ByteReader.ReadString(data, 34, 32);
        int v;
        // The loop reads the smaller of MaxLength() and the count in byte 33. Member words start
        // at byte 1, two bytes apart. Example: a count of 3 reads words at 1, 3 and 5.
        for (v = 0; v < target.MaxLength() && v < data[33]; v++)
        {
            ID = ByteReader.ReadWord(data, 1 + v * 2);
            // Reaching QuitId stops decoding with false, and members added before it stay on the
            // channel.
            if (ID != CallItem.QuitId())
            {
                value.AddMember(ID);
            }
            else
                return false;
        }
        return true;
    }

    public static bool ReadSignalTable(byte[] data, RuleChain target)
    {
        Device point;
        int ID = data[0];
        point = target.FindDevice(ID);
        if (point == null)
        {
            point = target.CreateDevice();
            point.SetId(ID);
            target.AddDevice(point);
        }
        point.SetName(ByteReader.ReadString(data, 1, 32));
        int count;
        Defaults channelRecord;
        // Bytes 33-34 form a 16-bit mask. A set bit marks that the matching channel slot, starting
        // at byte 35, is in use. A cleared bit skips the slot without reading its ID into the
        // device.
        BitArray bitarray = ByteReader.GetBits(data, 33, 2);
        for (count = 0; count < SignalList.ChannelsPerZone; count++)
        {
            ID = data[count + 35];
            if (bitarray[count])
            {
                // FindDefaults searches the whole chain, not just this device.
                channelRecord = target.FindDefaults(ID);
                if (channelRecord == null)
                {
                    // A channel seen for the first time gets a placeholder that holds only its ID
                    // and its 1-based position in the zone. The channel detail readers later
                    // replace this placeholder.
                    channelRecord = new Defaults();
                    channelRecord.Signal(ID);
                    channelRecord.Sequence(count + 1);
                    point.Members().Add(channelRecord);
                }
                else if (!point.Members().Contains(ID))
                    return false;
            }
        }
        return true;
    }

    public static bool ReadSignalTableExtended(byte[] data, RuleChain target)
    {
        int ID;
        Defaults channelRecord = new Defaults();
        BitArray bitarray;
        Device device;
        ID = data[0];
        channelRecord.Signal(ID);

        // Only the value 1 is kept; every other byte becomes type 0. That is why this layout has
        // just two branches.
        channelRecord.Signal((SignalTypes)(data[1] == 1 ? 1 : 0));
        // Both frequencies are raw dwords divided by one million as decimals. For example,
        // 435125000 becomes exactly 435.125.
        channelRecord.Signal((decimal)ByteReader.ReadDword(data, 2) / (decimal)1000000);
        channelRecord.Sequence((decimal)ByteReader.ReadDword(data, 6) / (decimal)1000000);
        channelRecord.Attenuation((int)data[10]);

        // Bytes 11-18 are laid out differently depending on the type: the analog branch reads
        // flags, tones and a word, and the other branch reads digital settings. Both then share
        // bytes 19-53.
        if (channelRecord.Signal() == SignalTypes.Analog)
        {
            bitarray = ByteReader.GetBits(data, 11, 1);
            channelRecord.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            channelRecord.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            channelRecord.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            channelRecord.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            channelRecord.Field05(bitarray[5]);
            channelRecord.Field06(bitarray[6]);
            channelRecord.Attenuation(bitarray[7]);
            channelRecord.Field07(ByteReader.ToBool(data[12]));
            // Each tone takes two bytes, at 13 and 15, and a word follows at 17.
            channelRecord.Sequence(Placeholders.ReadTone(data, 13));
            channelRecord.Attenuation(Placeholders.ReadTone(data, 15));
            channelRecord.Field08(ByteReader.ReadWord(data, 17));
        }
        else
        {
            channelRecord.Field09((int)data[11]);
            bitarray = ByteReader.GetBits(data, 12, 1);
            channelRecord.Attenuation(bitarray[0]);
            channelRecord.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            channelRecord.Field11(bitarray[2]);
            channelRecord.Field12(bitarray[3]);
            channelRecord.Field13(bitarray[4]);
            channelRecord.Field14(ByteReader.ReadBits(bitarray, 5, 1));
            channelRecord.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            channelRecord.Field15((int)data[13]);
            channelRecord.Field16((int)data[14]);
            channelRecord.Field17(ByteReader.ReadWord(data, 15));
            // This second flag byte (17) uses only bits 0 and 1.
            bitarray = ByteReader.GetBits(data, 17, 1);
            channelRecord.Field09(bitarray[0]);
            channelRecord.Field18(bitarray[1]);
        }
        bitarray = ByteReader.GetBits(data, 19, 1);
        channelRecord.Signal(bitarray[0]);
        channelRecord.Field11(ByteReader.ReadBits(bitarray, 1, 1));
        channelRecord.Field19(bitarray[2]);
        channelRecord.Field19(ByteReader.ReadBits(bitarray, 3, 5));
        // Steps of 15, for example byte 4 becomes 60.
        channelRecord.Field13(data[20] * 15);
        channelRecord.Field20((int)data[21]);
        channelRecord.Signal(ByteReader.ReadString(data, 22, 32));
        // Only the first device listing this ID is updated. The placeholder's position is copied
        // in so the channel keeps its place. If no device lists the ID, the decoded record is not
        // stored anywhere.
        foreach (object o in target)
        {
            device = (Device)o;
            if (device.Members().Contains(ID))
            {
                Defaults existing = device.Members()[ID];
                channelRecord.Sequence(existing.Sequence());
                device.Members().Replace(existing, channelRecord);
                break;
            }
        }
        return true;
    }

    public static bool ReadLevelSetting(byte[] data, ConnectionSettings target)
    {
        ConnectionSettings settings;
        settings = target;
        // Steps of 500, so byte 4 becomes 2000.
        settings.Timeout(data[0] * 500);
        settings.Verbose(ByteReader.ToBool(data[1]));
        return true;
    }

    public static bool ReadZoneTable(byte[] data, RangeRule target)
    {
        int ID = data[0];
        ChannelItem point = target.FindItem(ID);
        if (point == null)
        {
            point = new ChannelItem();
            point.ID = ID;
            target.Add(point);
        }
        // The first member slot must hold Defaults.FirstId(). Otherwise the method returns false,
        // and an item created above stays in the table with no members.
        if (data[1] == Defaults.FirstId())
        {
            point.AddMember(Defaults.FirstId());
        }
        else
            return false;
        int v;
        // Slot 0 was checked above, so the loop starts at slot 1. It reads up to 16 one-byte slots
        // from bytes 1-16, limited by the count in byte 20. Example: a count of 3 adds the IDs in
        // bytes 2 and 3.
        for (v = 1; v < 16 && v < data[20]; v++)
        {
            ID = data[1 + v];
            // EndId inside the counted range ends the record with false, and the settings in bytes
            // 17-22 and the name are then not read.
            if (ID != Defaults.EndId())
            {
                point.AddMember(ID);
            }
            else
                return false;
        }
        point.Field01((int)data[17]);
        point.Field02((int)data[18]);
        // Steps of 250.
        point.Field03(data[19] * 250);
        point.Field04(ByteReader.ToBool(data[21]));
        point.Field05((int)data[22]);
        point.Name = ByteReader.ReadString(data, 23, 32);
        return true;
    }

    public static bool ReadNetwork(byte[] data, NetworkSettings target)
    {
        // Bytes 0-3 become a 32-bit array. Bits 16-23 form one eight-bit value, and bits 25-26
        // form a three-way choice.
        BitArray bits = ByteReader.GetBits(data, 0, 4);
        target.Field01(ByteReader.ReadBits(bits, 16, 8));

        // Bit 25 clear gives 0 regardless of bit 26. Bit 25 set with bit 26 clear gives 1, and
        // both set gives 2.
        if (bits[25])
        {
            if (bits[26])
            {
                target.Field02(2);
            }
            else
            {
                target.Field02(1);
            }
        }
        else
        {
            target.Field02(0);
        }

        target.Field03(ByteReader.ReadDword(data, 4));
        target.Field04((int)data[8]);
        target.Field05((int)data[9]);
        // Exactly 25 ASCII bytes (10-34) are decoded, with no trimming.
        target.Field02(System.Text.Encoding.ASCII.GetString(data, 10, 25));
        return true;
    }

    public static bool ReadSwitch(byte[] data, SwitchSettings target)
    {
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        // Only bit 0 of byte 0 is read.
        target.SetEnabled(bits[0]);
        return true;
    }

    public static bool ReadKeyTable(byte[] data, KeyTable target)
    {
        KeyTable list = target;
        // The key is looked up by byte 1. Byte 0 is used only as the order ID for a newly created
        // item, so an existing item keeps its order.
        KeyItem point = list.FindKey((int)data[1]);
        Logger.Write(string.Format(StringTable.Get(1570206112), data[1]));
        if (point == null)
        {
            // The item is sized by the table's key length, and the same length decides how many
            // key characters are read below.
            point = new KeyItem(list.KeyLength());
            point.OrderID = data[0];
            point.ID = data[1];
            list.Add(point);
        }
        point.Key = Encoding.ASCII.GetString(data, 2, list.KeyLength());
        // The name follows directly after the key. For example, with a key length of 16 the name
        // starts at byte 18.
        int nameOffset = 2 + list.KeyLength();
        point.Name = ByteReader.ReadString(data, nameOffset, 32);
        return true;
    }

    public static bool ReadCounter(byte[] data, RetryPolicy target)
    {
        RetryPolicy list = target;
        // Byte 0 is read as a boolean and byte 1 as a count.
        list.Enabled(ByteReader.ToBool(data[0]));
        list.Retries((int)data[1]);
        return true;
    }

    public static bool ReadPreset(byte[] data, ChannelEntryList target)
    {
        int ID = data[0];
        Alarm point = target.FindById(ID);
        if (point == null)
        {
            point = new Alarm();
            point.ID = ID;
            target.TryAddEntry(point);
        }
        // The name sits at bytes 35-66, after the member area.
        point.Name = ByteReader.ReadString(data, 35, 32);
        // The byte is made negative, so the stored value is always 0 or below. For example, 90
        // becomes -90.
        point.Field01(-1 * Math.Abs((short)data[2]));
        ID = ByteReader.ReadWord(data, 3);
        // The first member word, at bytes 3-4, must equal FirstId. Otherwise the method returns
        // false and the item created above keeps only its name and the negative value.
        if (ID == Defaults.FirstId())
        {
            point.AddMember(Defaults.FirstId());
        }
        else
            return false;
        int v;
        // Further members are words at 5, 7 and so on. Byte 1 counts all of them including the
        // first, with at most 16. EndId inside that count stops decoding with false.
        for (v = 1; v < 16 && v < data[1]; v++)
        {
            ID = ByteReader.ReadWord(data, v * 2 + 3);
            if (ID != Defaults.EndId())
            {
                point.AddMember(ID);
            }
            else
                return false;
        }
        return true;
    }

    public static bool ReadRateTable(byte[] data, RateTable target)
    {
        int ID = data[0];
        ProductRecord2 record = target.FindRecord(ID);
        if (record == null)
        {
            record = new ProductRecord2();
            record.Field01(ID);
            target.Add(record);
        }
        // These four bytes are tenths, so 125 becomes 12.5.
        record.Field01(System.Convert.ToDecimal(data[4]) / (decimal)10);
        record.Field02(System.Convert.ToDecimal(data[5]) / (decimal)10);
        record.Field03(System.Convert.ToDecimal(data[6]) / (decimal)10);
        record.Field04(System.Convert.ToDecimal(data[7]) / (decimal)10);
        // A stored 0 falls back to 40. Any other byte is multiplied by 10, so 5 becomes 50.
        int rate = data[8] * 10;
        if (rate == 0)
        {
            record.Field02(40);
        }
        else
        {
            record.Field02(rate);
        }
        // A 33-byte name at 12-44 goes to the string overload of Field01.
        record.Field01(ByteReader.ReadString(data, 12, 33));
        record.Field05(System.Convert.ToDecimal(data[48]) / (decimal)10);
        record.Field01(ByteReader.ToBool(data[49]));
        // Four words at 50-57 are tenths, so 1234 becomes 123.4.
        record.Field06(System.Convert.ToDecimal(ByteReader.ReadWord(data, 50)) / (decimal)10);
        record.Field07(System.Convert.ToDecimal(ByteReader.ReadWord(data, 52)) / (decimal)10);
        record.Field08(System.Convert.ToDecimal(ByteReader.ReadWord(data, 54)) / (decimal)10);
        record.Field09(System.Convert.ToDecimal(ByteReader.ReadWord(data, 56)) / (decimal)10);
        // Three parallel groups of four bytes, at 60-63, 64-67 and 68-71, fill Items() entries
        // 0-3. Items() must therefore hold at least four entries.
        for (int i = 0; i < 4; i++)
        {
            record.Items()[i].Field01((int)data[i + 60]);
            record.Items()[i].Field02((int)data[i + 64]);
            record.Items()[i].Field03((int)data[i + 68]);
        }
        return true;
    }

    public static bool ReadTimer(byte[] data, TimerTable target)
    {
        int ID = data[0];
        Counter value = target.FindCounter(ID);
        if (value == null)
        {
            value = new Counter();
            value.Field01(ID);
            target.Add(value);
        }
        value.Field02((int)data[1]);
        value.Field03((int)data[2]);
        // Words at 4 and 6 are tenths, and a 33-byte name follows at 8.
        value.Field01(System.Convert.ToDecimal(ByteReader.ReadWord(data, 4)) / (decimal)10);
        value.Field02(System.Convert.ToDecimal(ByteReader.ReadWord(data, 6)) / (decimal)10);
        value.Field01(ByteReader.ReadString(data, 8, 33));
        return true;
    }

    public static bool ReadMixer(byte[] data, MixerTable target)
    {
        int ID = data[0];
        Actuator value = target.FindActuator(ID);
        if (value == null)
        {
            value = new Actuator();
            value.SetId(ID);
            target.Add(value);
        }
        // Five channel pairs are read. The first values come from bytes 4-8 and the second values
        // from bytes 9-13.
        for (int i = 0; i < 5; i++)
        {
            value.Channels()[i].Field01((int)data[i + 4]);
            value.Channels()[i].Field02((int)data[i + 9]);
        }
        return true;
    }

    public static bool ReadRoute(byte[] data, Meter target)
    {
        Meter meter;
        meter = target;
        meter.Field01((int)data[0]);
        meter.Field02((int)data[1]);
        meter.Field03((int)data[2]);
        // Both words are in steps of 20, so 150 becomes 3000.
        meter.Field04(ByteReader.ReadWord(data, 4) * 20);
        meter.Field05(ByteReader.ReadWord(data, 6) * 20);
        return true;
    }

    public static bool ReadProfile(byte[] data, ProfileTable target)
    {
        ProfileTable table;
        int ID = data[0];
        table = target;
        Controller controller = table.FindController(ID);
        if (controller == null)
        {
            controller = new Controller();
            controller.SetId(ID);
            table.Add(controller);
        }
        // Bytes 1 and 2 are in steps of 10.
        controller.Field01(data[1] * 10);
        controller.Field02(data[2] * 10);
        byte[] keyBytes = new byte[16];
        Buffer.BlockCopy(data, 4, keyBytes, 0, 16);
        // The 16 bytes from offset 4 are passed to KeyCodeMap.DecodeKeyBytes as a whole, and the
        // result goes to a Field01 overload.
        controller.Field01(KeyCodeMap.DecodeKeyBytes(keyBytes, 16));
        return true;
    }

    public static bool ReadAlarm(byte[] data, AlarmTable target)
    {
        AlarmTable table;
        int ID = data[0];
        table = target;
        NamedItem item = table.FindItem(ID);
        if (item == null)
        {
            item = new NamedItem();
            item.SetId(ID);
            table.Add(item);
        }
        item.SetLow((int)data[1]);
        item.SetHigh((int)data[2]);
        item.SetLimit((int)data[3]);
        item.SetCeiling((int)data[4]);
        // Only the interval is scaled, in steps of 10. The other six bytes are stored as read,
        // with byte 7 as a boolean.
        item.SetInterval(data[5] * 10);
        item.SetRank((int)data[6]);
        item.SetEnabled(ByteReader.ToBool(data[7]));
        return true;
    }

    public static bool ReadScene(byte[] data, SceneTable target)
    {
        SceneTable table;
        int ID = data[0];
        table = target;
        ItemModel value = table.FindItem(ID);
        if (value == null)
        {
            value = new ItemModel();
            value.SetId(ID);
            table.Add(value);
        }
        // Bytes 4-7 go to the shared settings object. Three 20-byte entries follow, starting at
        // byte 8.
        value.Settings().Field01((int)data[4]);
        value.Settings().Field02((int)data[5]);
        value.Settings().Field03((int)data[6]);
        value.Settings().Field04((int)data[7]);
        byte[] keyBytes = new byte[16];
        // Entry i starts at 8 + 20·i, so the three entries begin at 8, 28 and 48 and the last one
        // ends at byte 67. The key buffer is overwritten in full on every pass.
        for (int i = 0; i < 3; i++)
        {
            value.Entries()[i].Field01((int)data[i * 20 + 8]);
            // The cast to short makes words above 32767 negative, so 65535 becomes -1.
            value.Entries()[i].Field01((short)ByteReader.ReadWord(data, i * 20 + 10));
            Buffer.BlockCopy(data, i * 20 + 12, keyBytes, 0, 16);
            value.Entries()[i].Field01(KeyCodeMap.DecodeKeyBytes(keyBytes, 16));
        }
        return true;
    }

    public static bool ReadCurve(byte[] data, CurveTable target)
    {
        CurveTable table;
        int ID = data[0];
        table = target;
        Ledger value = table.FindLedger(ID);
        if (value == null)
        {
            value = new Ledger();
            value.Field01(ID);
            table.Add(value);
        }
        value.Field02((int)data[1]);
        // Steps of 20.
        value.Field03(data[2] * 20);
        value.Field01(ByteReader.ToBool(data[3]));
        return true;
    }

    public static bool ReadLevelCurve(byte[] data, LevelCurveTable target)
    {
        LevelCurveTable table = target;
        int ID = data[0];
        ProductRecord value = table.FindProduct(ID);
        if (value == null)
        {
            value = new ProductRecord();
            value.SetCode(ID);
            table.Add(value);
        }
        value.SetRank((int)data[4]);
        value.SetTier((int)data[5]);
        value.SetBatch((int)data[6]);
        value.SetStock((int)data[7]);
        value.SetOffset(ByteReader.ReadWord(data, 8));
        // Sixteen words at 12-43 are tenths. A zero word is replaced by 2879 before scaling, so it
        // is stored as 287.9.
        for (int i = 0; i < 16; i++)
        {
            int rawPrice = ByteReader.ReadWord(data, i * 2 + 12);
            if (rawPrice == 0)
            {
                rawPrice = 2879;
            }
            value.GetPrices()[i] = (decimal)rawPrice / (decimal)10;
        }
        return true;
    }

    public static bool ReadLabel(byte[] data, LabelSettings target)
    {
        LabelSettings settings;
        int ID = data[0];
        settings = target;
        Account value = settings.FindAccount(ID);
        if (value == null)
        {
            value = new Account();
            value.Field01(ID);
            settings.Add(value);
        }
        // Exactly eight ASCII bytes (4-11) are decoded with no trimming, and a 33-byte name
        // follows at 12.
        value.Field01(System.Text.Encoding.ASCII.GetString(data, 4, 8));
        value.Field02(ByteReader.ReadString(data, 12, 33));
        return true;
    }

    public static bool ReadEvent(byte[] data, EventTable target)
    {
        EventTable table;
        int ID = data[0];
        table = target;
        Motor value = table.FindMotor(ID);
        if (value == null)
        {
            value = new Motor();
            value.SetId(ID);
            table.Add(value);
        }
        // The layout matches ReadHistory: three settings bytes at 4-6, five channel pairs from
        // bytes 8-12 and 13-17, and a word at 20-21.
        value.Settings().Field01((int)data[4]);
        value.Settings().Field02((int)data[5]);
        value.Settings().Field03((int)data[6]);
        for (int i = 0; i < 5; i++)
        {
            value.Channels()[i].Field01((int)data[i + 8]);
            value.Channels()[i].Field02((int)data[i + 13]);
        }
        value.Field01(ByteReader.ReadWord(data, 20));
        return true;
    }

    public static bool ReadMap(byte[] data, MapTable target)
    {
        MapTable map;
        map = target;
        // Bytes 0 and 3 are in steps of 20. Bytes 1 and 2 are stored as read.
        map.Field01(data[0] * 20);
        map.Field02((int)data[1]);
        map.Field03((int)data[2]);
        map.Field04(data[3] * 20);
        return true;
    }

    public static bool ReadEnergy(byte[] data, EnergyTable target)
    {
        EnergyTable table;
        int ID = data[0];
        table = target;
        Fan value = table.FindFan(ID);
        if (value == null)
        {
            value = new Fan();
            value.Field01(ID);
            table.Add(value);
        }
        value.Field02((int)data[1]);
        // Steps of 10, as are bytes 3 and 20.
        value.Field03(data[2] * 10);
        value.Field04(data[3] * 10);
        byte[] keyBytes = new byte[16];
        // Bytes 4-19 hold the key for DecodeKeyBytes, so the remaining fields start at byte 20.
        Buffer.BlockCopy(data, 4, keyBytes, 0, 16);
        value.Field02(KeyCodeMap.DecodeKeyBytes(keyBytes, 16));
        value.Field05(data[20] * 10);
        value.Field06((int)data[21]);
        value.Field01(ByteReader.ToBool(data[22]));
        return true;
    }

    public static bool ReadWindow(byte[] data, WindowTable target)
    {
        int ID = data[0];
        Heater heater = target.FindHeater(ID);
        if (heater == null)
        {
            heater = new Heater();
            heater.Field01(ID);
            target.Add(heater);
        }
        // The word at 2-3 is cast to short, so values above 32767 become negative.
        heater.Field01((short)ByteReader.ReadWord(data, 2));
        heater.Settings().Field01((int)data[4]);
        heater.Settings().Field02((int)data[5]);
        heater.Settings().Field03((int)data[6]);
        heater.Settings().Field04((int)data[7]);
        byte[] keyBytes = new byte[16];
        Buffer.BlockCopy(data, 8, keyBytes, 0, 16);
        heater.Field02(KeyCodeMap.DecodeKeyBytes(keyBytes, 16));
        return true;
    }

    public static bool ReadPoint(byte[] data, PointTable target)
    {
        int ID = data[0];
        ConfigEntry entry = target.FindEntry(ID);
        if (entry == null)
        {
            entry = new ConfigEntry();
            entry.Number(ID);
            target.Add(entry);
        }
        entry.SelectedId((int)data[1]);
        // Steps of 20, and byte 3 is read as a boolean.
        entry.Limit(data[2] * 20);
        entry.GpsEnabled(ByteReader.ToBool(data[3]));
        return true;
    }

    public static bool ReadZone(byte[] data, ZoneSettings target)
    {
        int ID = data[0];
        Camera camera = target.FindCamera(ID);
        if (camera == null)
        {
            camera = new Camera();
            camera.SetId(ID);
            target.Add(camera);
        }
        camera.Field01((int)data[1]);
        camera.Field02((int)data[2]);
        // Three words follow at 4, 6 and 8. Byte 3 is not part of any field.
        camera.Field03(ByteReader.ReadWord(data, 4));
        camera.Field04(ByteReader.ReadWord(data, 6));
        camera.Field05(ByteReader.ReadWord(data, 8));
        return true;
    }

    public static bool ReadMessage(byte[] data, MessageTable target)
    {
        int ID = data[0];
        Probe probe = target.FindProbe(ID);
        if (probe == null)
        {
            probe = new Probe();
            probe.Field01(ID);
            target.Add(probe);
        }
        // Sixteen ASCII bytes (4-19) are decoded with no trimming, and a 33-byte name follows at
        // 20.
        probe.Field01(System.Text.Encoding.ASCII.GetString(data, 4, 16));
        probe.Field02(ByteReader.ReadString(data, 20, 33));
        return true;
    }

    public static bool ReadHistory(byte[] data, HistoryTable target)
    {
        int ID = data[0];
        Relay2 relay = target.FindRelay(ID);
        if (relay == null)
        {
            relay = new Relay2();
            relay.SetId(ID);
            target.Add(relay);
        }
        // The layout is the same as in ReadEvent.
        relay.Settings().Field01((int)data[4]);
        relay.Settings().Field02((int)data[5]);
        relay.Settings().Field03((int)data[6]);
        for (int i2 = 0; i2 < 5; i2++)
        {
            relay.Channels()[i2].Field01((int)data[i2 + 8]);
            relay.Channels()[i2].Field02((int)data[i2 + 13]);
        }
        relay.Field01(ByteReader.ReadWord(data, 20));
        return true;
    }

    public static bool ReadDeviceName(byte[] data, DeviceNameTable target)
    {
        // The ID here is a word, so the name starts at byte 2.
        int ID = ByteReader.ReadWord(data, 0);
        Zone value = target.FindZone(ID);
        if (value == null)
        {
            value = new Zone();
            value.SetId(ID);
            target.Add(value);
        }
        value.Field01(ByteReader.ReadString(data, 2, 32));
        byte[] numberBytes = new byte[20];
        System.Buffer.BlockCopy(data, 34, numberBytes, 0, 20);
        // All 20 bytes (34-53) are decoded, so any NUL padding stays inside the stored string.
        value.Field02(System.Text.Encoding.ASCII.GetString(numberBytes));
        return true;
    }

    public static bool ReadFirmware(byte[] data, TimeoutSettings target)
    {
        TimeoutSettings settings;
        settings = target;
        // Steps of 500.
        settings.Timeout(data[0] * 500);
        settings.RetryCount((int)data[1]);
        settings.Delay((int)data[2]);
        return true;
    }

    public static bool ReadBit(byte[] data, BitTable target)
    {
        BitTable val;
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        val = target;
        val.Field01(bits[0]);
        // Bits 1-2 form a two-bit value from 0 to 3.
        val.Field01(ByteReader.ReadBits(bits, 1, 2));
        return true;
    }

    public static bool ReadCall(byte[] data, CallTable target)
    {
        CallTable table;
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        table = target;
        table.Field01(bits[0]);
        table.Field01(ByteReader.ReadBits(bits, 1, 1));
        int value = data[1];
        // The same mapping as in ReadModuleGroup: 255 is stored as 15.
        if (value == 255)
        {
            value = 15;
        }
        table.Field02(value);
        table.Field03(ByteReader.ReadWord(data, 2));
        table.Field04((int)data[4]);
        table.Field05((int)data[5]);
        return true;
    }

    public static bool ReadDelay(byte[] data, Converter target)
    {
        Converter converter;
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        converter = target;
        converter.Field01(bits[0]);
        // The word at 1-2 and the byte at 3 are both in steps of 5, so 40 becomes 200.
        converter.Field01(ByteReader.ReadWord(data, 1) * 5);
        converter.Field02(data[3] * 5);
        return true;
    }

    public static bool ReadBlock(byte[] data, BlockTable target)
    {
        int ID = data[0];
        BlockEntry entry = target.FindBlock(ID);
        if (entry == null)
        {
            entry = new BlockEntry();
            entry.SetId(ID);
            target.AddBlock(entry);
        }
        BitArray bits = ByteReader.GetBits(data, 1, 1);
        // Only the low two-bit field of byte 1 is read. Four dwords follow at 3, 7, 11 and 15.
        entry.Field01(ByteReader.ReadBits(bits, 0, 2));
        entry.Field02((int)data[2]);
        entry.Field03(ByteReader.ReadDword(data, 3));
        entry.Field04(ByteReader.ReadDword(data, 7));
        entry.Field05(ByteReader.ReadDword(data, 11));
        entry.Field06(ByteReader.ReadDword(data, 15));
        return true;
    }

    public static bool ReadFlag(byte[] data, ChannelDefaults target)
    {
        ChannelDefaults defaults;
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        defaults = target;
        defaults.Enabled(bits[0]);
        defaults.Level((int)data[1]);
        // Two dwords at 2-5 and 6-9 sit between the single bytes.
        defaults.Offset(ByteReader.ReadDword(data, 2));
        defaults.Mode(ByteReader.ReadDword(data, 6));
        defaults.Sequence((int)data[10]);
        defaults.Code((int)data[11]);
        return true;
    }

    public static bool ReadNv(byte[] data, SettingsStore target)
    {
        SettingsStore store;
        BitArray bits = ByteReader.GetBits(data, 0, 1);
        store = target;
        // Bit 0 of byte 0 is the only flag. Bytes 1-3 are stored as read.
        store.SetEnabled(bits[0]);
        store.SetLevel((int)data[1]);
        store.SetLimit((int)data[2]);
        store.SetTimeout((int)data[3]);
        return true;
    }

    public static bool ReadText(byte[] data, Logger2 target)
    {
        int ID = data[0];
        TextEntry entry = target.FindEntry(ID);
        if (entry == null)
        {
            entry = new TextEntry();
            entry.Field01(ID);
            target.AddEntry(entry);
        }
        BitArray bits = ByteReader.GetBits(data, 1, 1);
        // Field01 has three overloads used here: the int ID, a bool from bit 0, and a long from
        // the eight bytes at 2-9.
        entry.Field01(bits[0]);
        entry.Field02(ByteReader.ReadBits(bits, 1, 1));
        entry.Field01(ByteReader.ReadQword(data, 2));
        ByteReader.ReadDword(data, 10);
        ByteReader.ReadDword(data, 14);
        entry.Field03((int)data[18]);
        entry.Field04((int)data[19]);
        return true;
    }

    public static bool ReadIp(byte[] data, PacketConfig target)
    {
        PacketConfig config;
        BitArray bits = ByteReader.GetBits(data, 1, 1);
        config = target;
        config.Enabled(bits[0]);
        config.Mode(ByteReader.ReadBits(bits, 1, 1));
        config.Offset(ByteReader.ReadBits(bits, 2, 2));
        config.Interval(ByteReader.ReadBits(bits, 5, 1));
        config.Timeout((int)data[1]);
        // A fresh array of eight entries is set first. The loop then writes through Targets(),
        // which relies on the getter returning that same array.
        config.Targets(new long[8]);
        for (int count = 0; count < 8; count++)
        {
            // Eight-byte values at 2, 10, …, 58 fill the eight slots.
            config.Targets()[count] = ByteReader.ReadQword(data, 2 + 8 * count);
        }
        return true;
    }

    public static bool ReadSerial(byte[] data, BoundedIntList target)
    {
        BoundedIntList list;
        list = target;
        // A word at 0-1, a byte at 2 and a count at 3 come before the 32-byte tag at 4-35.
        list.SetDelay(ByteReader.ReadWord(data, 0));
        list.SetTimeout((int)data[2]);
        int entryCount = data[3];
        try
        {
            byte[] tagBytes = new byte[32];
            Buffer.BlockCopy(data, 4, tagBytes, 0, 32);
            // Trim removes only leading and trailing white space, so other padding characters
            // remain in the tag.
            list.SetTag(System.Text.Encoding.ASCII.GetString(tagBytes).Trim());
            Logger.Write(string.Format(StringTable.Get(1570206154), list.Tag()));
            // The loop starts at 1, so the first word read is at 38. A count of n adds n-1 words,
            // and a count of 0 or 1 adds none.
            for (int count = 1; count < entryCount; count++)
            {
                list.Add2(ByteReader.ReadWord(data, 36 + 2 * count));
            }
        }
        catch (Exception ex)
        {
            // Any failure in the tag or list step is shown in a message box and returns false. The
            // values already set on the list stay.
            System.Windows.Forms.MessageBox.Show(ex.ToString());
            return false;
        }
        return true;
    }

    #endregion
    #region 转换后字节数不同的parameter 解码类型

    public static bool ReadChannelTableExtended(byte[] data, EntityBase target)
    {
        int count;
        ChannelBuffer buffer = new ChannelBuffer();
        buffer.SetOutSound(0);
        buffer.SetOutSound(0);
        for (count = 0; count < 6; count++)
        {
            target.Handlers()[count].SetEntryId(ByteReader.ReadWord(data, count * 4));
            target.Handlers()[count].SetCallType((OneTouchCallTypes)(int)data[count * 4 + 2]);
            target.Handlers()[count].SetSlot((int)data[count * 4 + 3]);
        }
        // This layout has the same six 4-byte handlers as ReadChannelTable. It then adds a
        // separate Primary pair at 25-26, which moves the two list pairs to 27-30.
        target.Version(data[24] * 250);
        target.Primary().SetInSound((int)data[25]);
        target.Primary().SetOutSound((int)data[26]);
        for (count = 0; count < 2; count++)
        {
            target.PrimaryList()[count].SetInSound((int)data[count * 2 + 27]);
            target.PrimaryList()[count].SetOutSound((int)data[count * 2 + 28]);
        }
        return true;
    }

    public static bool ReadFlagBlockExtended(byte[] data, FlagBlock target)
    {
        target.Field01((int)data[0]);
        // Five flag bytes give 40 bits. Bits 0-23 keep the same setters as the three-byte layout,
        // bits 24-28 go to Field30-Field34, and bits 31-35 go to Field36-Field40.
        BitArray bits = ByteReader.GetBits(data, 1, 5);
        target.Field01(bits[0]);
        target.Field02(bits[1]);
        target.Field03(bits[2]);
        target.Field04(bits[3]);
        target.Field05(bits[4]);
        target.Field08(bits[5]);
        target.Field07(bits[6]);
        target.Field06(bits[7]);
        target.Field09(bits[8]);
        target.Field10(bits[9]);
        target.Field11(bits[10]);
        target.Field12(bits[11]);
        target.Field13(bits[12]);
        target.Field14(bits[13]);
        target.Field15(bits[14]);
        target.Field16(bits[15]);
        target.Field17(bits[16]);
        target.Field18(bits[17]);
        target.Field19(bits[18]);
        target.Field20(bits[19]);
        target.Field21(bits[20]);
        target.Field25(bits[21]);
        target.Field22(bits[22]);
        target.Field23(bits[23]);
        // Field30 comes from bit 24 here but from bit 32 in ReadFlagBlockGroup. The same setter
        // sits at a different bit in each layout.
        target.Field30(bits[24]);
        target.Field31(bits[25]);
        target.Field32(bits[26]);
        target.Field33(bits[27]);
        target.Field34(bits[28]);
        target.Field36(bits[31]);
        target.Field37(bits[32]);
        target.Field38(bits[33]);
        target.Field39(bits[34]);
        target.Field40(bits[35]);
        return true;
    }

    public static bool ReadModuleSummary(byte[] data, KeyValueRule target)
    {
        // Bytes 0-3 match ReadModuleRegistry. The rest of the summary follows in bytes 4-11.
        target.Field01(ByteReader.ToBool(data[0]));
        target.Field02(ByteReader.ToBool(data[1]));
        target.Field03(ByteReader.ToBool(data[2]));
        target.Field03((int)data[3]);
        target.Field04(ByteReader.ToBool(data[4]));
        target.Field04((int)data[5]);
        target.Field05((int)data[6]);
        target.Field06((int)data[7]);
        target.Field05(ByteReader.ToBool(data[8]));
        target.Field07((int)data[9]);
        target.Field08((int)data[10]);
        BitArray bits = ByteReader.GetBits(data, 11, 1);
        // Byte 11 holds a four-bit value in bits 0-3 (0 to 15) and two two-bit values in bits 4-5
        // and 6-7.
        target.Field09(ByteReader.ReadBits(bits, 0, 4));
        target.Field10(ByteReader.ReadBits(bits, 4, 2));
        target.Field11(ByteReader.ReadBits(bits, 6, 2));
        return true;
    }

    public static bool ReadSignalTableGroup(byte[] data, RuleChain target)
    {
        Device value;
        int ID = data[0];
        value = target.FindDevice(ID);
        if (value == null)
        {
            value = target.CreateDevice();
            value.SetId(ID);
            // Only newly created zones take the flag at byte 51. A record shorter than 52 bytes
            // leaves them disabled, and existing zones keep their current flag.
            if (data.Length < 52)
                value.SetEnabled(false);
            else
                value.SetEnabled(ByteReader.ToBool(data[51]));
            target.AddDevice(value, true);
        }

        value.SetName(ByteReader.ReadString(data, 1, 32));
        int count;
        Defaults channelRecord;
        BitArray bitarray = ByteReader.GetBits(data, 33, 2);
        for (count = 0; count < SignalList.ChannelsPerZone; count++)
        {
            ID = data[count + 35];
            if (bitarray[count])
            {
                channelRecord = target.FindDefaults(ID);
                if (channelRecord == null)
                {
                    channelRecord = new Defaults();
                    channelRecord.Signal(ID);
                    channelRecord.Sequence(count + 1);
                    value.Members().Add(channelRecord);
                }
                else if (!value.Members().Contains(ID))
                    return false;
            }
        }
        return true;
    }

    public static bool ReadSignalSummary(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = data[0];
        value.Signal(ID);
        // Here the type byte is used unchanged. That allows a third branch, for a type that is
        // neither Analog nor 0, which reads both the digital block (11-17) and the analog block
        // (18-25).
        value.Signal((SignalTypes)(int)data[1]);
        value.Signal((decimal)ByteReader.ReadDword(data, 2) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 6) / (decimal)1000000);
        value.Attenuation((int)data[10]);
        if (value.Signal() == SignalTypes.Analog)
        {
            // For analog records the flags start at byte 18. Bytes 11-17 are not read in this
            // branch.
            bitarray = ByteReader.GetBits(data, 18, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            value.Field07(ByteReader.ToBool(data[19]));
            value.Sequence(Placeholders.ReadTone(data, 20));
            value.Attenuation(Placeholders.ReadTone(data, 22));
            value.Field08(ByteReader.ReadWord(data, 24));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[11]);
            bitarray = ByteReader.GetBits(data, 12, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(ByteReader.ReadBits(bitarray, 5, 1));
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[13]);
            value.Field16((int)data[14]);
            value.Field17(ByteReader.ReadWord(data, 15));
            bitarray = ByteReader.GetBits(data, 17, 1);
            value.Field09(bitarray[0]);
            value.Field18(bitarray[1]);
        }
        else
        {
            value.Field09((int)data[11]);
            bitarray = ByteReader.GetBits(data, 12, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(ByteReader.ReadBits(bitarray, 5, 1));
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[13]);
            value.Field16((int)data[14]);
            value.Field17(ByteReader.ReadWord(data, 15));
            bitarray = ByteReader.GetBits(data, 17, 1);
            value.Field09(bitarray[0]);
            value.Field18(bitarray[1]);
            bitarray = ByteReader.GetBits(data, 18, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Field07(ByteReader.ToBool(data[19]));
            value.Sequence(Placeholders.ReadTone(data, 20));
            value.Attenuation(Placeholders.ReadTone(data, 22));
            value.Field08(ByteReader.ReadWord(data, 24));
        }
        // All three branches share bytes 26-60: a flag byte, a byte in steps of 15, a byte, and a
        // 32-byte name.
        bitarray = ByteReader.GetBits(data, 26, 1);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 1));
        value.Field19(bitarray[2]);
        value.Field19(ByteReader.ReadBits(bitarray, 3, 5));
        value.Field13(data[27] * 15);
        value.Field20((int)data[28]);
        value.Signal(ByteReader.ReadString(data, 29, 32));

        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }

        return true;
    }

    public static bool ReadModuleSlotSummary(byte[] data, KeyValueRule target)
    {
        int ID = data[0];
        GroupItem point = target.FindGroup(ID);
        if (point == null)
        {
            point = new GroupItem();
            point.ID = ID;
            target.Add(point);
        }
        point.Field01((int)data[1]);
        point.Field02((int)data[2]);
        // The third value is a word at 3-4. This shifts the later fields one byte beyond
        // ReadModuleGroup, with the 255-to-15 byte at 6 and the name at 8.
        point.Field03(ByteReader.ReadWord(data, 3));
        point.Field04((int)data[5]);
        int value = data[6];
        if (value == 255) value = 15;
        point.Field05(value);
        point.Field06((int)data[7]);
        point.Name = ByteReader.ReadString(data, 8, 32);
        return true;
    }

    public static bool ReadGroupTableExtended(byte[] data, GroupTable target)
    {
        // The word ID moves the member words to start at byte 2, the count to byte 34 and the name
        // to byte 35.
        int ID = ByteReader.ReadWord(data, 0);
        Channel value;
        value = target.FindChannel(ID);
        if (value == null)
        {
            value = new Channel();
            value.ID = ID;
            target.Add(value);
        }
        value.Name = ByteReader.ReadString(data, 35, 32);
        int v;
        for (v = 0; v < target.MaxLength() && v < data[34]; v++)
        {
            ID = ByteReader.ReadWord(data, 2 + v * 2);
            if (ID != CallItem.QuitId())
            {
                value.AddMember(ID);
            }
            else
                return false;
        }
        return true;
    }

    public static bool ReadZoneTableExtended(byte[] data, RangeRule target)
    {
        int ID = data[0];
        ChannelItem point = target.FindItem(ID);
        if (point == null)
        {
            point = new ChannelItem();
            point.ID = ID;
            target.Add(point);
        }
        // Members are words here: the first at 1-2 must equal FirstId, and the rest follow at 3, 5
        // and onward, for up to 16 slots ending at byte 32.
        if (ByteReader.ReadWord(data, 1) == Defaults.FirstId())
        {
            point.AddMember(Defaults.FirstId());
        }
        else
            return false;
        int v;
        // The member count moves to byte 38. The trailing settings are spread over bytes 33-41,
        // with words at 33 and 40, and the name starts at 42.
        for (v = 1; v < 16 && v < data[38]; v++)
        {
            ID = ByteReader.ReadWord(data, 1 + v * 2);
            if (ID != Defaults.EndId())
            {
                point.AddMember(ID);
            }
            else
                return false;
        }
        point.Field01(ByteReader.ReadWord(data, 33));
        point.Field02((int)data[35]);
        point.Field03(data[37] * 250);
        point.Field04(ByteReader.ToBool(data[39]));
        point.Field05(ByteReader.ReadWord(data, 40));
        point.Name = ByteReader.ReadString(data, 42, 32);
        return true;
    }

    public static bool ReadCounterExtended(byte[] data, RetryPolicy target)
    {
        RetryPolicy list = target;
        list.Enabled(ByteReader.ToBool(data[0]));
        list.Retries((int)data[1]);
        // The word at 2-3 is the only addition to the base layout.
        list.Timeout(ByteReader.ReadWord(data, 2));
        return true;
    }

    public static bool ReadPresetExtended(byte[] data, ChannelEntryList target)
    {
        int ID = data[0];
        Alarm point = target.FindById(ID);
        if (point == null)
        {
            point = new Alarm();
            point.ID = ID;
            target.TryAddEntry(point);
        }
        // An extra byte at offset 3 moves the first member word to 4-5 and the name to 36.
        point.Name = ByteReader.ReadString(data, 36, 32);
        point.Field01(-1 * Math.Abs((short)data[2]));
        ID = ByteReader.ReadWord(data, 4);
        if (ID == Defaults.FirstId())
        {
            point.AddMember(Defaults.FirstId());
        }
        else
            return false;
        // This byte is read only after the first-member check passes, so a false return leaves it
        // unset.
        point.Field02((int)data[3]);
        int v;
        for (v = 1; v < 16 && v < data[1]; v++)
        {
            // Members are words at 6, 8 and onward, counted by byte 1, with at most 16.
            ID = ByteReader.ReadWord(data, v * 2 + 4);
            if (ID != Defaults.EndId())
            {
                point.AddMember(ID);
            }
            else
                return false;
        }
        return true;
    }

    public static bool ReadTimedConfigExtended(byte[] data, DefaultsBase target)
    {
        target.Setting01(ByteReader.ReadString(data, 0, 32));
        target.Setting01().Assign(ByteReader.ReadDword(data, 32));
        target.Setting02(ByteReader.ReadDword(data, 36));
        target.Setting03((int)data[40]);
        target.Setting04(data[41] * 500);
        target.Setting05((int)data[42]);
        target.Setting05(System.Text.Encoding.ASCII.GetString(data, 43, 10));
        target.Setting06(data[53] * 240);
        target.Setting07(data[54] * 500);
        target.Setting08(data[55] * 500);
        target.Setting09((int)data[56]);
        byte[] buffer;
        // Unlike the base layout, bits 2-3 form a two-bit value and the later flags move down by
        // one. Bits 14 and 15 are also read here.
        BitArray bits = ByteReader.GetBits(data, 57, 2);
        target.Setting10(ByteReader.ReadBits(bits, 0, 1));
        target.Setting11(bits[1]);
        target.Setting18(ByteReader.ReadBits(bits, 2, 2));
        target.Setting13(bits[4]);
        target.Setting06(bits[5]);
        target.Setting07(bits[6]);
        target.Setting09(bits[7]);
        target.Setting03(bits[8]);
        target.Setting14(bits[9]);
        target.Setting15(bits[10]);
        target.Setting15(ByteReader.ReadBits(bits, 11, 3));
        target.Setting16(bits[14]);
        target.Setting19(bits[15]);
        target.Setting16(data[59] * 5);

        buffer = new byte[6];
        Buffer.BlockCopy(data, 60, buffer, 0, 6);
        int sum = buffer[0] + buffer[1] + buffer[2] + buffer[3] + buffer[4] + buffer[5];
        if (sum == 0)
        {
            target.Setting17((string)null);
        }
        else
        {
            target.Setting17(System.Text.Encoding.ASCII.GetString(buffer));
        }

        // Byte 66 holds five flags in bits 0-4. The hours and minutes bytes follow at 67 and 68.
        bits = ByteReader.GetBits(data, 66, 1);
        target.TimeZoneHours(bits[0]);
        target.Setting19(ByteReader.ReadBits(bits, 1, 1));
        target.Setting18(bits[2]);
        target.Setting02(bits[3]);
        target.Setting05(bits[4]);
        target.TimeZoneHours((int)data[67]);
        target.TimeZoneMinutes((int)data[68]);
        // Hour bytes above 14 are treated as negative by subtracting 256, so 248 becomes -8.
        // DateTimeOffset only accepts offsets up to 14 hours either way, so hour bytes 15-241 make
        // the next constructor throw, and this method has no catch.
        if (target.TimeZoneHours() > 14)
        {
            target.TimeZoneHours(target.TimeZoneHours() - 256);
        }

        // The offset built from the zone fields is the zone negated, hours and minutes alike, so
        // the UTC date parts stored below are the current time in the radio's zone.
        DateTimeOffset deviceTime = new DateTimeOffset(DateTimeOffset.UtcNow.Ticks, new TimeSpan(-target.TimeZoneHours(), -target.TimeZoneMinutes(), 0));
        // Example: with hours 8, minutes 0 and UtcNow at 10:00, the offset is -8:00. The UTC hour
        // stored is therefore 18, the same date parts the radio's zone shows.
        target.Setting01((short)deviceTime.UtcDateTime.Year);
        target.Setting02((short)deviceTime.UtcDateTime.Month);
        target.Setting05((short)deviceTime.UtcDateTime.Day);
        target.Setting17((short)deviceTime.UtcDateTime.Hour);
        target.Setting11((short)deviceTime.UtcDateTime.Minute);
        target.Setting12((short)deviceTime.UtcDateTime.Second);

        // The same six-byte buffer is refilled for the texts at 81-86 and 87-92. An all-zero text
        // is again stored as null.
        Buffer.BlockCopy(data, 81, buffer, 0, 6);
        sum = buffer[0] + buffer[1] + buffer[2] + buffer[3] + buffer[4] + buffer[5];
        if (sum == 0)
        {
            target.Setting11((string)null);
        }
        else
        {
            target.Setting11(System.Text.Encoding.ASCII.GetString(buffer));
        }

        Buffer.BlockCopy(data, 87, buffer, 0, 6);
        sum = buffer[0] + buffer[1] + buffer[2] + buffer[3] + buffer[4] + buffer[5];
        if (sum == 0)
        {
            target.Setting12((string)null);
        }
        else
        {
            target.Setting12(System.Text.Encoding.ASCII.GetString(buffer));
        }
        return true;
    }

    public static bool ReadChannelTableGroup(byte[] data, EntityBase target)
    {
        int count;
        ChannelBuffer buffer = new ChannelBuffer();
        buffer.SetOutSound(0);
        buffer.SetOutSound(0);
        for (count = 0; count < 6; count++)
        {
            // Each of the six handler entries is 6 bytes, starting at 6·i. It holds the call mode
            // at +0, the word ID at +2, the call type at +4 and the slot at +5, and byte +1 is not
            // read.
            target.Handlers()[count].SetCallMode((CallModes)(int)data[count * 6]);
            target.Handlers()[count].SetEntryId(ByteReader.ReadWord(data, count * 6 + 2));
            target.Handlers()[count].SetCallType((OneTouchCallTypes)(int)data[count * 6 + 4]);
            target.Handlers()[count].SetSlot((int)data[count * 6 + 5]);
        }
        // Bytes 36-38 hold the version byte and the Primary pair. Two list pairs follow at 39-42.
        target.Version(data[36] * 250);
        target.Primary().SetInSound((int)data[37]);
        target.Primary().SetOutSound((int)data[38]);
        for (count = 0; count < 2; count++)
        {
            target.PrimaryList()[count].SetInSound((int)data[count * 2 + 39]);
            target.PrimaryList()[count].SetOutSound((int)data[count * 2 + 40]);
        }
        return true;
    }

    public static bool ReadChannelSummary(byte[] data, EntityBase target)
    {
        int count;
        ChannelBuffer buffer = new ChannelBuffer();
        buffer.SetOutSound(0);
        buffer.SetOutSound(0);
        for (count = 0; count < 6; count++)
        {
            target.Handlers()[count].SetCallMode((CallModes)(int)data[count * 6]);
            target.Handlers()[count].SetEntryId(ByteReader.ReadWord(data, count * 6 + 2));
            target.Handlers()[count].SetCallType((OneTouchCallTypes)(int)data[count * 6 + 4]);
            target.Handlers()[count].SetSlot((int)data[count * 6 + 5]);
        }
        target.Version(data[36] * 250);
        target.Primary().SetInSound((int)data[37]);
        target.Primary().SetOutSound((int)data[38]);
        // This layout reads four pairs (39-46) instead of two, so PrimaryList() must hold at least
        // four entries.
        for (count = 0; count < 4; count++)
        {
            target.PrimaryList()[count].SetInSound((int)data[count * 2 + 39]);
            target.PrimaryList()[count].SetOutSound((int)data[count * 2 + 40]);
        }
        return true;
    }

    public static bool ReadFlagBlockGroup(byte[] data, FlagBlock target)
    {
        target.Field01((int)data[0]);
        // Six flag bytes give 48 bits. Bits 24-28 go to Field26, Field27, Field24, Field28 and
        // Field29, and bits 32-42 go to Field30-Field40.
        BitArray bits = ByteReader.GetBits(data, 1, 6);
        target.Field01(bits[0]);
        target.Field02(bits[1]);
        target.Field03(bits[2]);
        target.Field04(bits[3]);
        target.Field05(bits[4]);
        target.Field08(bits[5]);
        target.Field07(bits[6]);
        target.Field06(bits[7]);
        target.Field09(bits[8]);
        target.Field10(bits[9]);
        target.Field11(bits[10]);
        target.Field12(bits[11]);
        target.Field13(bits[12]);
        target.Field14(bits[13]);
        target.Field15(bits[14]);
        target.Field16(bits[15]);
        target.Field17(bits[16]);
        target.Field18(bits[17]);
        target.Field19(bits[18]);
        target.Field20(bits[19]);
        target.Field21(bits[20]);
        target.Field25(bits[21]);
        target.Field22(bits[22]);
        target.Field23(bits[23]);
        target.Field26(bits[24]);
        target.Field27(bits[25]);
        target.Field24(bits[26]);
        target.Field28(bits[27]);
        target.Field29(bits[28]);
        target.Field30(bits[32]);
        target.Field31(bits[33]);
        target.Field32(bits[34]);
        target.Field33(bits[35]);
        target.Field34(bits[36]);
        target.Field35(bits[37]);
        target.Field36(bits[38]);
        target.Field37(bits[39]);
        target.Field38(bits[40]);
        target.Field39(bits[41]);
        target.Field40(bits[42]);
        return true;
    }

    public static bool ReadSignalDetail(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        // The ID here is a word at 0-1, which moves the type to byte 2, the two frequency dwords
        // to 3 and 7, and the next byte to 11.
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        if (value.Signal() == SignalTypes.Analog)
        {
            // The analog branch uses bytes 23-37: seven single bytes, two flag bytes, two tones at
            // 32 and 34, and a word at 36.
            value.Field21((int)data[23]);
            value.Field22((int)data[24]);
            value.Field23((int)data[25]);
            value.Field24((int)data[26]);
            value.Field25((int)data[27]);
            value.Field26((int)data[28]);
            value.Field07((int)data[29]);
            bitarray = ByteReader.GetBits(data, 30, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 31, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 32));
            value.Attenuation(Placeholders.ReadTone(data, 34));
            value.Field08(ByteReader.ReadWord(data, 36));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            // Bytes 19-20 form a 16-bit array. Bits 0 and 1 are flags, and bits 8-15 are four
            // two-bit values.
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field16(bitarray[0]);
            value.Field06(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field05(ByteReader.ReadBits(bitarray, 2, 3));
            value.Field17(bitarray[5]);
            value.Field15(bitarray[6]);
            value.Field33(bitarray[7]);
            value.Field34((int)data[22]);
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field16(bitarray[0]);
            value.Field06(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field05(ByteReader.ReadBits(bitarray, 2, 3));
            value.Field17(bitarray[5]);
            value.Field15(bitarray[6]);
            value.Field33(bitarray[7]);
            value.Field34((int)data[22]);
            value.Field21((int)data[23]);
            value.Field22((int)data[24]);
            value.Field23((int)data[25]);
            value.Field24((int)data[26]);
            value.Field25((int)data[27]);
            value.Field26((int)data[28]);
            value.Field07((int)data[29]);
            bitarray = ByteReader.GetBits(data, 30, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 31, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 32));
            value.Attenuation(Placeholders.ReadTone(data, 34));
            value.Field08(ByteReader.ReadWord(data, 36));
        }
        // The shared tail is bytes 38-75. It holds a 16-bit flag array, a word at 40, a byte in
        // steps of 15, a byte, and the 32-byte name.
        bitarray = ByteReader.GetBits(data, 38, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 2));
        value.Field19(bitarray[3]);
        value.Field19(ByteReader.ReadBits(bitarray, 4, 4));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field36(ByteReader.ReadWord(data, 40));
        value.Field13(data[42] * 15);
        value.Field20((int)data[43]);
        value.Signal(ByteReader.ReadString(data, 44, 32));
        // As in the other channel readers, the first device listing the ID gets this record in
        // place of its old one, and the old record's position is kept.
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalSecondary(byte[] data, RuleChain target)
    {
        Device value;
        int ID = data[0];
        value = target.FindDevice(ID);
        if (value == null)
        {
            value = target.CreateDevice();
            value.SetId(ID);
            // Only new zones read the enabled flag, here at byte 67. Records shorter than 68 bytes
            // leave them disabled.
            if (data.Length < 68)
                value.SetEnabled(false);
            else
                value.SetEnabled(ByteReader.ToBool(data[67]));
            target.AddDevice(value, true);
        }
        value.SetName(ByteReader.ReadString(data, 1, 32));
        int count;
        Defaults channelRecord;
        BitArray bitarray = ByteReader.GetBits(data, 33, 2);
        for (count = 0; count < SignalList.ChannelsPerZone; count++)
        {
            // Channel IDs are words at 35 + 2·slot, so the mask bit for slot n selects the ID at
            // bytes 35+2n and 36+2n.
            ID = ByteReader.ReadWord(data, count * 2 + 35);
            if (bitarray[count])
            {
                channelRecord = target.FindDefaults(ID);
                if (channelRecord == null)
                {
                    channelRecord = new Defaults();
                    channelRecord.Signal(ID);
                    channelRecord.Sequence(count + 1);
                    value.Members().Add(channelRecord);
                }
                else if (!value.Members().Contains(ID))
                    return false;
            }
        }
        return true;
    }

    public static bool ReadSignalKindK(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 4 layout: analog settings fill bytes 20-34, and the digital block (12-19) carries
        // its fourth value as a single byte at 15. The shared tail is bytes 35-70 and has no extra
        // word.
        if (value.Signal() == SignalTypes.Analog)
        {
            value.Field21((int)data[20]);
            value.Field22((int)data[21]);
            value.Field23((int)data[22]);
            value.Field24((int)data[23]);
            value.Field25((int)data[24]);
            value.Field26((int)data[25]);
            value.Field07((int)data[26]);
            bitarray = ByteReader.GetBits(data, 27, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 28, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 29));
            value.Attenuation(Placeholders.ReadTone(data, 31));
            value.Field08(ByteReader.ReadWord(data, 33));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16((int)data[15]);
            value.Field17(ByteReader.ReadWord(data, 16));
            bitarray = ByteReader.GetBits(data, 18, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16((int)data[15]);
            value.Field17(ByteReader.ReadWord(data, 16));
            bitarray = ByteReader.GetBits(data, 18, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            value.Field21((int)data[20]);
            value.Field22((int)data[21]);
            value.Field23((int)data[22]);
            value.Field24((int)data[23]);
            value.Field25((int)data[24]);
            value.Field26((int)data[25]);
            value.Field07((int)data[26]);
            bitarray = ByteReader.GetBits(data, 27, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 28, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 29));
            value.Attenuation(Placeholders.ReadTone(data, 31));
            value.Field08(ByteReader.ReadWord(data, 33));
        }

        // Bits 1-2 here are only a one-bit value and a flag, unlike the two-bit value read at the
        // same position in kinds 2, 5, 6 and 9.
        bitarray = ByteReader.GetBits(data, 35, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 1));
        value.Field19(bitarray[2]);
        value.Field19(ByteReader.ReadBits(bitarray, 3, 5));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field13(data[37] * 15);
        value.Field20((int)data[38]);
        value.Signal(ByteReader.ReadString(data, 39, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalKindL(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 5 layout: analog records have no block of seven single bytes, so their flags start
        // at 20 and their word ends at 27. The shared tail is bytes 28-63.
        if (value.Signal() == SignalTypes.Analog)
        {
            bitarray = ByteReader.GetBits(data, 20, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 22));
            value.Attenuation(Placeholders.ReadTone(data, 24));
            value.Field08(ByteReader.ReadWord(data, 26));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16((int)data[15]);
            value.Field17(ByteReader.ReadWord(data, 16));
            bitarray = ByteReader.GetBits(data, 18, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            // In this layout bits 2 and 3 of the digital flag word go to bool overloads of Field30
            // and Field32. The two-bit reads below then set the int overloads of the same names.
            value.Field30(bitarray[2]);
            value.Field32(bitarray[3]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16((int)data[15]);
            value.Field17(ByteReader.ReadWord(data, 16));
            bitarray = ByteReader.GetBits(data, 18, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 20, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 22));
            value.Attenuation(Placeholders.ReadTone(data, 24));
            value.Field08(ByteReader.ReadWord(data, 26));
        }
        bitarray = ByteReader.GetBits(data, 28, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 1));
        value.Field19(bitarray[2]);
        value.Field19(ByteReader.ReadBits(bitarray, 3, 5));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field13(data[30] * 15);
        value.Field20((int)data[31]);
        value.Signal(ByteReader.ReadString(data, 32, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalKindM(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 6 layout: words at 15 and 17 in the digital block, and analog settings at 21-35.
        // The shared tail at 36-73 carries an extra word at 38.
        if (value.Signal() == SignalTypes.Analog)
        {
            value.Field21((int)data[21]);
            value.Field22((int)data[22]);
            value.Field23((int)data[23]);
            value.Field24((int)data[24]);
            value.Field25((int)data[25]);
            value.Field26((int)data[26]);
            value.Field07((int)data[27]);
            bitarray = ByteReader.GetBits(data, 28, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 29, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 30));
            value.Attenuation(Placeholders.ReadTone(data, 32));
            value.Field08(ByteReader.ReadWord(data, 34));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            value.Field21((int)data[21]);
            value.Field22((int)data[22]);
            value.Field23((int)data[23]);
            value.Field24((int)data[24]);
            value.Field25((int)data[25]);
            value.Field26((int)data[26]);
            value.Field07((int)data[27]);
            bitarray = ByteReader.GetBits(data, 28, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 29, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 30));
            value.Attenuation(Placeholders.ReadTone(data, 32));
            value.Field08(ByteReader.ReadWord(data, 34));
        }
        bitarray = ByteReader.GetBits(data, 36, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 2));
        value.Field19(bitarray[3]);
        value.Field19(ByteReader.ReadBits(bitarray, 4, 4));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field36(ByteReader.ReadWord(data, 38));
        value.Field13(data[40] * 15);
        value.Field20((int)data[41]);
        value.Signal(ByteReader.ReadString(data, 42, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalKindN(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 7 layout: analog flags start at 21 and its word ends at 28. The shared tail at
        // 29-66 has the extra word at 31.
        if (value.Signal() == SignalTypes.Analog)
        {
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 22, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 23));
            value.Attenuation(Placeholders.ReadTone(data, 25));
            value.Field08(ByteReader.ReadWord(data, 27));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field30(bitarray[2]);
            value.Field32(bitarray[3]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            bitarray = ByteReader.GetBits(data, 22, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 23));
            value.Attenuation(Placeholders.ReadTone(data, 25));
            value.Field08(ByteReader.ReadWord(data, 27));
        }
        bitarray = ByteReader.GetBits(data, 29, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 2));
        value.Field19(bitarray[3]);
        value.Field19(ByteReader.ReadBits(bitarray, 4, 4));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field36(ByteReader.ReadWord(data, 31));
        value.Field13(data[33] * 15);
        value.Field20((int)data[34]);
        value.Signal(ByteReader.ReadString(data, 35, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalKindO(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 8 uses the same body offsets as kind 7. Only the bit layout of the shared flag word
        // at 29-30 differs.
        if (value.Signal() == SignalTypes.Analog)
        {
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 22, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 23));
            value.Attenuation(Placeholders.ReadTone(data, 25));
            value.Field08(ByteReader.ReadWord(data, 27));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field30(bitarray[2]);
            value.Field32(bitarray[3]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            bitarray = ByteReader.GetBits(data, 22, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 23));
            value.Attenuation(Placeholders.ReadTone(data, 25));
            value.Field08(ByteReader.ReadWord(data, 27));
        }
        bitarray = ByteReader.GetBits(data, 29, 2);
        value.Signal(bitarray[0]);
        // Here bits 1-3 form a three-bit value and bits 4-7 a four-bit value, followed by four
        // flags at bits 8-11.
        value.Field11(ByteReader.ReadBits(bitarray, 1, 3));
        value.Field19(ByteReader.ReadBits(bitarray, 4, 4));
        value.Field19(bitarray[8]);
        value.Field35(bitarray[9]);
        value.Field36(bitarray[10]);
        value.Field37(bitarray[11]);
        value.Field36(ByteReader.ReadWord(data, 31));
        value.Field13(data[33] * 15);
        value.Field20((int)data[34]);
        value.Signal(ByteReader.ReadString(data, 35, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }

    public static bool ReadSignalKindP(byte[] data, RuleChain target)
    {
        Defaults value = new Defaults();
        BitArray bitarray;
        Device zoneRecord;
        int ID = ByteReader.ReadWord(data, 0);
        value.Signal(ID);
        value.Signal((SignalTypes)(int)data[2]);
        value.Signal((decimal)ByteReader.ReadDword(data, 3) / (decimal)1000000);
        value.Sequence((decimal)ByteReader.ReadDword(data, 7) / (decimal)1000000);
        value.Attenuation((int)data[11]);
        // Kind 9 uses the same offsets as kind 2. It adds a derived value in the digital branch
        // and logs two decoded values.
        if (value.Signal() == SignalTypes.Analog)
        {
            value.Field21((int)data[23]);
            value.Field22((int)data[24]);
            value.Field23((int)data[25]);
            value.Field24((int)data[26]);
            value.Field25((int)data[27]);
            value.Field26((int)data[28]);
            value.Field07((int)data[29]);
            bitarray = ByteReader.GetBits(data, 30, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 31, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 32));
            value.Attenuation(Placeholders.ReadTone(data, 34));
            value.Field08(ByteReader.ReadWord(data, 36));
        }
        else if ((int)value.Signal() == 0)
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field30(bitarray[2]);
            value.Field32(bitarray[3]);
            value.Field31(bitarray[5]);
            // Field18 is derived from the two bool flags just read. Bit 2 set gives 1 whatever bit
            // 5 holds, bit 5 alone gives 2, and neither gives 0. Example: bits 2 and 5 both set
            // give 1.
            if (value.Field30())
            {
                value.Field18(1);
            }
            else if (value.Field31())
            {
                value.Field18(2);
            }
            else
            {
                value.Field18(0);
            }
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field16(bitarray[0]);
            value.Field06(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field05(ByteReader.ReadBits(bitarray, 2, 3));
            value.Field17(bitarray[5]);
            value.Field15(bitarray[6]);
            value.Field33(bitarray[7]);
            value.Field34((int)data[22]);
            // The byte at 22 is logged through a format string taken from StringTable.
            Logger.Write(string.Format(StringTable.Get(1570206196), value.Field34()));
        }
        else
        {
            value.Field09((int)data[12]);
            bitarray = ByteReader.GetBits(data, 13, 1);
            value.Attenuation(bitarray[0]);
            value.Field10(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field11(bitarray[2]);
            value.Field12(bitarray[3]);
            value.Field13(bitarray[4]);
            value.Field14(bitarray[5]);
            value.Field12(ByteReader.ReadBits(bitarray, 6, 2));
            value.Field15((int)data[14]);
            value.Field16(ByteReader.ReadWord(data, 15));
            value.Field17(ByteReader.ReadWord(data, 17));
            bitarray = ByteReader.GetBits(data, 19, 2);
            value.Field29(bitarray[0]);
            value.Field18(bitarray[1]);
            value.Field29(ByteReader.ReadBits(bitarray, 8, 2));
            value.Field30(ByteReader.ReadBits(bitarray, 10, 2));
            value.Field31(ByteReader.ReadBits(bitarray, 12, 2));
            value.Field32(ByteReader.ReadBits(bitarray, 14, 2));
            bitarray = ByteReader.GetBits(data, 21, 1);
            value.Field16(bitarray[0]);
            value.Field06(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field05(ByteReader.ReadBits(bitarray, 2, 3));
            value.Field17(bitarray[5]);
            value.Field15(bitarray[6]);
            value.Field33(bitarray[7]);
            value.Field34((int)data[22]);
            value.Field21((int)data[23]);
            value.Field22((int)data[24]);
            value.Field23((int)data[25]);
            value.Field24((int)data[26]);
            value.Field25((int)data[27]);
            value.Field26((int)data[28]);
            value.Field07((int)data[29]);
            bitarray = ByteReader.GetBits(data, 30, 1);
            value.Field01(ByteReader.ReadBits(bitarray, 0, 1));
            value.Field02(ByteReader.ReadBits(bitarray, 1, 1));
            value.Field03(ByteReader.ReadBits(bitarray, 2, 2));
            value.Field04(ByteReader.ReadBits(bitarray, 4, 1));
            value.Field05(bitarray[5]);
            value.Field06(bitarray[6]);
            value.Attenuation(bitarray[7]);
            bitarray = ByteReader.GetBits(data, 31, 1);
            value.Field07(bitarray[0]);
            value.Field27(ByteReader.ReadBits(bitarray, 1, 3));
            value.Field28(ByteReader.ReadBits(bitarray, 4, 3));
            value.Sequence(Placeholders.ReadTone(data, 32));
            value.Attenuation(Placeholders.ReadTone(data, 34));
            value.Field08(ByteReader.ReadWord(data, 36));
        }
        bitarray = ByteReader.GetBits(data, 38, 2);
        value.Signal(bitarray[0]);
        value.Field11(ByteReader.ReadBits(bitarray, 1, 2));
        // The two-bit value from bits 1-2 is logged before the remaining shared fields are read.
        Logger.Write(string.Format(StringTable.Get(1570206190), value.Field11()));
        value.Field19(bitarray[3]);
        value.Field19(ByteReader.ReadBits(bitarray, 4, 4));
        value.Field35(bitarray[8]);
        value.Field36(bitarray[9]);
        value.Field37(bitarray[10]);
        value.Field36(ByteReader.ReadWord(data, 40));
        value.Field13(data[42] * 15);
        value.Field20((int)data[43]);
        value.Signal(ByteReader.ReadString(data, 44, 32));
        foreach (object o in target)
        {
            zoneRecord = (Device)o;
            if (zoneRecord.Members().Contains(ID))
            {
                Defaults existing = zoneRecord.Members()[ID];
                value.Sequence(existing.Sequence());
                zoneRecord.Members().Replace(existing, value);
                break;
            }
        }
        return true;
    }
    #endregion
}
