/*
 * Shows, hides and rearranges the rows of the options panel from capability flags on the option
 * objects and from the current signal type. RefreshOptions is the entry point: it moves itself
 * onto the UI thread, holds isBusy while it reloads settings and runs one reload per signal type,
 * then rebinds the channel list. The digital and analog visibility methods AND each flag with a
 * signal-type test, so their controls hide for any other type. UpdateMixedVisibility reads the
 * same control groups from digitalOptions alone. SwapRows moves controls between rows of
 * mainLayout when some optional rows are shown.
 */
using System;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;

public sealed partial class OptionsPanel : UserControl
{
	private void UpdateCommonVisibility()
	{
		bool levelVisible = channelOptions.HasEdge;
		// The chained assignment gives levelLabel and edgeComboBox one value, so a label never
		// shows without its editor; the same pairing is used throughout this file.
		this.levelLabel.Visible = (this.edgeComboBox.Visible = levelVisible);
		bool logVisible = channelOptions.__nfcb8e11f2cec0ebcc3c89a3c();
		this.logLabel.Visible = (this.channelComboBox.Visible = logVisible);
		this.logCheckBox.Visible = channelOptions.HasLog;
		this.hiddenCheckBox.Visible = channelOptions.HasHidden;
		this.pulseCheckBox.Visible = channelOptions.HasPulse;
		this.addressLabel.Visible = (this.bitComboBox.Visible = channelOptions.HasBit);
		// Visibility above follows channelOptions, but the label text is picked from
		// defaultOptions. The first text is used only when the type is Digital and both
		// defaultOptions checks return true; any other case gets the second text.
		if (this.GetSignalType().Equals(SignalTypes.Digital) && defaultOptions.__nfcb8e11f2cec0ebcc3c89a3c() && defaultOptions.__n378c588993147283fd0d6767())
		{
			this.logLabel.Text = ResourceText.GetText(3684);
		}
		else
		{
			this.logLabel.Text = ResourceText.GetText(3584);
		}
		// Both need supportsDuplex as well as the channel flag, so without duplex support these
		// stay hidden even when the channel offers the feature.
		this.stopCheckBox.Visible = (this.supportsDuplex && channelOptions.HasAutoStop);
		this.startCheckBox.Visible = (this.supportsDuplex && channelOptions.HasAutoStart);
		this.nameLabel.Visible = (this.nameTextBox.Visible = channelOptions.HasLowLimit);
		this.sourceLabel2.Visible = (this.scaleComboBox.Visible = channelOptions.HasScale);
		this.unitLabel2.Visible = (this.descriptionTextBox.Visible = channelOptions.HasHighLimit);
		this.indexLabel.Visible = (this.scaleModeComboBox.Visible = channelOptions.HasScaleMode);
		this.minValueLabel.Visible = (this.maxNumeric.Visible = channelOptions.HasMax);
		this.maxValueLabel.Visible = (this.stepNumeric.Visible = channelOptions.HasStep);
		// Digital caps maxNumeric at 495 and clears its maximum text; Analog and every other type
		// get 510 plus a resource text.
		if (this.GetSignalType().Equals(SignalTypes.Digital))
		{
			this.maxNumeric.MaximumText = string.Empty;
			this.maxNumeric.Maximum = 495m;
		}
		else
		{
			this.maxNumeric.MaximumText = ResourceText.GetText(3655);
			this.maxNumeric.Maximum = 510m;
		}
		// These set which members of the bound items the combo box displays and returns as
		// SelectedValue; RebindFilterList depends on that when it assigns an int to SelectedValue.
		this.filterComboBox.DisplayMember = StringTable.Get(1570205239);
		this.filterComboBox.ValueMember = StringTable.Get(1570205193);
		this.precisionLabel.Visible = (this.signalTypeComboBox.Visible = channelOptions.HasSignalType);
	}
	/// <summary>
	/// Every flag here is ANDed with the Digital test, so for any other signal type this whole
	/// group is hidden.
	/// </summary>
	private void UpdateDigitalVisibility()
	{
		bool digital = this.GetSignalType().Equals(SignalTypes.Digital);
		this.alarmCheckBox.Visible = (defaultOptions.HasAlarm && digital);
		this.ApplyMaximum(false);
		this.alarmLabel.Visible = (this.minNumeric.Visible = (defaultOptions.HasMin && digital));
		this.commentLabel.Visible = (this.alarmComboBox.Visible = (defaultOptions.HasAlarmLevel && digital));
		this.readOnlyCheckBox.Visible = (defaultOptions.HasReadOnly && digital);
		this.visibleCheckBox.Visible = (defaultOptions.HasVisible && digital);
		this.groupLabel.Visible = (this.groupSelectComboBox.Visible = (defaultOptions.HasGroupSelect && digital));
		this.latchCheckBox.Visible = (defaultOptions.HasLatch && digital);
		this.resetCheckBox.Visible = (defaultOptions.HasValueRange && digital);
		this.eventLabel.Visible = (this.eventComboBox.Visible = (defaultOptions.HasEvent && digital));
		this.counterLabel.Visible = (this.counterComboBox.Visible = (defaultOptions.HasCounter && digital));
		this.rateLabel.Visible = (this.rateComboBox.Visible = (defaultOptions.HasRate && digital));
		this.pulseLabel.Visible = (this.pulseComboBox.Visible = (defaultOptions.HasResetMode && digital));
		// In this view these two check boxes are always hidden, whatever the flags say.
		this.noiseCheckBox.Visible = (this.commentCheckBox.Visible = false);
		this.valueLabel.Visible = (this.valueComboBox.Visible = (defaultOptions.HasCounterMode() && digital));
		this.filterCheckBox.Visible = (defaultOptions.HasFilter && digital);
		this.scaleLabel.Visible = (this.displayComboBox.Visible = (defaultOptions.HasDisplay && digital));
		this.enableCheckBox.Visible = (defaultOptions.HasEnable && digital);
		// The row swap runs only when the enable check box is shown. Controls.Find with true also
		// searches nested children, and FirstOrDefault yields null when nothing matches, which
		// SwapRows treats as no-op.
		if (defaultOptions.HasEnable && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205249), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205305), true)), null);
		}
		this.invertCheckBox.Visible = (defaultOptions.HasInvert && digital);
		if (defaultOptions.HasInvert && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205322), true)), null);
		}
		this.simulateCheckBox.Visible = (defaultOptions.HasSimulate && digital);
		if (defaultOptions.HasSimulate && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205355), true)), null);
		}
		this.offsetLabel.Visible = (this.callTypeComboBox.Visible = (defaultOptions.HasCallType && digital));
		this.widthLabel.Visible = (this.groupComboBox.Visible = (defaultOptions.HasGroup && digital));
		this.swapLabel.Visible = (this.sourceComboBox.Visible = (defaultOptions.HasSource && digital));
		this.retainCheckBox.Visible = (defaultOptions.HasRetain && digital);
		this.stepLabel.Visible = (this.filterComboBox.Visible = (defaultOptions.HasSignalKind && digital));
		// A document is created from the project's factory on each call, and its result decides
		// whether any of the mapping controls may appear at all.
		if (projectContext.GetFactory().CreateDocument().__nc45bafce91df889133d75f48())
		{
			this.debounceCheckBox.Visible = (defaultOptions.HasMapping && digital);
			this.debounceLabel.Visible = (this.mappingComboBox.Visible = (defaultOptions.HasMappingValue && digital));
			this.statusLabel.Visible = (this.mappingSourceComboBox.Visible = (defaultOptions.HasMappingSource() && digital));
			this.autoCheckBox.Visible = (defaultOptions.HasMapping && digital);
			this.manualCheckBox.Visible = (defaultOptions.HasManual() && digital);
			this.holdCheckBox.Visible = (defaultOptions.HasHold && digital);
			this.mappingLabel.Visible = (this.mappingTargetComboBox.Visible = (defaultOptions.HasMappingTarget() && digital));
			// UpdateControlStates is called with null sender and args, as if from an event; it
			// runs only on this branch, and the return skips the hide block below.
			this.UpdateControlStates(null, null);
			return;
		}
		// Reached only when the document check fails: each label and editor is hidden on its own
		// line, with no flag consulted.
		this.debounceCheckBox.Visible = false;
		this.debounceLabel.Visible = false;
		this.mappingComboBox.Visible = false;
		this.statusLabel.Visible = false;
		this.mappingSourceComboBox.Visible = false;
		this.autoCheckBox.Visible = false;
		this.manualCheckBox.Visible = false;
		this.holdCheckBox.Visible = false;
		this.mappingLabel.Visible = false;
		this.mappingTargetComboBox.Visible = false;
	}
	private void UpdateAnalogVisibility()
	{
		bool analog = this.GetSignalType().Equals(SignalTypes.Analog);
		// alarmCheckBox is set only when the type is Analog; otherwise it keeps whatever value
		// another visibility method gave it.
		if (analog) this.alarmCheckBox.Visible = analogOptions.HasAlarm;
		this.modeLabel.Visible = (this.modeComboBox.Visible = (analogOptions.HasMode && analog));
		this.minLabel.Visible = (this.minComboBox.Visible = (analogOptions.HasMinSelect && analog));
		this.rangeLabel.Visible = (this.maxComboBox.Visible = (analogOptions.HasMaxSelect && analog));
		this.unitLabel.Visible = (this.typeComboBox.Visible = (analogOptions.HasType && analog));
		this.dataLabel.Visible = (this.addressComboBox.Visible = (analogOptions.HasAddress && analog));
		this.rangeCheckBox.Visible = (this.offsetNumeric.Visible = (analogOptions.HasRange && analog));
		this.extendedCheckBox.Visible = (analogOptions.HasScan && analog);
		this.priorityLabel.Visible = (this.categoryComboBox.Visible = (analogOptions.HasCategory && analog));
		this.categoryLabel.Visible = (this.categoryValueComboBox.Visible = (analogOptions.HasSubCategory && analog));
		// The list is refilled and reset to its first entry on every call, even when the interval
		// controls end up hidden, so a prior selection is lost.
		this.FillIntervalItems(true);
		this.bitLabel.Visible = (this.formatComboBox.Visible = (analogOptions.HasFormat && analog));
		this.formatLabel.Visible = (this.deviceComboBox.Visible = (analogOptions.HasDevice && analog));
		this.byteOrderLabel.Visible = (this.parityComboBox.Visible = (analogOptions.HasParity && analog));
		this.swapCheckBox.Visible = (analogOptions.HasSwap && analog);
		// formatComboBox, triggerComboBox, lengthComboBox and holdComboBox, with their labels, all
		// follow the one HasFormat flag.
		this.edgeLabel.Visible = (this.triggerComboBox.Visible = (analogOptions.HasFormat && analog));
		// Six controls share one value through a single chained assignment.
		this.sampleLabel.Visible = (this.intervalComboBox.Visible = (this.intervalLabel.Visible = (this.intervalNumeric.Visible = (this.limitLabel.Visible = (this.limitComboBox.Visible = (analogOptions.HasInterval && analog))))));
		if (analogOptions.HasInterval && analog)
		{
			// Each of these three swaps also passes a companion, so a third control is moved into
			// the anchor's row along with the target.
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205377), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205424), true)));
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205411), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570201878), true)));
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570201861), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570201916), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570201939), true)));
		}
		this.sourceSelectLabel.Visible = (this.sourceSelectComboBox.Visible = (analogOptions.HasSourceSelect && analog));
		this.deviceLabel.Visible = (this.lengthComboBox.Visible = (analogOptions.HasFormat && analog));
		this.lengthLabel.Visible = (this.byteOrderComboBox.Visible = (analogOptions.HasByteOrder && analog));
		this.signedCheckBox.Visible = (analogOptions.HasSigned && analog);
		this.triggerLabel.Visible = (this.holdComboBox.Visible = (analogOptions.HasFormat && analog));
		// Item loading tests HasFormat alone, without the Analog test, so the lists are refilled
		// even when their combo boxes are hidden.
		if (analogOptions.HasFormat)
		{
			this.formatComboBox.Items.Clear();
			this.formatComboBox.Items.AddRange(this.analogOptions.FormatRule.GetToneItems());
			this.lengthComboBox.Items.Clear();
			this.lengthComboBox.Items.AddRange(this.analogOptions.FormatRule.GetToneItems());
			if (analogOptions.FormatRule.CustomizeEnable)
			{
				// DropDown lets the user type a value not in the list; the return only skips the
				// DropDownList branch, which limits entry to listed items.
				this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				return;
			}
			this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
	/// <summary>
	/// Only anchor is checked for null; target must be in mainLayout. Worked case: anchor at row 4,
	/// target at row 7. The control in column 1 of row 4 goes to row 7 and target takes row 4; then
	/// the control found in column 2 of row 4 goes to row 7 and companion, when given, takes row 4.
	/// Anchor only marks the row.
	/// </summary>
	public void SwapRows(Control anchor, Control target, Control companion)
	{
		if (anchor == null)
		{
			return;
		}
		int anchorRow = this.mainLayout.GetRow(anchor);
		int targetRow = this.mainLayout.GetRow(target);
		// When both already share a row there is nothing to exchange, and the moves below would
		// put controls back into the same row.
		if (anchorRow == targetRow)
		{
			return;
		}
		Control control = this.mainLayout.GetControlFromPosition(1, anchorRow);
		this.mainLayout.SetRow(target, anchorRow);
		if (control != null)
		{
			this.mainLayout.SetRow(control, targetRow);
		}
		// Column 2 is read only after target has moved into the anchor row.
		control = this.mainLayout.GetControlFromPosition(2, anchorRow);
		if (companion != null)
		{
			this.mainLayout.SetRow(companion, anchorRow);
		}
		if (control != null)
		{
			this.mainLayout.SetRow(control, targetRow);
		}
	}
	/// <summary>
	/// Unlike the digital and analog methods, no signal-type test is applied: every flag comes
	/// straight from digitalOptions and covers both control groups. alarmCheckBox is not touched
	/// here.
	/// </summary>
	private void UpdateMixedVisibility()
	{
		this.ApplyMaximum(false);
		this.alarmLabel.Visible = (this.minNumeric.Visible = digitalOptions.HasMin);
		this.commentLabel.Visible = (this.alarmComboBox.Visible = digitalOptions.HasAlarmLevel);
		this.readOnlyCheckBox.Visible = digitalOptions.HasReadOnly;
		this.visibleCheckBox.Visible = digitalOptions.HasVisible;
		this.groupLabel.Visible = (this.groupSelectComboBox.Visible = digitalOptions.HasGroupSelect);
		this.latchCheckBox.Visible = digitalOptions.HasLatch;
		this.resetCheckBox.Visible = digitalOptions.HasValueRange;
		this.eventLabel.Visible = (this.eventComboBox.Visible = digitalOptions.HasEvent);
		this.counterLabel.Visible = (this.counterComboBox.Visible = digitalOptions.HasCounter);
		this.rateLabel.Visible = (this.rateComboBox.Visible = digitalOptions.HasRate);
		this.pulseLabel.Visible = (this.pulseComboBox.Visible = digitalOptions.HasResetMode);
		// Here filterCheckBox is always hidden, where the digital view follows HasFilter and hides
		// commentCheckBox instead.
		this.noiseCheckBox.Visible = (this.filterCheckBox.Visible = false);
		this.valueLabel.Visible = (this.valueComboBox.Visible = digitalOptions.HasCounterMode());
		this.scaleLabel.Visible = (this.displayComboBox.Visible = digitalOptions.HasDisplay);
		this.enableCheckBox.Visible = digitalOptions.HasEnable;
		this.invertCheckBox.Visible = digitalOptions.HasInvert;
		this.simulateCheckBox.Visible = digitalOptions.HasSimulate;
		// Only the invert and simulate rows are swapped in this view; the enable row and the three
		// interval swaps are not applied.
		if (digitalOptions.HasInvert)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205322), true)), null);
		}
		if (digitalOptions.HasSimulate)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.Get(1570205355), true)), null);
		}
		this.offsetLabel.Visible = (this.callTypeComboBox.Visible = digitalOptions.HasCallType);
		this.widthLabel.Visible = (this.groupComboBox.Visible = digitalOptions.HasGroup);
		this.swapLabel.Visible = (this.sourceComboBox.Visible = digitalOptions.HasSource);
		this.retainCheckBox.Visible = digitalOptions.HasRetain;
		this.stepLabel.Visible = (this.filterComboBox.Visible = digitalOptions.HasSignalKind);
		if (projectContext.GetFactory().CreateDocument().__nc45bafce91df889133d75f48())
		{
			this.debounceCheckBox.Visible = digitalOptions.HasMapping;
			this.debounceLabel.Visible = (this.mappingComboBox.Visible = digitalOptions.HasMappingValue);
			this.statusLabel.Visible = (this.mappingSourceComboBox.Visible = digitalOptions.HasMappingSource());
			this.autoCheckBox.Visible = digitalOptions.HasMapping;
			this.manualCheckBox.Visible = digitalOptions.HasManual();
			this.holdCheckBox.Visible = digitalOptions.HasHold;
			this.mappingLabel.Visible = (this.mappingTargetComboBox.Visible = digitalOptions.HasMappingTarget());
			this.UpdateControlStates(null, null);
		}
		else
		{
			this.debounceCheckBox.Visible = false;
			this.debounceLabel.Visible = false;
			this.mappingComboBox.Visible = false;
			this.statusLabel.Visible = false;
			this.mappingSourceComboBox.Visible = false;
			this.autoCheckBox.Visible = false;
			this.manualCheckBox.Visible = false;
			this.holdCheckBox.Visible = false;
			this.mappingLabel.Visible = false;
			this.mappingTargetComboBox.Visible = false;
		}
		this.modeLabel.Visible = (this.modeComboBox.Visible = digitalOptions.HasMode);
		this.minLabel.Visible = (this.minComboBox.Visible = digitalOptions.HasMinSelect);
		this.rangeLabel.Visible = (this.maxComboBox.Visible = digitalOptions.HasMaxSelect);
		this.unitLabel.Visible = (this.typeComboBox.Visible = digitalOptions.HasType);
		this.dataLabel.Visible = (this.addressComboBox.Visible = digitalOptions.HasAddress);
		this.rangeCheckBox.Visible = (this.offsetNumeric.Visible = digitalOptions.HasRange);
		this.extendedCheckBox.Visible = digitalOptions.HasScan;
		this.priorityLabel.Visible = (this.categoryComboBox.Visible = digitalOptions.HasCategory);
		this.categoryLabel.Visible = (this.categoryValueComboBox.Visible = digitalOptions.HasSubCategory);
		// The short list with two entries is used here, against five in the analog view.
		this.FillIntervalItems(false);
		this.sourceSelectLabel.Visible = (this.sourceSelectComboBox.Visible = digitalOptions.HasSourceSelect);
		this.bitLabel.Visible = (this.formatComboBox.Visible = digitalOptions.HasFormat);
		this.formatLabel.Visible = (this.deviceComboBox.Visible = digitalOptions.HasDevice);
		this.byteOrderLabel.Visible = (this.parityComboBox.Visible = digitalOptions.HasParity);
		this.swapCheckBox.Visible = digitalOptions.HasSwap;
		this.edgeLabel.Visible = (this.triggerComboBox.Visible = digitalOptions.HasFormat);
		this.sampleLabel.Visible = (this.intervalComboBox.Visible = (this.intervalLabel.Visible = (this.intervalNumeric.Visible = (this.limitLabel.Visible = (this.limitComboBox.Visible = digitalOptions.HasInterval)))));
		this.deviceLabel.Visible = (this.lengthComboBox.Visible = digitalOptions.HasFormat);
		this.lengthLabel.Visible = (this.byteOrderComboBox.Visible = digitalOptions.HasByteOrder);
		this.signedCheckBox.Visible = digitalOptions.HasSigned;
		this.triggerLabel.Visible = (this.holdComboBox.Visible = digitalOptions.HasFormat);
		if (digitalOptions.HasFormat)
		{
			this.formatComboBox.Items.Clear();
			this.formatComboBox.Items.AddRange(this.digitalOptions.FormatRule.GetToneItems());
			this.lengthComboBox.Items.Clear();
			this.lengthComboBox.Items.AddRange(this.digitalOptions.FormatRule.GetToneItems());
			if (digitalOptions.FormatRule.CustomizeEnable)
			{
				this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				return;
			}
			this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
	/// <summary>
	/// Both lists start with the same two texts, so indexes 0 and 1 mean the same in either.
	/// Neither list is empty, so index 0 is always valid.
	/// </summary>
	private void FillIntervalItems(bool fullList)
	{
		this.intervalComboBox.Items.Clear();
		if (fullList)
		{
			this.intervalComboBox.Items.AddRange(new object[]
			{
				ResourceText.GetText(3687),
				ResourceText.GetText(3688),
				ResourceText.GetText(3689),
				ResourceText.GetText(3690),
				ResourceText.GetText(3691)
			});
		}
		else
		{
			this.intervalComboBox.Items.AddRange(new object[]
			{
				ResourceText.GetText(3687),
				ResourceText.GetText(3688)
			});
		}
		this.intervalComboBox.SelectedIndex = 0;
	}
	private void RebindFilterList(int defaultValue)
	{
		// The same list instance is cleared and refilled rather than replaced.
		this.resultItems.Clear();
		// Values run 0 to 2. On Analog, 0 is added only with HasFormat. Every other type always
		// gets 0 and 2, but drops 1 when defaultOptions.HasVisible is set and visibleCheckBox is
		// checked.
		if (this.GetSignalType().Equals(SignalTypes.Analog))
		{
			if (this.analogOptions.HasFormat)
			{
				this.resultItems.Add(new ResultItem(0, ResourceText.GetText(3656)));
			}
			this.resultItems.Add(new ResultItem(1, ResourceText.GetText(3616)));
			this.resultItems.Add(new ResultItem(2, ResourceText.GetText(3617)));
		}
		else
		{
			this.resultItems.Add(new ResultItem(0, ResourceText.GetText(3615)));
			if (!defaultOptions.HasVisible || !this.visibleCheckBox.Checked)
			{
				this.resultItems.Add(new ResultItem(1, ResourceText.GetText(3616)));
			}
			this.resultItems.Add(new ResultItem(2, ResourceText.GetText(3617)));
		}
		// Assigning the same list object again does not make the combo box reread it, so the
		// binding's CurrencyManager is refreshed to pick up the new items.
		this.filterComboBox.DataSource = this.resultItems;
		((CurrencyManager)this.filterComboBox.BindingContext[this.filterComboBox.DataSource]).Refresh();
		// When no item has defaultValue, SelectedValue reads back null and the first item is
		// chosen. Example: Digital with the visible box checked and defaultValue 1 gives items 0
		// and 2, so selection falls to value 0.
		this.filterComboBox.SelectedValue = defaultValue;
		if (this.filterComboBox.SelectedValue == null && this.filterComboBox.Items.Count > 0)
		{
			this.filterComboBox.SelectedIndex = 0;
		}
	}
	private void RefreshOptions()
	{
		// Invoke runs this method again on the UI thread and blocks the caller until it finishes.
		if (base.InvokeRequired)
		{
			MethodInvoker method = new MethodInvoker(this.RefreshOptions);
			base.Invoke(method);
			return;
		}
		// Without a window handle nothing is loaded or shown.
		if (!base.IsHandleCreated)
		{
			return;
		}
		// isBusy stays true through every reload step below and is cleared only after the channel
		// list is rebound.
		this.isBusy = true;
		// Runs before the reload so supportsDuplex is current for any step that reads it, such as the
		// stop and start check boxes in UpdateCommonVisibility.
		this.CheckDuplexSupport();
		this.LoadFromSettings();
		// Digital and Analog each get their own reload; every other signal type goes to the mixed
		// reload.
		if (this.GetSignalType() == SignalTypes.Digital)
		{
			this.ReloadListsAndStates();
		}
		else if (this.GetSignalType().Equals(SignalTypes.Analog))
		{
			this.ReloadAnalogOptions();
		}
		else
		{
			this.ReloadMixedOptions();
		}
		// True is passed exactly when highLimit equals lowLimit.
		this.SetCheckboxStates(this.highLimit == this.lowLimit);
		// The channel list is rebound last, after the type-specific reload has run.
		this.RebindChannelList();
		this.isBusy = false;
	}
}
