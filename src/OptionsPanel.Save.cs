/*
 * Copies the panel's control values into tagSource and keeps the controls' Enabled states
 * consistent with one another. SaveControlValues, ApplyDigitalSettings, ApplyAnalogSettings and
 * ApplyMixedSettings each gate every write on a Has flag of one options object, so a control is
 * read only when its option is present. Id combo boxes that hold no int fall back to a fixed id
 * from the matching item class. The event handlers recompute Enabled flags: pulseCheckBox gates
 * most of the panel, and lengthIsTone carries the last length check from OnLengthChanged to
 * SetControlsEnabled.
 */
using System;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.DP015P2.Properties;

public sealed partial class OptionsPanel : UserControl
{
	/// <summary>
	/// Writes the channel-level fields of tagSource, each only when channelOptions reports it. The
	/// channel combo value is handled first, then the plain copies follow. The tag text is the one
	/// value that goes to Settings.Default instead of tagSource.
	/// </summary>
	private void SaveControlValues()
	{
		// The channel value is masked before it is stored, except for the ChannelItem.NoneId() value,
		// which is stored as it is.
		if (this.channelOptions.__nfcb8e11f2cec0ebcc3c89a3c())
		{
			if (this.channelComboBox.SelectedValue is int)
			{
				// The cast is only reached after the is-int test, so a null or non-int
				// SelectedValue takes the else branch below.
				int num = (int)this.channelComboBox.SelectedValue;
				// The flag set through SetRoamList is first reset to false. After
				// that, only the branch below can set it to true.
				if (this.defaultOptions.HasAutoStop)
				{
					this.tagSource.SetRoamList(false);
					// The ChannelItem.NoneId() value skips both the IsScanList check and the mask, so it
					// reaches tagSource unchanged.
					if (num != ChannelItem.NoneId())
					{
						// When the signal is not Digital, or __n378c588993147283fd0d6767 is false,
						// the roam flag stays at the false set above. When the branch runs, a
						// scan-list value gives false and any other value gives true.
						if (this.GetSignalType() == SignalTypes.Digital && this.defaultOptions.__n378c588993147283fd0d6767())
						{
							// IsScanList is given the unmasked value. Keep this call before the mask
							// below, or the check sees a different number.
							this.tagSource.SetRoamList(!ComboItem.IsScanList(num));
						}
						// The mask keeps the low seven bits. For example, 200 & 127 = 72 and 130 &
						// 127 = 2, while values 0 to 127 are unchanged.
						num &= 127;
					}
				}
				else
				{
					// On this path SetRoamList is not called, so the roam flag keeps whatever
					// value tagSource already had.
					if (num != ChannelItem.NoneId())
					{
						num &= 127;
					}
				}
				this.tagSource.Attenuation(num);
			}
			else
			{
				// With no int selection, the ChannelItem.NoneId() value is stored and the flag is
				// cleared. This matches the disabled state that UpdateEnabledState shows for the
				// same case.
				this.tagSource.Attenuation(ChannelItem.NoneId());
				this.tagSource.SetRoamList(false);
			}
		}
		if (this.channelOptions.HasEdge)
		{
			// SelectedIndex is cast straight to SignalTypes, so the order of the combo items must
			// match the enum order. With no selection the index is -1, which is cast as is.
			this.tagSource.Edge = (SignalTypes)this.edgeComboBox.SelectedIndex;
		}
		if (this.channelOptions.HasLog)
		{
			this.tagSource.LogEnabled = this.logCheckBox.Checked;
		}
		if (this.channelOptions.HasHidden)
		{
			this.tagSource.Hidden = this.hiddenCheckBox.Checked;
		}
		if (this.channelOptions.HasPulse)
		{
			this.tagSource.Pulse = this.pulseCheckBox.Checked;
		}
		if (this.channelOptions.HasBit)
		{
			// SelectedIndex is stored as is, so an empty selection stores -1.
			this.tagSource.Bit = this.bitComboBox.SelectedIndex;
		}
		if (this.channelOptions.HasAlarm)
		{
			this.tagSource.AlarmEnabled = this.alarmCheckBox.Checked;
		}
		if (this.channelOptions.HasAutoStop)
		{
			this.tagSource.AutoStop = this.stopCheckBox.Checked;
		}
		if (this.channelOptions.HasAutoStart)
		{
			this.tagSource.AutoStart = this.startCheckBox.Checked;
		}
		if (this.channelOptions.HasLowLimit)
		{
			// lowLimit and highLimit come from fields of the panel, not from a control read here.
			this.tagSource.LowLimit = this.lowLimit;
		}
		if (this.channelOptions.HasScale)
		{
			this.tagSource.Scale = this.scaleComboBox.SelectedIndex;
		}
		if (this.channelOptions.HasHighLimit)
		{
			this.tagSource.HighLimit = this.highLimit;
		}
		if (this.channelOptions.HasScaleMode)
		{
			this.tagSource.ScaleMode = this.scaleModeComboBox.SelectedIndex;
		}
		// Without an int selection SignalTypeId is not written, and tagSource keeps its previous
		// id.
		if (this.channelOptions.HasSignalType && this.signalTypeComboBox.SelectedValue is int)
		{
			this.tagSource.SignalTypeId = (int)this.signalTypeComboBox.SelectedValue;
		}
		if (this.channelOptions.HasMax)
		{
			// The cast from decimal truncates toward zero, so a value of 3.7 is stored as 3. The
			// same holds for Step.
			this.tagSource.MaxValue = (int)this.maxNumeric.Value;
		}
		if (this.channelOptions.HasStep)
		{
			this.tagSource.Step = (int)this.stepNumeric.Value;
		}
		if (this.channelOptions.HasTag)
		{
			decimal frequencyOffset = 0m;
			// TryParse uses the current culture. On failure nothing is written, and the saved
			// offset keeps its last value.
			if (decimal.TryParse(this.tagTextBox.Text, out frequencyOffset))
			{
				Settings.Default.FrequencyOffset = frequencyOffset;
				// The setting is persisted at once on every save, independent of tagSource.
				Settings.Default.Save();
			}
		}
	}

