/*
 * Copies one tag's stored settings from tagSource into this panel's controls. Each load method
 * walks a run of feature flags on one options object (channelOptions, defaultOptions,
 * analogOptions or digitalOptions) and changes only the controls whose flag is set. Bound combo
 * boxes are rebuilt from the project's data with one or two leading entries and drop back to index
 * 0 when the stored id is not found. Some steps rely on earlier ones in the same method, such as
 * event before counter and mode before min/max, and lowLimit/highLimit carry values from
 * LoadFromSettings into ReloadListsAndStates. RefreshView saves the controls first and then picks
 * an Apply method by signal type.
 */
using System;
using System.Windows.Forms;

using BFDX.DP015P2.BaseClass.Datas;

public sealed partial class OptionsPanel : UserControl
{
    /// <summary>
    /// Loads the channel-level controls from tagSource, guarded by the channelOptions flags.
    /// Besides filling controls, it can write SignalTypeId back onto tagSource, so calling it can
    /// change the tag.
    /// </summary>
    private void LoadFromSettings()
    {
        // Stays 0 unless HasTag is set. It is only used to fill tagTextBox.
        var frequencyOffset = 0M;

        // The title is set without a flag check, so it is refreshed on every load.
        titleLabel.Text = tagSource.Title;

        if (channelOptions.HasEdge)
        {
            // Convert.ToInt32 turns the stored edge value into a list position. A result outside
            // the combo's item range makes the SelectedIndex setter throw
            // ArgumentOutOfRangeException, and the same holds for every SelectedIndex assignment
            // below.
            edgeComboBox.SelectedIndex = Convert.ToInt32(tagSource.Edge);
        }

        if (channelOptions.HasLog)
        {
            logCheckBox.Checked = tagSource.LogEnabled;
        }

        if (channelOptions.HasHidden)
        {
            hiddenCheckBox.Checked = tagSource.Hidden;
        }

        if (channelOptions.HasPulse)
        {
            pulseCheckBox.Checked = tagSource.Pulse;
            // A checked pulse box turns the related controls off through
            // SetControlsEnabled(false). An unchecked one turns them back on, so the enabled state
            // follows the loaded value, not what was shown before.
            SetControlsEnabled(!pulseCheckBox.Checked);
        }

        if (channelOptions.HasBit)
        {
            bitComboBox.SelectedIndex = tagSource.Bit;
        }

        if (channelOptions.HasAlarm)
        {
            alarmCheckBox.Checked = tagSource.AlarmEnabled;
        }

        if (channelOptions.HasAutoStart)
        {
            startCheckBox.Checked = tagSource.AutoStart;
        }

        if (channelOptions.HasAutoStop)
        {
            stopCheckBox.Checked = tagSource.AutoStop;
        }

        if (channelOptions.HasLowLimit)
        {
            // The low limit is cached in the lowLimit field as well as shown. ReloadListsAndStates
            // later compares it with highLimit, so this value must be loaded first for that
            // comparison to reflect the tag.
            lowLimit = tagSource.LowLimit;
            // F5 prints five decimals: a low limit of 1.5 shows as "1.50000".
            nameTextBox.Text = lowLimit.ToString("F5");
        }

        if (channelOptions.HasScale)
        {
            scaleComboBox.SelectedIndex = tagSource.Scale;
        }

        if (channelOptions.HasHighLimit)
        {
            // Cached in highLimit for the same lowLimit == highLimit comparison in
            // ReloadListsAndStates.
            highLimit = tagSource.HighLimit;
            descriptionTextBox.Text = highLimit.ToString("F5");
        }

        if (channelOptions.HasScaleMode)
        {
            scaleModeComboBox.SelectedIndex = tagSource.ScaleMode;
        }

        if (channelOptions.HasSignalType)
        {
            // When no item carries this id, the combo ends up with no selection and SelectedValue
            // reads back null, which the check below catches.
            signalTypeComboBox.SelectedValue = tagSource.SignalTypeId;
            if (signalTypeComboBox.SelectedValue == null && signalTypeComboBox.Items.Count > 0)
            {
                // Falls back to the first signal type and writes its id into tagSource, so the tag
                // and the combo agree. The cast assumes the combo's value member is an int.
                signalTypeComboBox.SelectedIndex = 0;
                tagSource.SignalTypeId = (int)signalTypeComboBox.SelectedValue;
            }
        }
        else
        {
            // Without a signal-type option the tag's SignalTypeId is reset to 0, changing
            // tagSource even though no control shows it.
            tagSource.SignalTypeId = 0;
        }

        if (channelOptions.HasTag)
        {
            //偏置频率
            frequencyOffset = BFDX.DP015P2.Properties.Settings.Default.FrequencyOffset;
            // The offset comes from the application's saved settings, not from tagSource, so every
            // tag shows the same value here.
            tagTextBox.Text = frequencyOffset.ToString("F5");
        }

        if (channelOptions.HasMax)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the converted value lies
            // outside the control's Minimum..Maximum. The same applies to stepNumeric and the
            // other numeric assignments.
            maxNumeric.Value = (decimal)tagSource.MaxValue;
        }

