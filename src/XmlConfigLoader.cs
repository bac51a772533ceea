/*
 * Fills already-constructed objects from XML nodes, with one private static Load overload per
 * target type, each paired with a rules object that decides which optional values are read. Each
 * overload gets element names by numeric key from StringTable, reads their text through ReadValue,
 * converts it with System.Convert, and passes it to the target's setters or to nested objects
 * reached through getters. Most overloads first read the identifier, and often the name, with no
 * condition; optional values follow only when the matching rules query returns true. Any exception
 * during reading or conversion ends the overload with false. Because the target is changed in
 * place as each value is read, a false return can leave some of its fields already updated.
 */
using System;
using System.Globalization;
using System.Xml;

internal sealed partial class XmlConfigLoader
{
    /// <summary>
    /// Fills an Alarm: identifier and name always, the level only when rules.HasLevel() is true,
    /// then one channel per child of the channels element. If the level text is not an integer, ID
    /// and Name are already set when the method returns false.
    /// </summary>
    private static bool Load(XmlNode node, Alarm target, ISectionRules rules)
    {
        string value = default;

        // One try block spans every read, so the first failure skips all later values; no field
        // has a fallback.
        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            // Convert.ToInt32 without a format provider uses the current culture. Text such as
            // "12.5" or "abc" throws FormatException, and text beyond the Int32 range throws
            // OverflowException; either ends in a false return.
            target.ID = Convert.ToInt32(value);
            // The name is passed to the target as read, with no conversion.
            target.Name = ReadValue(node, StringTable.Get(1570203831));

            // When a rules query returns false, the matching setter is not called, so the target
            // keeps whatever value it had for that field.
            if (rules.HasLevel())
            {
                value = ReadValue(node, StringTable.Get(1570242292));
                target.SetLevel(Convert.ToInt32(value));
            }

            // SelectSingleNode returns null when no element matches, and the SelectNodes call on
            // that null then throws NullReferenceException. A missing channels element therefore
            // makes the load fail. An empty channels element gives an empty list, the loop does
            // nothing, and the load still succeeds.
            XmlNode channelsNode = node.SelectSingleNode(StringTable.Get(1570241480));
            XmlNodeList channelNodes = channelsNode.SelectNodes(StringTable.Get(1570241529));

            foreach (XmlNode channelNode in channelNodes)
            {
                // Uses the ReadValue overload that takes only the node, with no child name.
                value = ReadValue(channelNode);
                // AddChannel is called once per child in document order; repeated values in the
                // XML are passed on as they are, with no check here.
                target.AddChannel(Convert.ToInt32(value));
            }

            // Reached only after the last channel has been added.
            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a ProductRecord2: identifier and name always, then optional decimal, integer and
    /// boolean values, each behind its own IProductRules query, then four fixed stages.
    /// </summary>
    private static bool Load(XmlNode node, ProductRecord2 target, IProductRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));