	/// <summary>
	/// Copies the digital-related choices permitted by defaultOptions. Id combo boxes without an
	/// int selection fall back to Channel.NoneId(), CallItem.HighestId(), GroupItem.NoneId() or
	/// RangeItem.Blank().ID, one per field.
	/// </summary>
	private void ApplyDigitalSettings()
	{
		if (this.defaultOptions.HasDisplay)
		{
			if (this.displayComboBox.SelectedValue is int)
			{
				this.tagSource.ChannelId = (int)this.displayComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.ChannelId = Channel.NoneId();
			}
		}
		if (this.defaultOptions.HasCallType)
		{
			if (this.callTypeComboBox.SelectedValue is int)
			{
				this.tagSource.CallId = (int)this.callTypeComboBox.SelectedValue;
			}
			else
			{
				// Unlike the other id combos, the fallback here is the highest call id rather than
				// a none id.
				this.tagSource.CallId = CallItem.HighestId();
			}
		}
		if (this.defaultOptions.HasGroup)
		{
			if (this.groupComboBox.SelectedValue is int)
			{
				this.tagSource.GroupId = (int)this.groupComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.GroupId = GroupItem.NoneId();
			}
		}
		if (this.defaultOptions.HasSource)
		{
			if (this.sourceComboBox.SelectedValue is int)
			{
				this.tagSource.RangeId = (int)this.sourceComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.RangeId = RangeItem.Blank().ID;
			}
		}
		if (this.defaultOptions.HasMin)
		{
			this.tagSource.MinValue = (int)this.minNumeric.Value;
		}
		if (this.defaultOptions.HasAlarmLevel)
		{
			this.tagSource.AlarmLevel = this.alarmComboBox.SelectedIndex;
		}
		if (this.defaultOptions.HasReadOnly)
		{
			this.tagSource.ReadOnly = this.readOnlyCheckBox.Checked;
		}
		if (this.defaultOptions.HasVisible)
		{
			this.tagSource.ShowValue = this.visibleCheckBox.Checked;
		}
		if (this.defaultOptions.HasGroupSelect)
		{
			this.tagSource.GroupIndex = this.groupSelectComboBox.SelectedIndex;
		}
		if (this.defaultOptions.HasLatch)
		{
			this.tagSource.Latch = this.latchCheckBox.Checked;
		}
		if (this.defaultOptions.HasValueRange)
		{
			// HasValueRange gates the reset flag, which goes through SetReset rather than a
			// property.
			this.tagSource.SetReset(this.resetCheckBox.Checked);
		}
		if (this.defaultOptions.HasEvent)
		{
			this.tagSource.EventIndex = this.eventComboBox.SelectedIndex;
		}
		if (this.defaultOptions.HasCounter)
		{
			this.tagSource.CounterIndex = this.counterComboBox.SelectedIndex;
		}
		if (this.defaultOptions.HasRate)
		{
			this.tagSource.RateIndex = this.rateComboBox.SelectedIndex;
		}
		if (this.defaultOptions.HasResetMode)
		{
			this.tagSource.ResetModeIndex = this.outputComboBox.SelectedIndex;
		}
		// CounterMode is stored first, and the two calls then read it back. For each mode at most
		// one call gets true. For example, 1 gives true then false, 2 gives false then true, and 0
		// gives false to both. SetControlsEnabled later enables groupComboBox only when
		// CounterMode is 0.
		if (this.defaultOptions.HasCounterMode() && this.valueComboBox.SelectedValue is int)
		{
			this.tagSource.CounterMode = (int)this.valueComboBox.SelectedValue;
			this.tagSource.__nd94cc5e8ea31c40768c501e1(this.tagSource.CounterMode == 1);
			this.tagSource.__n883c10e82f8b46cec923a98e(this.tagSource.CounterMode == 2);
		}
		if (this.defaultOptions.HasFilter)
		{
			this.tagSource.Filter = this.filterCheckBox.Checked;
		}
		if (this.defaultOptions.HasEnable)
		{
			this.tagSource.IsEnabled = this.enableCheckBox.Checked;
		}
		if (this.defaultOptions.HasInvert)
		{
			this.tagSource.Invert = this.invertCheckBox.Checked;
		}
		if (this.defaultOptions.HasSimulate)
		{
			this.tagSource.Simulate = this.simulateCheckBox.Checked;
		}
		if (this.defaultOptions.HasRetain)
		{
			this.tagSource.Retain = this.retainCheckBox.Checked;
		}
		if (this.defaultOptions.HasSignalKind)
		{
			// filterComboBox is the list that RefreshOptionState rebinds, so this reads the value
			// chosen after the last rebind.
			this.tagSource.SignalKind = (int)this.filterComboBox.SelectedValue;
		}
		if (this.defaultOptions.HasMapping)
		{
			// Debounce is written whenever HasMapping is set. Each of the other mapping fields
			// needs its own flag and, for the combo ones, an int selection.
			this.tagSource.Debounce = this.debounceCheckBox.Checked;
			if (this.defaultOptions.HasMappingValue && this.mappingComboBox.SelectedValue is int)
			{
				this.tagSource.MappingId = (int)this.mappingComboBox.SelectedValue;
			}
			if (this.defaultOptions.HasMappingSource() && this.mappingSourceComboBox.SelectedValue is int)
			{
				this.tagSource.MappingSourceId = (int)this.mappingSourceComboBox.SelectedValue;
			}
			if (this.defaultOptions.HasHold)
			{
				this.tagSource.Hold = this.holdCheckBox.Checked;
			}
			if (this.defaultOptions.HasAuto())
			{
				this.tagSource.Auto = this.autoCheckBox.Checked;
			}
			if (this.defaultOptions.HasManual())
			{
				this.tagSource.Manual = this.manualCheckBox.Checked;
			}
			if (this.defaultOptions.HasMappingTarget() && this.mappingTargetComboBox.SelectedValue is int)
			{
				// The mapping target goes through SetMappingTarget rather than a property
				// assignment.
				this.tagSource.SetMappingTarget((int)this.mappingTargetComboBox.SelectedValue);
			}
		}
	}