        if (channelOptions.HasStep)
        {
            stepNumeric.Value = (decimal)tagSource.Step;
        }
    }

    /// <summary>
    /// Rebinds the list-based combos from the current project and loads the remaining general
    /// controls, guarded by the defaultOptions flags. The last block can return early, and several
    /// blocks run handlers directly so dependent controls match the loaded values.
    /// </summary>
    private void ReloadListsAndStates()
    {
        if (defaultOptions.HasDisplay)
        {
            // The list is cleared and refilled in place, so the combo keeps the same list object.
            // The leading deviceItem entry sits at index 0 and is what the fallback below selects.
            deviceItems.Clear();
            deviceItems.Add(deviceItem);
            deviceItems.AddRange(projectContext.Project().Data.GetChannels());
            // Assigning the same list instance to DataSource again does not rebind in WinForms.
            // The CurrencyManager.Refresh on the next line forces the combo to reread the refilled
            // contents.
            displayComboBox.DataSource = deviceItems;
            ((CurrencyManager)displayComboBox.BindingContext[displayComboBox.DataSource]).Refresh();
            // If the stored ChannelId is no longer in the project, the selection comes back null
            // and the leading deviceItem entry is chosen instead. The fallback is not written back
            // to tagSource.
            displayComboBox.SelectedValue = tagSource.ChannelId;
            if (displayComboBox.SelectedValue == null && displayComboBox.Items.Count > 0)
            {
                displayComboBox.SelectedIndex = 0;
            }
        }

        if (defaultOptions.HasCallType)
        {
            // Same rebuild pattern as the display list: a fixed callItem first, then the project's
            // calls, with index 0 as the fallback when CallId is not found.
            callItems.Clear();
            callItems.Add(callItem);
            callItems.AddRange(projectContext.Project().Data.GetCalls());
            callTypeComboBox.DataSource = callItems;
            ((CurrencyManager)callTypeComboBox.BindingContext[callTypeComboBox.DataSource]).Refresh();
            callTypeComboBox.SelectedValue = tagSource.CallId;
            if (callTypeComboBox.SelectedValue == null && callTypeComboBox.Items.Count > 0)
            {
                callTypeComboBox.SelectedIndex = 0;
            }
        }

        if (defaultOptions.HasGroup)
        {
            // Same rebuild pattern with groupItem leading. A GroupId missing from the project
            // selects groupItem.
            groupItems.Clear();
            groupItems.Add(groupItem);
            groupItems.AddRange(projectContext.Project().Data.GetGroups());
            groupComboBox.DataSource = groupItems;
            ((CurrencyManager)groupComboBox.BindingContext[groupComboBox.DataSource]).Refresh();
            groupComboBox.SelectedValue = tagSource.GroupId;
            if (groupComboBox.SelectedValue == null && groupComboBox.Items.Count > 0)
            {
                groupComboBox.SelectedIndex = 0;
            }
        }

        if (defaultOptions.HasSource)
        {
            rangeItems.Clear();
            // Two synthetic entries lead this list: the None item at index 0 and the All item at
            // index 1, ahead of the project's ranges. A missing RangeId therefore falls back to
            // None.
            rangeItems.Add(RangeItem.CreateNone());
            rangeItems.Add(RangeItem.CreateAll());
            rangeItems.AddRange(projectContext.Project().Data.GetRanges());
            sourceComboBox.DataSource = rangeItems;
            ((CurrencyManager)sourceComboBox.BindingContext[sourceComboBox.DataSource]).Refresh();
            sourceComboBox.SelectedValue = tagSource.RangeId;
            if (sourceComboBox.SelectedValue == null && sourceComboBox.Items.Count > 0)
            {
                sourceComboBox.SelectedIndex = 0;
            }
        }

        // Runs after the four lists above are rebuilt, whatever flags were set.
        RebindChannelList();

        if (defaultOptions.HasValueRange)
        {
            // With a value range, min handling is left to ConfigureValueRange. Otherwise
            // minNumeric is filled directly when HasMin is set.
            ConfigureValueRange(defaultOptions.HasMin);
        }
        else if (defaultOptions.HasMin)
        {
            minNumeric.Value = (decimal)tagSource.MinValue;
        }

        if (defaultOptions.HasAlarmLevel)
        {
            alarmComboBox.SelectedIndex = tagSource.AlarmLevel;
        }

        if (defaultOptions.HasReadOnly)
        {
            readOnlyCheckBox.Checked = tagSource.ReadOnly;
            // The handler is called directly with the checkbox as sender, so the controls it
            // governs follow the loaded ReadOnly value.
            UpdateComboEnabled(readOnlyCheckBox, null);
        }

        if (defaultOptions.HasVisible)
        {
            visibleCheckBox.Checked = tagSource.ShowValue;
            // Run after ShowValue is loaded so the dependent option state is computed from the
            // tag's value.
            RefreshOptionState();
        }

        if (defaultOptions.HasAlarm)
        {
            alarmCheckBox.Checked = tagSource.AlarmEnabled;
        }

        if (defaultOptions.HasGroupSelect)
        {
            groupSelectComboBox.SelectedIndex = tagSource.GroupIndex;
        }

        if (defaultOptions.HasLatch)
        {
            latchCheckBox.Checked = tagSource.Latch;
        }

        if (defaultOptions.HasEvent)
        {
            eventComboBox.SelectedIndex = tagSource.EventIndex;
        }

        if (defaultOptions.HasCounter)
        {
            // A CounterMode of 2 disables the counter combo but leaves its current selection
            // untouched.
            if (tagSource.CounterMode == 2)
            {
                counterComboBox.Enabled = false;
            }
            else if (eventComboBox.SelectedIndex == 2)
            {
                counterComboBox.Enabled = true;
                counterComboBox.SelectedIndex = tagSource.CounterIndex;
            }
            else
            {
                counterComboBox.Enabled = false;
                counterComboBox.SelectedIndex = 0;
            }
        }

        if (defaultOptions.HasRate)
        {
            rateComboBox.SelectedIndex = tagSource.RateIndex;
        }

        if (defaultOptions.HasResetMode)
        {
            // resetCheckBox is not loaded in this method, so this follows whatever the checkbox
            // currently shows. When it is unchecked, the mode is forced to index 0 and the stored
            // ResetModeIndex is not shown.
            if (resetCheckBox.Checked)
            {
                resetModeComboBox.Enabled = true;
                resetModeComboBox.SelectedIndex = tagSource.ResetModeIndex;
            }
            else
            {
                resetModeComboBox.Enabled = false;
                resetModeComboBox.SelectedIndex = 0;
            }
        }

        if (defaultOptions.HasFilter)
        {
            filterCheckBox.Checked = tagSource.Filter;
        }

        if (defaultOptions.HasLimits)
        {
            // Passes true when the cached limits are equal. For example, a low and a high limit of
            // 0 both give true. If LoadFromSettings skipped either limit, the fields keep their
            // earlier values.
            RebindValueList(lowLimit == highLimit);
        }

        if (defaultOptions.HasEnable)
        {
            enableCheckBox.Checked = tagSource.IsEnabled;
            // A disabled tag disables invertCheckBox. When the tag is enabled, this block leaves
            // invertCheckBox's Enabled state as it was.
            if (!tagSource.IsEnabled)
            {
                invertCheckBox.Enabled = false;
            }
        }

        if (defaultOptions.HasInvert)
        {
            invertCheckBox.Checked = tagSource.Invert;
        }

        if (defaultOptions.HasSimulate)
        {
            simulateCheckBox.Checked = tagSource.Simulate;
        }

        if (defaultOptions.HasRetain)
        {
            retainCheckBox.Checked = tagSource.Retain;
        }

        if (defaultOptions.HasSignalKind)
        {
            RebindFilterList(tagSource.SignalKind);
        }

        if (defaultOptions.HasMapping)
        {
            // When the project does not support mapping, debounce is cleared and disabled, the
            // mapping handler runs once, and the method returns. Because this is the last block,
            // only the remaining mapping steps are skipped.
            if (!projectContext.Project().Data.SupportsMapping())
            {
                debounceCheckBox.Checked = false;
                debounceCheckBox.Enabled = false;
                OnMappingChanged(null, null);
                return;
            }

            debounceCheckBox.Enabled = true;
            debounceCheckBox.Checked = tagSource.Debounce;

            if (defaultOptions.HasMappingValue)
            {
                mappingComboBox.SelectedValue = tagSource.MappingId;
                // Unlike the other combos, this checks SelectedItem rather than SelectedValue
                // before falling back to index 0.
                if (mappingComboBox.SelectedItem == null && mappingComboBox.Items.Count > 0)
                {
                    mappingComboBox.SelectedIndex = 0;
                }
            }

            // The mapping source, auto and manual values are set without a fallback; an unknown
            // MappingSourceId leaves that combo without a match.
            mappingSourceComboBox.SelectedValue = tagSource.MappingSourceId;
            autoCheckBox.Checked = tagSource.Auto;
            manualCheckBox.Checked = tagSource.Manual;

            if (defaultOptions.HasHold)
            {
                holdCheckBox.Checked = tagSource.Hold;
            }

            // Runs after every mapping control is loaded so the handler sees their final values.
            OnMappingChanged(null, null);
        }
    }

    /// <summary>
    /// Loads the analog-specific controls, guarded by the analogOptions flags. It rebinds
    /// folder-based lists, runs the device and mode handlers directly, and normalises the format
    /// and length texts.
    /// </summary>
    private void ReloadAnalogOptions()
    {
        if (analogOptions.HasDevice)
        {
            // Filled with the leading tagItem and the project's folders. Index 0 is the fallback
            // when DeviceFolderId is not found.
            tagItems.Clear();
            tagItems.Add(tagItem);
            tagItems.AddRange(projectContext.Project().Data.GetFolders());
            deviceComboBox.DataSource = tagItems;
            ((CurrencyManager)deviceComboBox.BindingContext[deviceComboBox.DataSource]).Refresh();
            deviceComboBox.SelectedValue = tagSource.DeviceFolderId;
            if (deviceComboBox.SelectedValue == null && deviceComboBox.Items.Count > 0)
            {
                deviceComboBox.SelectedIndex = 0;
            }
            // The device handler is run directly after the selection settles, so anything it
            // derives matches the loaded folder.
            OnDeviceSelected(deviceComboBox, null);
        }

        if (analogOptions.HasByteOrder)
        {
            // Each folder combo gets its own list with the same contents: tagItems,
            // secondaryTagItems and extraTagItems. Under one BindingContext, a shared list object
            // would share one CurrencyManager and tie the combos' selections together.
            secondaryTagItems.Clear();
            secondaryTagItems.Add(tagItem);
            secondaryTagItems.AddRange(projectContext.Project().Data.GetFolders());
            byteOrderComboBox.DataSource = secondaryTagItems;
            ((CurrencyManager)byteOrderComboBox.BindingContext[byteOrderComboBox.DataSource]).Refresh();
            byteOrderComboBox.SelectedValue = tagSource.ByteOrderId;
            if (byteOrderComboBox.SelectedValue == null && byteOrderComboBox.Items.Count > 0)
            {
                byteOrderComboBox.SelectedIndex = 0;
            }
        }

        RebindChannelList();

        if (analogOptions.HasMode)
        {
            // A ModeId not in the list falls back to index 0, and LoadDataSources then runs for
            // the final mode.
            modeComboBox.SelectedValue = tagSource.ModeId;
            if (modeComboBox.SelectedValue == null && modeComboBox.Items.Count > 0)
            {
                modeComboBox.SelectedIndex = 0;
            }
            LoadDataSources(modeComboBox, null);
        }

        // Min and max selections are loaded only when the mode is not the first entry. With mode
        // index 0 they are left as LoadDataSources set them.
        if (analogOptions.HasMinSelect && modeComboBox.SelectedIndex != 0)
        {
            minComboBox.SelectedValue = tagSource.MinId;
        }

        if (analogOptions.HasMaxSelect && modeComboBox.SelectedIndex != 0)
        {
            maxComboBox.SelectedValue = tagSource.MaxId;
        }

        if (analogOptions.HasType)
        {
            typeComboBox.SelectedIndex = tagSource.TypeIndex;
        }

        if (analogOptions.HasAddress)
        {
            addressComboBox.SelectedIndex = tagSource.AddressIndex;
        }

        if (analogOptions.HasRange)
        {
            rangeCheckBox.Checked = tagSource.RangeEnabled;
            offsetNumeric.Value = (decimal)tagSource.Offset;
            // Called after both the checkbox and the offset are set, so the enabled state uses the
            // loaded values.
            UpdateRangeEnabled();
        }

        if (analogOptions.HasScan)
        {
            scanCheckBox.Checked = tagSource.Scan;
        }

        if (analogOptions.HasCategory)
        {
            categoryComboBox.SelectedIndex = tagSource.CategoryIndex;
        }

        if (analogOptions.HasSubCategory)
        {
            subCategoryComboBox.SelectedIndex = tagSource.SubCategoryIndex;
        }

        if (analogOptions.HasParity)
        {
            parityComboBox.SelectedIndex = tagSource.ParityIndex;
        }

        if (analogOptions.HasSwap)
        {
            swapCheckBox.Checked = tagSource.Swap;
        }

        if (analogOptions.HasInterval)
        {
            intervalComboBox.SelectedIndex = tagSource.IntervalIndex;
            // The interval handler runs between setting the index and the numeric value, so its
            // visibility changes are in place before intervalNumeric and limitComboBox are filled.
            UpdateSubOptionVisibility(intervalComboBox, null);
            intervalNumeric.Value = (decimal)tagSource.Interval;
            limitComboBox.SelectedIndex = tagSource.LimitIndex;
        }

        if (analogOptions.HasSourceSelect)
        {
            extraTagItems.Clear();
            extraTagItems.Add(tagItem);
            extraTagItems.AddRange(projectContext.Project().Data.GetFolders());
            sourceSelectComboBox.DataSource = extraTagItems;
            ((CurrencyManager)sourceSelectComboBox.BindingContext[sourceSelectComboBox.DataSource]).Refresh();
            sourceSelectComboBox.SelectedValue = tagSource.SourceFolderId;
            if (sourceSelectComboBox.SelectedValue == null && sourceSelectComboBox.Items.Count > 0)
            {
                sourceSelectComboBox.SelectedIndex = 0;
            }
        }

        if (analogOptions.HasSigned)
        {
            signedCheckBox.Checked = tagSource.Signed;
        }

        if (analogOptions.HasBit)
        {
            bitComboBox.SelectedIndex = tagSource.Bit;
        }

        if (analogOptions.HasFormat)
        {
            // With customizing enabled, the text comes from FormatRule.FormatValue. Otherwise a
            // blank name, or one not in the combo's items, shows Placeholders.DefaultText.
            // tagSource.FormatName is not changed here.
            if (analogOptions.FormatRule.CustomizeEnable)
            {
                formatComboBox.Text = analogOptions.FormatRule.FormatValue(tagSource.FormatName);
            }
            else if (string.IsNullOrWhiteSpace(tagSource.FormatName) || !formatComboBox.Items.Contains(tagSource.FormatName))
            {
                formatComboBox.Text = Placeholders.DefaultText;
            }
            else
            {
                formatComboBox.Text = tagSource.FormatName;
            }
            triggerComboBox.SelectedIndex = tagSource.TriggerIndex;
            // Runs after the format and trigger values are set so parity availability follows
            // them.
            UpdateParityEnabled();
        }

        if (analogOptions.HasFormat)
        {
            // Same three-way choice as for the format name, applied to LengthName and
            // lengthComboBox, followed by the hold index.
            if (analogOptions.FormatRule.CustomizeEnable)
            {
                lengthComboBox.Text = analogOptions.FormatRule.FormatValue(tagSource.LengthName);
            }
            else if (string.IsNullOrWhiteSpace(tagSource.LengthName) || !lengthComboBox.Items.Contains(tagSource.LengthName))
            {
                lengthComboBox.Text = Placeholders.DefaultText;
            }
            else
            {
                lengthComboBox.Text = tagSource.LengthName;
            }
            holdComboBox.SelectedIndex = tagSource.HoldIndex;
        }
    }

    /// <summary>
    /// Loads the controls for the mixed case, guarded by digitalOptions flags. It covers the
    /// general blocks of ReloadListsAndStates and then the device, mode and format blocks of
    /// ReloadAnalogOptions, with the differences noted below. It can rewrite FormatName and
    /// LengthName on tagSource.
    /// </summary>
    private void ReloadMixedOptions()
    {
        if (digitalOptions.HasDisplay)
        {
            deviceItems.Clear();
            deviceItems.Add(deviceItem);
            deviceItems.AddRange(projectContext.Project().Data.GetChannels());
            displayComboBox.DataSource = deviceItems;
            ((CurrencyManager)displayComboBox.BindingContext[displayComboBox.DataSource]).Refresh();
            displayComboBox.SelectedValue = tagSource.ChannelId;
            if (displayComboBox.SelectedValue == null && displayComboBox.Items.Count > 0)
            {
                displayComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasCallType)
        {
            callItems.Clear();
            callItems.Add(callItem);
            callItems.AddRange(projectContext.Project().Data.GetCalls());
            callTypeComboBox.DataSource = callItems;
            ((CurrencyManager)callTypeComboBox.BindingContext[callTypeComboBox.DataSource]).Refresh();
            callTypeComboBox.SelectedValue = tagSource.CallId;
            if (callTypeComboBox.SelectedValue == null && callTypeComboBox.Items.Count > 0)
            {
                callTypeComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasGroup)
        {
            groupItems.Clear();
            groupItems.Add(groupItem);
            groupItems.AddRange(projectContext.Project().Data.GetGroups());
            groupComboBox.DataSource = groupItems;
            ((CurrencyManager)groupComboBox.BindingContext[groupComboBox.DataSource]).Refresh();
            groupComboBox.SelectedValue = tagSource.GroupId;
            if (groupComboBox.SelectedValue == null && groupComboBox.Items.Count > 0)
            {
                groupComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasSource)
        {
            rangeItems.Clear();
            rangeItems.Add(RangeItem.CreateNone());
            rangeItems.Add(RangeItem.CreateAll());
            rangeItems.AddRange(projectContext.Project().Data.GetRanges());
            sourceComboBox.DataSource = rangeItems;
            ((CurrencyManager)sourceComboBox.BindingContext[sourceComboBox.DataSource]).Refresh();
            sourceComboBox.SelectedValue = tagSource.RangeId;
            if (sourceComboBox.SelectedValue == null && sourceComboBox.Items.Count > 0)
            {
                sourceComboBox.SelectedIndex = 0;
            }
        }

        // The general section repeats ReloadListsAndStates's blocks in the same order, but there
        // is no RebindChannelList call here; it runs once, after the byte-order list.
        if (digitalOptions.HasValueRange)
        {
            ConfigureValueRange(digitalOptions.HasMin);
        }
        else if (digitalOptions.HasMin)
        {
            minNumeric.Value = (decimal)tagSource.MinValue;
        }

        if (digitalOptions.HasAlarmLevel)
        {
            alarmComboBox.SelectedIndex = tagSource.AlarmLevel;
        }

        if (digitalOptions.HasReadOnly)
        {
            readOnlyCheckBox.Checked = tagSource.ReadOnly;
            UpdateComboEnabled(readOnlyCheckBox, null);
        }

        if (digitalOptions.HasVisible)
        {
            visibleCheckBox.Checked = tagSource.ShowValue;
            RefreshOptionState();
        }

        if (digitalOptions.HasAlarm)
        {
            alarmCheckBox.Checked = tagSource.AlarmEnabled;
        }

        if (digitalOptions.HasGroupSelect)
        {
            groupSelectComboBox.SelectedIndex = tagSource.GroupIndex;
        }

        if (digitalOptions.HasLatch)
        {
            latchCheckBox.Checked = tagSource.Latch;
        }

        if (digitalOptions.HasEvent)
        {
            eventComboBox.SelectedIndex = tagSource.EventIndex;
        }

        if (digitalOptions.HasCounter)
        {
            // There is no CounterMode check in this version. Only the event index, set just above,
            // decides: EventIndex 2 enables the counter and shows CounterIndex, while any other
            // value disables it and selects 0.
            if (eventComboBox.SelectedIndex == 2)
            {
                counterComboBox.Enabled = true;
                counterComboBox.SelectedIndex = tagSource.CounterIndex;
            }
            else
            {
                counterComboBox.Enabled = false;
                counterComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasRate)
        {
            rateComboBox.SelectedIndex = tagSource.RateIndex;
        }

        if (digitalOptions.HasResetMode)
        {
            // In the checked branch, only the index is loaded. resetModeComboBox's Enabled state
            // is left as it was, while the unchecked branch disables it.
            if (resetCheckBox.Checked)
            {
                resetModeComboBox.SelectedIndex = tagSource.ResetModeIndex;
            }
            else
            {
                resetModeComboBox.Enabled = false;
                resetModeComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasEnable)
        {
            enableCheckBox.Checked = tagSource.IsEnabled;
            if (!tagSource.IsEnabled)
            {
                invertCheckBox.Enabled = false;
            }
        }

        if (digitalOptions.HasInvert)
        {
            invertCheckBox.Checked = tagSource.Invert;
        }

        if (digitalOptions.HasSimulate)
        {
            simulateCheckBox.Checked = tagSource.Simulate;
        }

        if (digitalOptions.HasRetain)
        {
            retainCheckBox.Checked = tagSource.Retain;
        }

        if (digitalOptions.HasSignalKind)
        {
            RebindFilterList(tagSource.SignalKind);
        }

        if (digitalOptions.HasMapping)
        {
            // Without project mapping support, debounce is cleared and disabled and the handler
            // runs, but the method continues with the blocks below instead of returning.
            if (!projectContext.Project().Data.SupportsMapping())
            {
                debounceCheckBox.Checked = false;
                debounceCheckBox.Enabled = false;
                OnMappingChanged(null, null);
            }
            else
            {
                debounceCheckBox.Enabled = true;
                debounceCheckBox.Checked = tagSource.Debounce;

                if (digitalOptions.HasMappingValue)
                {
                    mappingComboBox.SelectedValue = tagSource.MappingId;
                    if (mappingComboBox.SelectedItem == null && mappingComboBox.Items.Count > 0)
                    {
                        mappingComboBox.SelectedIndex = 0;
                    }
                }

                mappingSourceComboBox.SelectedValue = tagSource.MappingSourceId;
                autoCheckBox.Checked = tagSource.Auto;
                manualCheckBox.Checked = tagSource.Manual;

                if (digitalOptions.HasHold)
                {
                    holdCheckBox.Checked = tagSource.Hold;
                }

                OnMappingChanged(null, null);
            }
        }

        if (digitalOptions.HasDevice)
        {
            tagItems.Clear();
            tagItems.Add(tagItem);
            tagItems.AddRange(projectContext.Project().Data.GetFolders());
            deviceComboBox.DataSource = tagItems;
            ((CurrencyManager)deviceComboBox.BindingContext[deviceComboBox.DataSource]).Refresh();
            deviceComboBox.SelectedValue = tagSource.DeviceFolderId;
            if (deviceComboBox.SelectedValue == null && deviceComboBox.Items.Count > 0)
            {
                deviceComboBox.SelectedIndex = 0;
            }
            // The device handler runs after the folder selection settles, as in
            // ReloadAnalogOptions.
            OnDeviceSelected(deviceComboBox, null);
        }

        if (digitalOptions.HasByteOrder)
        {
            secondaryTagItems.Clear();
            secondaryTagItems.Add(tagItem);
            secondaryTagItems.AddRange(projectContext.Project().Data.GetFolders());
            byteOrderComboBox.DataSource = secondaryTagItems;
            ((CurrencyManager)byteOrderComboBox.BindingContext[byteOrderComboBox.DataSource]).Refresh();
            byteOrderComboBox.SelectedValue = tagSource.ByteOrderId;
            if (byteOrderComboBox.SelectedValue == null && byteOrderComboBox.Items.Count > 0)
            {
                byteOrderComboBox.SelectedIndex = 0;
            }
        }

        RebindChannelList();

        // There is no fallback to index 0 here. An unknown ModeId leaves the mode combo as the
        // setter left it before LoadDataSources runs.
        if (digitalOptions.HasMode)
        {
            modeComboBox.SelectedValue = tagSource.ModeId;
            LoadDataSources(modeComboBox, null);
        }

        // Reads modeComboBox after the mode block, so min and max are skipped when the mode is at
        // index 0.
        if (digitalOptions.HasMinSelect && modeComboBox.SelectedIndex != 0)
        {
            minComboBox.SelectedValue = tagSource.MinId;
        }

        if (digitalOptions.HasMaxSelect && modeComboBox.SelectedIndex != 0)
        {
            maxComboBox.SelectedValue = tagSource.MaxId;
        }

        if (digitalOptions.HasType)
        {
            typeComboBox.SelectedIndex = tagSource.TypeIndex;
        }

        if (digitalOptions.HasBit)
        {
            bitComboBox.SelectedIndex = tagSource.Bit;
        }

        if (digitalOptions.HasAddress)
        {
            addressComboBox.SelectedIndex = tagSource.AddressIndex;
        }

        if (digitalOptions.HasRange)
        {
            rangeCheckBox.Checked = tagSource.RangeEnabled;
            offsetNumeric.Value = (decimal)tagSource.Offset;
            UpdateRangeEnabled();
        }

        if (digitalOptions.HasScan)
        {
            scanCheckBox.Checked = tagSource.Scan;
        }

        if (digitalOptions.HasCategory)
        {
            categoryComboBox.SelectedIndex = tagSource.CategoryIndex;
        }

        if (digitalOptions.HasSubCategory)
        {
            subCategoryComboBox.SelectedIndex = tagSource.SubCategoryIndex;
        }

        if (digitalOptions.HasFormat)
        {
            if (digitalOptions.FormatRule.CustomizeEnable)
            {
                formatComboBox.Text = digitalOptions.FormatRule.FormatValue(tagSource.FormatName);
            }
            else
            {
                // A blank name, a name not in the items, or one equal to Placeholders.DefaultText
                // is replaced on tagSource itself with the StringTable entry, so the tag carries
                // the new name from then on.
                if (string.IsNullOrWhiteSpace(tagSource.FormatName) || !formatComboBox.Items.Contains(tagSource.FormatName) || tagSource.FormatName == Placeholders.DefaultText)
                {
                    tagSource.FormatName = StringTable.Get(1570201935);
                }
                formatComboBox.Text = tagSource.FormatName;
            }
            // Trigger and parity-enable follow the format text. The HasParity block below then
            // sets parityComboBox's selection.
            triggerComboBox.SelectedIndex = tagSource.TriggerIndex;
            UpdateParityEnabled();
        }

        if (digitalOptions.HasParity)
        {
            parityComboBox.SelectedIndex = tagSource.ParityIndex;
        }

        if (digitalOptions.HasSwap)
        {
            swapCheckBox.Checked = tagSource.Swap;
        }

        if (digitalOptions.HasInterval)
        {
            intervalComboBox.SelectedIndex = tagSource.IntervalIndex;
            UpdateSubOptionVisibility(intervalComboBox, null);
            intervalNumeric.Value = (decimal)tagSource.Interval;
            limitComboBox.SelectedIndex = tagSource.LimitIndex;
        }

        if (digitalOptions.HasSourceSelect)
        {
            extraTagItems.Clear();
            extraTagItems.Add(tagItem);
            extraTagItems.AddRange(projectContext.Project().Data.GetFolders());
            sourceSelectComboBox.DataSource = extraTagItems;
            ((CurrencyManager)sourceSelectComboBox.BindingContext[sourceSelectComboBox.DataSource]).Refresh();
            sourceSelectComboBox.SelectedValue = tagSource.SourceFolderId;
            if (sourceSelectComboBox.SelectedValue == null && sourceSelectComboBox.Items.Count > 0)
            {
                sourceSelectComboBox.SelectedIndex = 0;
            }
        }

        if (digitalOptions.HasFormat)
        {
            if (digitalOptions.FormatRule.CustomizeEnable)
            {
                lengthComboBox.Text = digitalOptions.FormatRule.FormatValue(tagSource.LengthName);
            }
            else
            {
                // Same normalisation as the format name: an unusable LengthName is overwritten on
                // tagSource with the same StringTable entry before it is shown.
                if (string.IsNullOrWhiteSpace(tagSource.LengthName) || !lengthComboBox.Items.Contains(tagSource.LengthName) || tagSource.LengthName == Placeholders.DefaultText)
                {
                    tagSource.LengthName = StringTable.Get(1570201935);
                }
                lengthComboBox.Text = tagSource.LengthName;
            }
            holdComboBox.SelectedIndex = tagSource.HoldIndex;
        }

        if (digitalOptions.HasSigned)
        {
            signedCheckBox.Checked = tagSource.Signed;
        }
    }

    /// <summary>
    /// Does nothing when tagSource is null. Otherwise it saves the current control values first, so
    /// they are stored before any reload, and then runs one Apply method for the signal type.
    /// </summary>
    private void RefreshView()
    {
        if (tagSource != null)
        {
            SaveControlValues();

            // GetSignalType is called again for each check rather than cached. Default leads to
            // the digital settings, Analog to the analog settings, and any other value to the
            // mixed settings.
            if (GetSignalType() == SignalTypes.Default)
            {
                ApplyDigitalSettings();
                return;
            }

            if (GetSignalType() == SignalTypes.Analog)
            {
                ApplyAnalogSettings();
                return;
            }

            ApplyMixedSettings();
        }
    }
}