            if (rules.HasValue())
            {
                value = ReadValue(node, StringTable.Get(1570242275));
                // Convert.ToDecimal parses with the invariant culture, so the decimal separator in
                // the XML is a point whatever the machine's culture.
                target.SetValue(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasFactor())
            {
                value = ReadValue(node, StringTable.Get(1570242285));
                // Convert.ToDecimal applies NumberStyles.Number, so under the invariant culture a
                // comma is a group separator: "1.25" gives 1.25m, while "1,25" is read as 125m
                // rather than rejected.
                target.SetFactor(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasMinimum())
            {
                value = ReadValue(node, StringTable.Get(1570238749));
                target.SetMinimum(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasMaximum())
            {
                value = ReadValue(node, StringTable.Get(1570238770));
                target.SetMaximum(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasMode())
            {
                value = ReadValue(node, StringTable.Get(1570238781));
                // Mode is parsed as Int32, not decimal: "2" gives 2, while "2.0" throws
                // FormatException and ends the load with false.
                target.SetMode(Convert.ToInt32(value));
            }

            if (rules.HasOffset())
            {
                value = ReadValue(node, StringTable.Get(1570238801));
                target.SetOffset(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasEnabled())
            {
                value = ReadValue(node, StringTable.Get(1570238794));
                // Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
                // white space. "1", "yes" or an empty string throws FormatException, and the load
                // returns false.
                target.SetEnabled(Convert.ToBoolean(value));
            }

            if (rules.HasGain())
            {
                value = ReadValue(node, StringTable.Get(1570238842));
                target.SetGain(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasScale())
            {
                value = ReadValue(node, StringTable.Get(1570238826));
                target.SetScale(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasLowerLimit())
            {
                value = ReadValue(node, StringTable.Get(1570238874));
                target.SetLowerLimit(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasUpperLimit())
            {
                value = ReadValue(node, StringTable.Get(1570238858));
                target.SetUpperLimit(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasValue())
            {
                value = ReadValue(node, StringTable.Get(1570242275));
                target.SetValue(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            // The stage count is fixed at four. The loop only indexes into GetStages() and never
            // adds to it, so it relies on at least four stages being there, since index 3 is
            // written.
            for (int index = 0; index < 4; index++)
            {
                // index.ToString() gives the bare digit, so for index 2 the name looked up is the
                // stage key's text with "2" appended.
                XmlNode stageNode = node.SelectSingleNode(StringTable.Get(1570238906) + index.ToString());

                value = ReadValue(stageNode, StringTable.Get(1570205607));
                target.GetStages()[index].SetCode(Convert.ToInt32(value));

                value = ReadValue(stageNode, StringTable.Get(1570204527));
                target.GetStages()[index].SetRank(Convert.ToInt32(value));

                value = ReadValue(stageNode, StringTable.Get(1570238891));
                // A failure in stage 2 leaves stages 0 and 1, and any earlier fields of stage 2,
                // already updated.
                target.GetStages()[index].SetSelectedId(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Counter's identifier and name. Start and step are read as Int32, and factor and
    /// offset as invariant-culture decimals, each only when its ICounterRules query is true.
    /// </summary>
    private static bool Load(XmlNode node, Counter target, ICounterRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));

            if (rules.HasStart())
            {
                value = ReadValue(node, StringTable.Get(1570238935));
                target.SetStart(Convert.ToInt32(value));
            }

            if (rules.HasStep())
            {
                value = ReadValue(node, StringTable.Get(1570238916));
                target.SetStep(Convert.ToInt32(value));
            }

            if (rules.HasFactor())
            {
                value = ReadValue(node, StringTable.Get(1570238965));
                target.SetFactor(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            if (rules.HasOffset())
            {
                value = ReadValue(node, StringTable.Get(1570238953));
                target.SetOffset(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Nothing here is optional: identifier, name and all five channels are read on every call.
    /// </summary>
    private static bool Load(XmlNode node, Actuator target, HashAlgo rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));

            // Channel elements are found by name plus the index 0 to 4. Each gives an input and an
            // output integer, written to the channel at the same position in GetChannels(). A
            // failure on channel 3 leaves channels 0 to 2 updated.
            for (int index = 0; index < 5; index++)
            {
                XmlNode channelNode = node.SelectSingleNode(StringTable.Get(1570238466) + index.ToString());

                value = ReadValue(channelNode, StringTable.Get(1570179680));
                target.GetChannels()[index].SetInput(Convert.ToInt32(value));

                value = ReadValue(channelNode, StringTable.Get(1570238514));
                target.GetChannels()[index].SetOutput(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Reads no identifier or name, only the values the Backlog rules ask for, all as Int32. When
    /// every query returns false, it returns true without touching target.
    /// </summary>
    private static bool Load(XmlNode node, Meter target, Backlog rules)
    {
        string value = default;

        try
        {
            if (rules.HasRate())
            {
                value = ReadValue(node, StringTable.Get(1570238498));
                target.SetRate(Convert.ToInt32(value));
            }

            if (rules.HasDepth())
            {
                value = ReadValue(node, StringTable.Get(1570238509));
                target.SetDepth(Convert.ToInt32(value));
            }

            if (rules.HasWidth())
            {
                value = ReadValue(node, StringTable.Get(1570238531));
                target.SetWidth(Convert.ToInt32(value));
            }

            if (rules.HasLength())
            {
                value = ReadValue(node, StringTable.Get(1570238582));
                target.SetLength(Convert.ToInt32(value));
            }

            if (rules.HasDelay())
            {
                value = ReadValue(node, StringTable.Get(1570238560));
                target.SetDelay(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Controller's identifier and, as the IValveRules queries allow, its target and factor
    /// as integers and its text unconverted.
    /// </summary>
    private static bool Load(XmlNode node, Controller target, IValveRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasTarget())
            {
                value = ReadValue(node, StringTable.Get(1570238618));
                target.SetTarget(Convert.ToInt32(value));
            }

            if (rules.HasFactor())
            {
                value = ReadValue(node, StringTable.Get(1570242285));
                // Factor is converted with Convert.ToInt32 here, so only whole numbers pass: "3"
                // gives 3, while "1.5" throws FormatException and ends the load with false.
                target.SetFactor(Convert.ToInt32(value));
            }

            if (rules.HasText())
            {
                target.SetText(ReadValue(node, StringTable.Get(1570238600)));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a NamedItem's identifier, then six integers and an enabled flag, each behind its own
    /// IGaugeRules query. The read order is low, high, limit, ceiling, interval, rank, enabled. No
    /// ordering between low and high, or between limit and ceiling, is checked here.
    /// </summary>
    private static bool Load(XmlNode node, NamedItem target, IGaugeRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasLow())
            {
                value = ReadValue(node, StringTable.Get(1570238646));
                target.SetLow(Convert.ToInt32(value));
            }

            if (rules.HasHigh())
            {
                value = ReadValue(node, StringTable.Get(1570238628));
                target.SetHigh(Convert.ToInt32(value));
            }

            if (rules.HasLimit())
            {
                value = ReadValue(node, StringTable.Get(1570238679));
                target.SetLimit(Convert.ToInt32(value));
            }

            if (rules.HasCeiling())
            {
                value = ReadValue(node, StringTable.Get(1570238663));
                target.SetCeiling(Convert.ToInt32(value));
            }

            if (rules.HasInterval())
            {
                value = ReadValue(node, StringTable.Get(1570240736));
                target.SetInterval(Convert.ToInt32(value));
            }

            if (rules.HasRank())
            {
                value = ReadValue(node, StringTable.Get(1570238710));
                target.SetRank(Convert.ToInt32(value));
            }

            if (rules.HasEnabled())
            {
                value = ReadValue(node, StringTable.Get(1570238692));
                target.SetEnabled(Convert.ToBoolean(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills an ItemModel's identifier, up to four access levels on the object from GetAccess(),
    /// and three fixed entries. Levels are gated by position: IsOwner for owner, IsAdministrator
    /// for admin, IsSuperUser for super user, and IsDefaultGranted for default.
    /// </summary>
    private static bool Load(XmlNode node, ItemModel target, AccessPolicy rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.IsOwner())
            {
                value = ReadValue(node, StringTable.Get(1570204527));
                target.GetAccess().SetOwnerLevel(Convert.ToInt32(value));
            }

            if (rules.IsAdministrator())
            {
                value = ReadValue(node, StringTable.Get(1570239252));
                target.GetAccess().SetAdminLevel(Convert.ToInt32(value));
            }

            if (rules.IsSuperUser())
            {
                value = ReadValue(node, StringTable.Get(1570239236));
                target.GetAccess().SetSuperUserLevel(Convert.ToInt32(value));
            }

            if (rules.IsDefaultGranted())
            {
                value = ReadValue(node, StringTable.Get(1570239289));
                target.GetAccess().SetDefaultLevel(Convert.ToInt32(value));
            }

            // Three entries, with suffixes 0 to 2. Each gives an Int32 value, an Int16 level and
            // unconverted text, written by position into GetEntries().
            for (int index = 0; index < 3; index++)
            {
                XmlNode entryNode = node.SelectSingleNode(StringTable.Get(1570239314) + index.ToString());

                value = ReadValue(entryNode, StringTable.Get(1570239298));
                target.GetEntries()[index].SetValue(Convert.ToInt32(value));

                value = ReadValue(entryNode, StringTable.Get(1570239309));
                // Convert.ToInt16 limits the level to -32768 through 32767. "40000" throws
                // OverflowException, and the load returns false with earlier entries already set.
                target.GetEntries()[index].SetLevel(Convert.ToInt16(value));

                target.GetEntries()[index].SetText(ReadValue(entryNode, StringTable.Get(1570238600)));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Ledger's identifier and, as the Dispatcher rules allow, its limit as Int32 and its
    /// enabled flag as a boolean.
    /// </summary>
    private static bool Load(XmlNode node, Ledger target, Dispatcher rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasLimit())
            {
                value = ReadValue(node, StringTable.Get(1570239356));
                target.SetLimit(Convert.ToInt32(value));
            }

            if (rules.HasEnabled())
            {
                value = ReadValue(node, StringTable.Get(1570239343));
                target.SetEnabled(Convert.ToBoolean(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a ProductRecord. The identifier key is stored through SetCode, then five optional
    /// integers behind IBatchRules queries, then every price child under the prices element as an
    /// invariant-culture decimal.
    /// </summary>
    private static bool Load(XmlNode node, ProductRecord target, IBatchRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetCode(Convert.ToInt32(value));

            if (rules.HasRank())
            {
                value = ReadValue(node, StringTable.Get(1570204527));
                target.SetRank(Convert.ToInt32(value));
            }

            if (rules.HasTier())
            {
                value = ReadValue(node, StringTable.Get(1570239389));
                target.SetTier(Convert.ToInt32(value));
            }

            if (rules.HasBatch())
            {
                value = ReadValue(node, StringTable.Get(1570239410));
                target.SetBatch(Convert.ToInt32(value));
            }

            if (rules.HasStock())
            {
                value = ReadValue(node, StringTable.Get(1570239394));
                target.SetStock(Convert.ToInt32(value));
            }

            if (rules.HasOffset())
            {
                value = ReadValue(node, StringTable.Get(1570239445));
                target.SetOffset(Convert.ToInt32(value));
            }

            // index counts the price nodes handled so far, and it is the slot the next decimal is
            // written to; the first price goes to slot 0.
            int index;
            // As with the Alarm channels, a missing prices element makes SelectSingleNode return
            // null and the next call throw, so the load fails.
            XmlNode pricesNode = node.SelectSingleNode(StringTable.Get(1570239474));
            XmlNodeList priceNodes = pricesNode.SelectNodes(StringTable.Get(1570239485));

            index = 0;

            foreach (XmlNode priceNode in priceNodes)
            {
                value = ReadValue(priceNode);
                // Prices are written by position into the collection from GetPrices(), not
                // appended. Three price nodes fill slots 0, 1 and 2 and leave any later slots as
                // they were.
                target.GetPrices()[index] = Convert.ToDecimal(value, CultureInfo.InvariantCulture);

                index++;
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Reads identifier, name and note, with no optional parts. The catch block returns false
    /// itself, which gives the same result as the trailing return in the other overloads.
    /// </summary>
    private static bool Load(XmlNode node, Account target, Codec rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));
            target.SetNote(ReadValue(node, StringTable.Get(1570241435)));

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();

            return false;
        }
    }

    /// <summary>
    /// Fills a Motor's identifier and name, then start, stop and period on the object from
    /// GetSchedule(), then five channels.
    /// </summary>
    private static bool Load(XmlNode node, Motor target, IQueueRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));

            // CanCancel is a property, and it gates all three schedule values together: either all
            // three are read or none is.
            if (rules.CanCancel)
            {
                value = ReadValue(node, StringTable.Get(1570239464));
                target.GetSchedule().SetStart(Convert.ToInt32(value));

                value = ReadValue(node, StringTable.Get(1570239001));
                target.GetSchedule().SetStop(Convert.ToInt32(value));

                value = ReadValue(node, StringTable.Get(1570238985));
                target.GetSchedule().SetPeriod(Convert.ToInt32(value));
            }

            // Uses the same channel keys, count and per-channel fields as the Actuator overload.
            for (int index = 0; index < 5; index++)
            {
                XmlNode channelNode = node.SelectSingleNode(StringTable.Get(1570238466) + index.ToString());

                value = ReadValue(channelNode, StringTable.Get(1570179680));
                target.GetChannels()[index].SetInput(Convert.ToInt32(value));

                value = ReadValue(channelNode, StringTable.Get(1570238514));
                target.GetChannels()[index].SetOutput(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Like the Meter overload, reads no identifier. Each of four integers is stored only when its
    /// OptionFlags query is true, paired by position: SupportsCrop gates length, SupportsScale
    /// height, SupportsFlip depth, and SupportsInvert margin.
    /// </summary>
    private static bool Load(XmlNode node, MapTable target, OptionFlags rules)
    {
        string value = default;

        try
        {
            if (rules.SupportsCrop())
            {
                // Length and depth use the same StringTable keys as the Meter overload.
                value = ReadValue(node, StringTable.Get(1570238582));
                target.SetLength(Convert.ToInt32(value));
            }

            if (rules.SupportsScale())
            {
                value = ReadValue(node, StringTable.Get(1570241728));
                target.SetHeight(Convert.ToInt32(value));
            }

            if (rules.SupportsFlip())
            {
                value = ReadValue(node, StringTable.Get(1570238509));
                target.SetDepth(Convert.ToInt32(value));
            }

            if (rules.SupportsInvert())
            {
                value = ReadValue(node, StringTable.Get(1570239038));
                target.SetMargin(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Fan's identifier and then, behind IShipmentRules queries, speed, value, factor,
    /// interval and delay as Int32, the text unconverted, and enabled as a boolean.
    /// </summary>
    private static bool Load(XmlNode node, Fan target, IShipmentRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasSpeed())
            {
                value = ReadValue(node, StringTable.Get(1570239059));
                target.SetSpeed(Convert.ToInt32(value));
            }

            if (rules.HasValue())
            {
                value = ReadValue(node, StringTable.Get(1570242275));
                // Value shares its key with ProductRecord2 but is parsed as a whole number here,
                // so "12.5" throws FormatException.
                target.SetValue(Convert.ToInt32(value));
            }

            if (rules.HasFactor())
            {
                value = ReadValue(node, StringTable.Get(1570242285));
                target.SetFactor(Convert.ToInt32(value));
            }

            if (rules.HasText())
            {
                target.SetText(ReadValue(node, StringTable.Get(1570238600)));
            }

            if (rules.HasInterval())
            {
                value = ReadValue(node, StringTable.Get(1570240736));
                target.SetInterval(Convert.ToInt32(value));
            }

            if (rules.HasDelay())
            {
                value = ReadValue(node, StringTable.Get(1570239065));
                target.SetDelay(Convert.ToInt32(value));
            }

            if (rules.HasEnabled())
            {
                value = ReadValue(node, StringTable.Get(1570238692));
                target.SetEnabled(Convert.ToBoolean(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Heater's identifier, the same four access levels with the same keys as the ItemModel
    /// overload, and its text. The FeatureFlags queries gate them by position: AllowExport owner,
    /// AllowImport admin, AllowPrint super user, AllowShare default, and AllowSave the text.
    /// </summary>
    private static bool Load(XmlNode node, Heater target, FeatureFlags rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.AllowExport())
            {
                value = ReadValue(node, StringTable.Get(1570204527));
                target.GetAccess().SetOwnerLevel(Convert.ToInt32(value));
            }

            if (rules.AllowImport())
            {
                value = ReadValue(node, StringTable.Get(1570239252));
                target.GetAccess().SetAdminLevel(Convert.ToInt32(value));
            }

            if (rules.AllowPrint())
            {
                value = ReadValue(node, StringTable.Get(1570239236));
                target.GetAccess().SetSuperUserLevel(Convert.ToInt32(value));
            }

            if (rules.AllowShare())
            {
                value = ReadValue(node, StringTable.Get(1570239289));
                target.GetAccess().SetDefaultLevel(Convert.ToInt32(value));
            }

            if (rules.AllowSave())
            {
                target.SetText(ReadValue(node, StringTable.Get(1570238600)));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a ConfigEntry's identifier, then a selected id and a limit through the SelectedId and
    /// Limit methods, and an enabled flag through SetEnabled, each behind an Arena query.
    /// </summary>
    private static bool Load(XmlNode node, ConfigEntry target, Arena rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasSelection())
            {
                value = ReadValue(node, StringTable.Get(1570238891));
                target.SelectedId(Convert.ToInt32(value));
            }

            if (rules.HasLimit())
            {
                value = ReadValue(node, StringTable.Get(1570239055));
                target.Limit(Convert.ToInt32(value));
            }

            if (rules.HasEnabled())
            {
                value = ReadValue(node, StringTable.Get(1570239343));
                target.SetEnabled(Convert.ToBoolean(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Fills a Camera's identifier and then width, batch, height, exposure and gain, all as Int32,
    /// each behind its own Adapter query.
    /// </summary>
    private static bool Load(XmlNode node, Camera target, Adapter rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));

            if (rules.HasWidth())
            {
                value = ReadValue(node, StringTable.Get(1570239103));
                target.SetWidth(Convert.ToInt32(value));
            }

            if (rules.HasBatch())
            {
                value = ReadValue(node, StringTable.Get(1570239410));
                target.SetBatch(Convert.ToInt32(value));
            }

            if (rules.HasHeight())
            {
                value = ReadValue(node, StringTable.Get(1570239082));
                target.SetHeight(Convert.ToInt32(value));
            }

            if (rules.HasExposure())
            {
                value = ReadValue(node, StringTable.Get(1570239135));
                target.SetExposure(Convert.ToInt32(value));
            }

            if (rules.HasGain())
            {
                // Gain is an integer here, so "1.5" fails, while ProductRecord2 reads its gain as
                // a decimal.
                value = ReadValue(node, StringTable.Get(1570239157));
                target.SetGain(Convert.ToInt32(value));
            }

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();
        }

        return false;
    }

    /// <summary>
    /// Same shape as the Account overload: identifier, name and note, all read with no condition,
    /// with false returned from inside the catch block.
    /// </summary>
    private static bool Load(XmlNode node, Probe target, ITankRules rules)
    {
        string value = default;

        try
        {
            value = ReadValue(node, StringTable.Get(1570203810));
            target.SetId(Convert.ToInt32(value));
            target.SetName(ReadValue(node, StringTable.Get(1570203831)));
            target.SetNote(ReadValue(node, StringTable.Get(1570241435)));

            return true;
        }
        catch (Exception ex)
        {
            ex.ToString();

            return false;
        }
    }
}