	/// <summary>
	/// Copies the choices that belong to analogOptions into tagSource. Folder.NoneId() is the fallback
	/// for the device, byte order and source selection combo boxes when they hold no int.
	/// </summary>
	private void ApplyAnalogSettings()
	{
		if (this.analogOptions.HasDevice)
		{
			if (this.deviceComboBox.SelectedValue is int)
			{
				this.tagSource.DeviceFolderId = (int)this.deviceComboBox.SelectedValue;
			}
			else
			{
				// With no device chosen, Folder.NoneId() is stored. OnDeviceSelected treats that
				// value as disabling swapCheckBox.
				this.tagSource.DeviceFolderId = Folder.NoneId();
			}
		}
		if (this.analogOptions.HasByteOrder)
		{
			if (this.byteOrderComboBox.SelectedValue is int)
			{
				this.tagSource.ByteOrderId = (int)this.byteOrderComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.ByteOrderId = Folder.NoneId();
			}
		}
		if (this.analogOptions.HasMode)
		{
			// These three id fields have no fallback id. The cast expects SelectedValue to hold an
			// int whenever the option is present.
			this.tagSource.ModeId = (int)this.modeComboBox.SelectedValue;
		}
		if (this.analogOptions.HasMinSelect)
		{
			this.tagSource.MinId = (int)this.minComboBox.SelectedValue;
		}
		if (this.analogOptions.HasMaxSelect)
		{
			this.tagSource.MaxId = (int)this.maxComboBox.SelectedValue;
		}
		if (this.analogOptions.HasType)
		{
			this.tagSource.TypeIndex = this.typeComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasBit)
		{
			this.tagSource.Bit = this.bitComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasAddress)
		{
			this.tagSource.AddressIndex = this.addressComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasRange)
		{
			this.tagSource.RangeEnabled = this.rangeCheckBox.Checked;
			// The flag is read back from tagSource. When the box is unchecked, Offset is left at
			// its previous value instead of being cleared.
			if (this.tagSource.RangeEnabled)
			{
				this.tagSource.Offset = (int)this.offsetNumeric.Value;
			}
		}
		if (this.analogOptions.HasScan)
		{
			this.tagSource.Scan = this.linkCheckBox.Checked;
		}
		if (this.analogOptions.HasCategory)
		{
			this.tagSource.CategoryIndex = this.categoryComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasSubCategory)
		{
			this.tagSource.SubCategoryIndex = this.optionComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasFormat)
		{
			this.tagSource.FormatName = this.formatComboBox.Text;
			// Under HasFormat, the trigger index is stored next to the format text. The same flag
			// is checked again further down for length and hold.
			this.tagSource.TriggerIndex = this.triggerComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasParity)
		{
			this.tagSource.ParityIndex = this.parityComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasSwap)
		{
			this.tagSource.Swap = this.swapCheckBox.Checked;
		}
		if (this.analogOptions.HasInterval)
		{
			this.tagSource.IntervalIndex = this.intervalComboBox.SelectedIndex;
			// Interval is truncated from the decimal numeric value, as with the other numeric
			// controls.
			this.tagSource.Interval = (int)this.intervalNumeric.Value;
			this.tagSource.LimitIndex = this.limitComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasSourceSelect)
		{
			if (this.sourceSelectComboBox.SelectedValue is int)
			{
				this.tagSource.SourceFolderId = (int)this.sourceSelectComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.SourceFolderId = Folder.NoneId();
			}
		}
		if (this.analogOptions.HasFormat)
		{
			// LengthName stores the combo's text rather than an index, so free text typed into the
			// box is kept.
			this.tagSource.LengthName = this.lengthComboBox.Text;
			this.tagSource.HoldIndex = this.holdComboBox.SelectedIndex;
		}
		if (this.analogOptions.HasSigned)
		{
			this.tagSource.Signed = this.signedCheckBox.Checked;
		}
	}

	/// <summary>
	/// Copies the choices that belong to digitalOptions. It writes the same tagSource fields from
	/// the same controls as ApplyDigitalSettings and ApplyAnalogSettings. When more than one of
	/// these methods runs, the last one to write a field wins.
	/// </summary>
	private void ApplyMixedSettings()
	{
		// Compared with ApplyDigitalSettings, this method does not write CounterMode or Filter.
		// Compared with ApplyAnalogSettings, it does not write IntervalIndex, Interval or
		// LimitIndex.
		if (this.digitalOptions.HasDisplay)
		{
			if (this.displayComboBox.SelectedValue is int)
			{
				this.tagSource.ChannelId = (int)this.displayComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.ChannelId = Channel.NoneId();
			}
		}
		if (this.digitalOptions.HasCallType)
		{
			if (this.callTypeComboBox.SelectedValue is int)
			{
				this.tagSource.CallId = (int)this.callTypeComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.CallId = CallItem.HighestId();
			}
		}
		if (this.digitalOptions.HasGroup)
		{
			if (this.groupComboBox.SelectedValue is int)
			{
				this.tagSource.GroupId = (int)this.groupComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.GroupId = GroupItem.NoneId();
			}
		}
		if (this.digitalOptions.HasSource)
		{
			if (this.sourceComboBox.SelectedValue is int)
			{
				this.tagSource.RangeId = (int)this.sourceComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.RangeId = RangeItem.Blank().ID;
			}
		}
		if (this.digitalOptions.HasMin)
		{
			this.tagSource.MinValue = (int)this.minNumeric.Value;
		}
		if (this.digitalOptions.HasAlarmLevel)
		{
			this.tagSource.AlarmLevel = this.alarmComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasReadOnly)
		{
			this.tagSource.ReadOnly = this.readOnlyCheckBox.Checked;
		}
		if (this.digitalOptions.HasVisible)
		{
			this.tagSource.ShowValue = this.visibleCheckBox.Checked;
		}
		if (this.digitalOptions.HasGroupSelect)
		{
			this.tagSource.GroupIndex = this.groupSelectComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasLatch)
		{
			this.tagSource.Latch = this.latchCheckBox.Checked;
		}
		if (this.digitalOptions.HasValueRange)
		{
			this.tagSource.SetReset(this.resetCheckBox.Checked);
		}
		if (this.digitalOptions.HasEvent)
		{
			this.tagSource.EventIndex = this.eventComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasCounter)
		{
			this.tagSource.CounterIndex = this.counterComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasRate)
		{
			this.tagSource.RateIndex = this.rateComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasResetMode)
		{
			this.tagSource.ResetModeIndex = this.outputComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasEnable)
		{
			this.tagSource.IsEnabled = this.enableCheckBox.Checked;
		}
		if (this.digitalOptions.HasInvert)
		{
			this.tagSource.Invert = this.invertCheckBox.Checked;
		}
		if (this.digitalOptions.HasSimulate)
		{
			this.tagSource.Simulate = this.simulateCheckBox.Checked;
		}
		if (this.digitalOptions.HasRetain)
		{
			this.tagSource.Retain = this.retainCheckBox.Checked;
		}
		if (this.digitalOptions.HasSignalKind)
		{
			this.tagSource.SignalKind = (int)this.filterComboBox.SelectedValue;
		}
		if (this.digitalOptions.HasMapping)
		{
			this.tagSource.Debounce = this.debounceCheckBox.Checked;
			if (this.digitalOptions.HasMappingValue && this.mappingComboBox.SelectedValue is int)
			{
				this.tagSource.MappingId = (int)this.mappingComboBox.SelectedValue;
			}
			if (this.digitalOptions.HasMappingSource() && this.mappingSourceComboBox.SelectedValue is int)
			{
				this.tagSource.MappingSourceId = (int)this.mappingSourceComboBox.SelectedValue;
			}
			if (this.digitalOptions.HasHold)
			{
				this.tagSource.Hold = this.holdCheckBox.Checked;
			}
			if (this.digitalOptions.HasAuto())
			{
				this.tagSource.Auto = this.autoCheckBox.Checked;
			}
			if (this.digitalOptions.HasManual())
			{
				this.tagSource.Manual = this.manualCheckBox.Checked;
			}
			if (this.digitalOptions.HasMappingTarget() && this.mappingTargetComboBox.SelectedValue is int)
			{
				this.tagSource.SetMappingTarget((int)this.mappingTargetComboBox.SelectedValue);
			}
		}
		// From here on, the steps follow ApplyAnalogSettings field for field, with the same
		// Folder.NoneId() fallbacks.
		if (this.digitalOptions.HasDevice)
		{
			if (this.deviceComboBox.SelectedValue is int)
			{
				this.tagSource.DeviceFolderId = (int)this.deviceComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.DeviceFolderId = Folder.NoneId();
			}
		}
		if (this.digitalOptions.HasByteOrder)
		{
			if (this.byteOrderComboBox.SelectedValue is int)
			{
				this.tagSource.ByteOrderId = (int)this.byteOrderComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.ByteOrderId = Folder.NoneId();
			}
		}
		if (this.digitalOptions.HasMode)
		{
			// As in ApplyAnalogSettings, these id fields have no fallback and expect an int
			// SelectedValue.
			this.tagSource.ModeId = (int)this.modeComboBox.SelectedValue;
		}
		if (this.digitalOptions.HasMinSelect)
		{
			this.tagSource.MinId = (int)this.minComboBox.SelectedValue;
		}
		if (this.digitalOptions.HasMaxSelect)
		{
			this.tagSource.MaxId = (int)this.maxComboBox.SelectedValue;
		}
		if (this.digitalOptions.HasType)
		{
			this.tagSource.TypeIndex = this.typeComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasBit)
		{
			this.tagSource.Bit = this.bitComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasAddress)
		{
			this.tagSource.AddressIndex = this.addressComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasRange)
		{
			// The read-back works the same way as in ApplyAnalogSettings: the offset is written
			// only when the stored flag is true.
			this.tagSource.RangeEnabled = this.rangeCheckBox.Checked;
			if (this.tagSource.RangeEnabled)
			{
				this.tagSource.Offset = (int)this.offsetNumeric.Value;
			}
		}
		if (this.digitalOptions.HasScan)
		{
			this.tagSource.Scan = this.linkCheckBox.Checked;
		}
		if (this.digitalOptions.HasCategory)
		{
			this.tagSource.CategoryIndex = this.categoryComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasSubCategory)
		{
			this.tagSource.SubCategoryIndex = this.optionComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasFormat)
		{
			this.tagSource.FormatName = this.formatComboBox.Text;
			this.tagSource.TriggerIndex = this.triggerComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasParity)
		{
			this.tagSource.ParityIndex = this.parityComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasSwap)
		{
			this.tagSource.Swap = this.swapCheckBox.Checked;
		}
		if (this.digitalOptions.HasSourceSelect)
		{
			if (this.sourceSelectComboBox.SelectedValue is int)
			{
				this.tagSource.SourceFolderId = (int)this.sourceSelectComboBox.SelectedValue;
			}
			else
			{
				this.tagSource.SourceFolderId = Folder.NoneId();
			}
		}
		// Under this option, length and hold are written together, as in ApplyAnalogSettings.
		if (this.digitalOptions.HasFormat)
		{
			this.tagSource.LengthName = this.lengthComboBox.Text;
			this.tagSource.HoldIndex = this.holdComboBox.SelectedIndex;
		}
		if (this.digitalOptions.HasSigned)
		{
			this.tagSource.Signed = this.signedCheckBox.Checked;
		}
	}

	private void OnChannelChanged(object sender, EventArgs e)
	{
		// The enabled state is recomputed on every channel change, so it tracks the value that
		// SaveControlValues will process.
		this.UpdateEnabledState();
	}

	/// <summary>
	/// Keeps logCheckBox and stopCheckBox in line with the rule SaveControlValues applies to the
	/// channel value. Both are disabled when there is no int selection or when the selection is the
	/// ChannelItem.NoneId() value.
	/// </summary>
	private void UpdateEnabledState()
	{
		if (this.channelComboBox.SelectedValue is int)
		{
			int num = (int)this.channelComboBox.SelectedValue;
			if (num != ChannelItem.NoneId())
			{
				if (this.defaultOptions.HasAutoStop)
				{
					if (this.GetSignalType() == SignalTypes.Digital && this.defaultOptions.__n378c588993147283fd0d6767())
					{
						// A scan-list channel is the case where SaveControlValues passes false to
						// SetRoamList. Here it enables the log box and disables the stop box.
						if (ComboItem.IsScanList(num))
						{
							this.logCheckBox.Enabled = true;
							this.stopCheckBox.Enabled = false;
							return;
						}
						// A channel that is not a scan list makes SaveControlValues pass true to
						// SetRoamList. Here it disables the log box and enables the stop box.
						this.logCheckBox.Enabled = false;
						this.stopCheckBox.Enabled = true;
						return;
					}
					else
					{
						// For a non-digital signal, or when the second option check is false, the
						// log box is enabled and the stop box disabled.
						this.logCheckBox.Enabled = true;
						this.stopCheckBox.Enabled = false;
					}
				}
				else
				{
					// Without HasAutoStop only the log box is touched, so stopCheckBox keeps its
					// previous Enabled value.
					this.logCheckBox.Enabled = true;
				}
				return;
			}
			// This is the ChannelItem.NoneId() case, which SaveControlValues stores unmasked.
			this.logCheckBox.Enabled = false;
			this.stopCheckBox.Enabled = false;
			return;
		}
		this.logCheckBox.Enabled = false;
		this.stopCheckBox.Enabled = false;
	}

	private void OnOptionChecked(object sender, EventArgs e)
	{
		// RefreshOptionState runs on every change of an option check box.
		this.RefreshOptionState();
	}

	/// <summary>
	/// pulseCheckBox is enabled only while visibleCheckBox is unchecked. The filter list is rebuilt
	/// around its current value, or around 0 when filterComboBox holds no int.
	/// </summary>
	private void RefreshOptionState()
	{
		// Checking visibleCheckBox disables pulseCheckBox. SetControlsEnabled in turn disables and
		// clears visibleCheckBox while pulse is checked, so the two boxes cannot both be active.
		this.pulseCheckBox.Enabled = !this.visibleCheckBox.Checked;
		if (this.filterComboBox.SelectedValue is int)
		{
			// The list is rebuilt around the current value so the selection can be kept across the
			// rebind.
			this.RebindFilterList((int)this.filterComboBox.SelectedValue);
			return;
		}
		this.RebindFilterList(0);
	}

	private void OnPulseToggled(object sender, EventArgs e)
	{
		// A checked pulse box disables the dependent controls, and an unchecked one enables them
		// again.
		this.SetControlsEnabled(!this.pulseCheckBox.Checked);
	}

	private void SetControlsEnabled(bool enabled)
	{
		this.visibleCheckBox.Enabled = enabled;
		if (!enabled)
		{
			// Disabling also unchecks visibleCheckBox, so a hidden value cannot stay checked while
			// the box is greyed out.
			this.visibleCheckBox.Checked = false;
		}
		this.tagTextBox.Enabled = enabled;
		this.confirmButton.Enabled = enabled;
		this.descriptionTextBox.Enabled = enabled;
		this.lengthComboBox.Enabled = enabled;
		this.byteOrderComboBox.Enabled = enabled;
		this.scaleModeComboBox.Enabled = enabled;
		this.optionComboBox.Enabled = enabled;
		this.signedCheckBox.Enabled = enabled;
		this.signalTypeComboBox.Enabled = enabled;
		this.maxNumeric.Enabled = enabled;
		this.stepNumeric.Enabled = enabled;
		this.filterComboBox.Enabled = enabled;
		this.sourceComboBox.Enabled = enabled;
		this.callTypeComboBox.Enabled = enabled;
		// groupComboBox ignores the enabled argument. It is off while pulse is checked, and
		// otherwise on only when CounterMode is 0. For example, with pulse unchecked and
		// CounterMode 1, it stays disabled.
		if (this.pulseCheckBox.Checked)
		{
			this.groupComboBox.Enabled = false;
		}
		else
		{
			this.groupComboBox.Enabled = (this.tagSource.CounterMode == 0);
		}
		this.retainCheckBox.Enabled = enabled;
		this.sourceSelectComboBox.Enabled = enabled;
		if (enabled)
		{
			// Re-enabling does not simply turn holdComboBox on. It restores the result of the last
			// lengthComboBox text check that OnSecondaryTextChanged stored in lengthIsTone.
			this.holdComboBox.Enabled = this.lengthIsTone;
			return;
		}
		// When disabling, holdComboBox is turned off whatever lengthIsTone holds.
		this.holdComboBox.Enabled = false;
	}

	/// <summary>
	/// parityComboBox is updated before triggerComboBox. triggerComboBox is enabled only when IsTone
	/// accepts the format text.
	/// </summary>
	private void OnFormatChanged(object sender, EventArgs e)
	{
		this.UpdateParityEnabled();
		// The trigger box depends on the same IsTone test that OnLengthChanged applies to the
		// length text.
		if (Placeholders.IsTone(this.formatComboBox.Text))
		{
			this.triggerComboBox.Enabled = true;
			return;
		}
		this.triggerComboBox.Enabled = false;
	}

	private void OnLengthChanged(object sender, EventArgs e)
	{
		// While pulseCheckBox is checked, holdComboBox stays disabled and lengthIsTone is left as
		// it was.
		if (this.pulseCheckBox.Checked)
		{
			// Pulse takes priority over the length text: hold stays off until SetControlsEnabled
			// restores it from lengthIsTone.
			this.holdComboBox.Enabled = false;
			return;
		}
		if (Placeholders.IsTone(this.lengthComboBox.Text))
		{
			this.holdComboBox.Enabled = true;
			// lengthIsTone records this result, so SetControlsEnabled can restore holdComboBox
			// later without checking the text again.
			this.lengthIsTone = true;
			return;
		}
		this.holdComboBox.Enabled = false;
		this.lengthIsTone = false;
	}

	private void UpdateParityEnabled()
	{
		// Parity is disabled whenever the format text is a DCS code, and enabled for any other
		// text, including an empty one.
		this.parityComboBox.Enabled = !Placeholders.IsDcsCode(this.formatComboBox.Text);
	}

	/// <summary>
	/// swapCheckBox is disabled when the device is the Folder.NoneId() value, the same value
	/// ApplyAnalogSettings stores when no device is selected. Without an int selection the check
	/// box keeps its current state.
	/// </summary>
	private void OnDeviceSelected(object sender, EventArgs e)
	{
		if (this.deviceComboBox.SelectedValue is int)
		{
			// For example, choosing the device whose value equals Folder.NoneId() disables
			// swapCheckBox, and any other int value enables it.
			this.swapCheckBox.Enabled = ((int)this.deviceComboBox.SelectedValue != Folder.NoneId());
		}
	}
}
