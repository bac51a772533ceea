/*
 * Event handlers for a WinForms options panel that edits a tag source's limits, signal type,
 * counter mode, channel list and related check boxes. The limit text boxes are clamped against
 * ResolveSource().GetLow..GetHigh through ClampToRange and stored in the shared lowLimit and
 * highLimit fields. Whether the two limits are equal drives SetCheckboxStates, which calls
 * RebindValueList, which sets filterCheckBox. Choosing a signal type swaps channelOptions among
 * defaultOptions, analogOptions and digitalOptions, reloads the matching lists and raises
 * valueChanged. ProcessCmdKey filters keystrokes in the numeric text boxes and the two format
 * combos, and isBusy suppresses the channel-list rebuild and the write-back to tagSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using BFDX.DP015P2.BaseClass.Datas;

public sealed partial class OptionsPanel : UserControl
{
    private void UpdateComboEnabled(object sender, System.EventArgs e)
    {
        ComboBox cb = this.sourceComboBox;

        // The bool operator & evaluates both operands, so the project flag is read even when
        // readOnlyCheckBox is unchecked. The combo is usable only when both are true.
        cb.Enabled = readOnlyCheckBox.Checked &
                        projectContext.GetSession().GetProject().__n5f55e48c2d94568c3fd06611();

        // A disabled combo is snapped back to its first item, if it has any, so it never shows a
        // stale choice while locked.
        if (cb.Enabled == false && cb.Items.Count > 0)
            cb.SelectedIndex = 0;
    }

    private void OnEnableCheckChanged(object sender, System.EventArgs e)
    {
        // A sender that is not a CheckBox changes nothing. Unchecking the sender disables
        // invertCheckBox but leaves its Checked state as it was.
        CheckBox target = sender as CheckBox;

        if (target != null)
        {
            invertCheckBox.Enabled = target.Checked;
        }
    }

    /// <summary>
    /// Keeps lowLimit plus the typed amount inside the source's GetLow..GetHigh range by adjusting the
    /// amount; lowLimit 10, GetLow 0, GetHigh 100 and a typed 95 gives 90. Unparsable text becomes 0 and
    /// is written back.
    /// </summary>
    private void ValidateAmountText(object sender, System.ComponentModel.CancelEventArgs e)
    {
        TextBox target = sender as TextBox;

        if (target != null)
        {
            decimal value = 0;

            // Both bounds are tested on lowLimit + value, so the typed text is an offset from
            // lowLimit. For example, lowLimit 10, GetLow 20 and a typed 5 give 15, which is below
            // 20, so value becomes 20 - 10 = 10.
            if (decimal.TryParse(target.Text, out value))
            {
                if (lowLimit + value < (decimal)ResolveSource().GetLow())
                {
                    value = (decimal)ResolveSource().GetLow() - lowLimit;
                }
                else if (lowLimit + value > (decimal)ResolveSource().GetHigh())
                {
                    value = (decimal)ResolveSource().GetHigh() - lowLimit;
                }
            }

            // The format "0.####" drops trailing zeros and rounds to four decimals, so 2.50000 is
            // shown as 2.5 and 1.23456 as 1.2346.
            target.Text = value.ToString("0.####");
        }
    }

    /// <summary>
    /// tagTextBox holds the amount, descriptionTextBox the resulting high limit. For example,
    /// lowLimit 10, amount 95 and GetHigh 100 give 105, which is clamped to 100; descriptionTextBox
    /// then shows 100 and tagTextBox is rewritten to 90.
    /// </summary>
    private void RecalculateTotals(object sender, System.EventArgs e)
    {
        decimal value;

        // Text that cannot be parsed counts as an amount of 0, so highLimit starts out equal to
        // lowLimit.
        if (!decimal.TryParse(tagTextBox.Text, out value))
        {
            value = new decimal(0);
        }

        highLimit = lowLimit + value;

        // The value is round-tripped through text, which rounds it to four decimals and applies
        // ClampToRange's zero rule. With lowLimit 0, amount 0 and GetLow 5, highLimit becomes 5
        // and tagTextBox then shows 5.
        highLimit = ClampToRange(highLimit.ToString("0.####"));

        descriptionTextBox.Text = highLimit.ToString("0.####");

        tagTextBox.Text = (highLimit - lowLimit).ToString("0.####");

        // Equal limits lock the alarm and start boxes; this also rebinds the value list.
        SetCheckboxStates(highLimit == lowLimit);

        // Only for signal types other than Digital, and only when the analog options have a
        // format, lengthComboBox copies the text of formatComboBox.
        if (GetSignalType() != SignalTypes.Digital)
        {
            if (analogOptions.HasFormat)
            {
                lengthComboBox.Text = formatComboBox.Text;
            }
        }
    }

    /// <summary>
    /// With equal limits, alarm and start are cleared and locked and reset is offered. With
    /// different limits, reset is cleared and locked, and alarm and start are enabled unless the
    /// counter mode is 2; their Checked state is left untouched in that case.
    /// </summary>
    private void SetCheckboxStates(bool limitsEqual)
    {
        if (limitsEqual)
        {
            alarmCheckBox.Checked = false;
            alarmCheckBox.Enabled = false;
            startCheckBox.Checked = false;
            startCheckBox.Enabled = false;
            resetCheckBox.Enabled = true;
        }
        else
        {
            bool icol = false;

            // The is-int test covers a null or non-int SelectedValue before binding; either one
            // counts as not mode 2.
            if (valueComboBox.SelectedValue is int)
            {
                icol = (int)valueComboBox.SelectedValue == 2;
            }

            alarmCheckBox.Enabled = !icol;

            startCheckBox.Enabled = !icol;

            resetCheckBox.Enabled = false;

            resetCheckBox.Checked = false;
        }

        RebindValueList(limitsEqual);
    }

    /// <summary>
    /// Parses the text and clamps it to GetLow..GetHigh; unparsable text and exact zero both return GetLow,
    /// so 0 never survives unless GetLow is itself 0.
    /// </summary>
    private decimal ClampToRange(string text)
    {
        decimal result;
        if (!decimal.TryParse(text, out result))
        {
            result = new decimal(0);
        }

        // Zero is tested before the range, so with GetLow -10 the text "0" returns -10 rather than
        // 0. Otherwise, 150 with GetHigh 100 returns 100.
        if (result == new decimal(0))
        {
            return (decimal)ResolveSource().GetLow();
        }
        else if (result > (decimal)ResolveSource().GetHigh())
        {
            result = (decimal)ResolveSource().GetHigh();
        }
        else if (result < (decimal)ResolveSource().GetLow())
        {
            result = (decimal)ResolveSource().GetLow();
        }
        return result;
    }

    private void OnAmountValidated(object sender, CancelEventArgs e)
    {
        // The clamped value goes to lowLimit when the sender is nameTextBox and to highLimit for
        // any other text box. tagTextBox is not recomputed here.
        TextBox target = sender as TextBox;

        if (target != null)
        {
            decimal value = ClampToRange(target.Text);
            // The box is rewritten with the clamped value, so "150" with GetHigh 100 reads 100
            // after validation.
            target.Text = value.ToString("0.####");

            if (target == nameTextBox)
            {
                lowLimit = value;
            }
            else
            {
                highLimit = value;
            }

            SetCheckboxStates(highLimit == lowLimit);
        }
    }

    private void UpdateLimitControlState(object sender, System.EventArgs e)
    {
        // While pulse is checked the step control is always locked. Otherwise, for an analog edge
        // it is usable only while maxNumeric is below its Maximum; for any other edge it is always
        // usable.
        if (!pulseCheckBox.Checked)
        {
            if (tagSource.Edge ==
                SignalTypes.Analog)
            {
                stepNumeric.Enabled = (maxNumeric.Value != maxNumeric.Maximum);
            }
            else
            {
                stepNumeric.Enabled = true;
            }
        }
        else
        {
            stepNumeric.Enabled = false;
        }
    }

    private void FormatComboText(object sender, CancelEventArgs e)
    {
        ComboBox target = sender as ComboBox;

        if (target != null)
        {
            // Only a visible combo is passed through analogOptions.FormatRule.FormatValue; a
            // hidden combo keeps its raw text.
            if (target.Visible)
            {
                target.Text = analogOptions.FormatRule.FormatValue(target.Text);
            }
        }
    }

    private void RefreshDependentState(object sender, System.EventArgs e)
    {
        UpdateRangeEnabled();
    }

    /// <summary>
    /// offsetNumeric simply follows rangeCheckBox. RefreshDependentState routes an event here.
    /// </summary>
    private void UpdateRangeEnabled()
    {
        offsetNumeric.Enabled = rangeCheckBox.Checked;
    }

    protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
    {
        // This matches only when Alt is the sole modifier held; such keys get default processing
        // untouched.
        if (ModifierKeys == Keys.Alt)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        // KeyCode strips the modifier bits from keyData, so the digit checks below also let Shift
        // or Ctrl combined with a digit through.
        KeyEventArgs e = new KeyEventArgs(keyData);
        // Keys.End through Keys.Down covers End, Home and the four arrows, which together with
        // Delete and Backspace always pass, so the user can move and erase in any field.
        if ((e.KeyCode >= Keys.End) && (e.KeyCode <= Keys.Down) || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        if (this.ActiveControl is TextBox)
        {
            TextBox textBox = this.ActiveControl as TextBox;

            if (textBox != null)
            {
                // In these three boxes only digits, a single decimal separator, and a minus in
                // tagTextBox get through. Returning true marks any other key as handled, so it
                // never reaches the box.
                if (textBox == nameTextBox || textBox == descriptionTextBox || textBox == tagTextBox)
                {
                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9
                        || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) { return base.ProcessCmdKey(ref msg, keyData); }
                    if (e.KeyCode == Keys.Decimal
                        || e.KeyCode == Keys.OemPeriod)
                    {
                        // fullstr is the text as it will be once the typed key replaces the
                        // current selection.
                        string fullstr = textBox.Text.Remove(textBox.SelectionStart,
                            textBox.SelectionLength);

                        if (fullstr.Length > 0)
                        {
                            double tmp;

                            // The culture's currency decimal separator is inserted only when the
                            // caret is past the start, no separator is present yet and the
                            // remaining text parses as a double. For example, "12" with the caret
                            // at 2 becomes "12." or "12," depending on the culture.
                            if (textBox.SelectionStart > 0
                                && fullstr.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0
                                && double.TryParse(fullstr, out tmp))
                            {

                                textBox.SelectedText =
                                    System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                            }
                        }

                        // The raw period key is always swallowed; only the separator inserted
                        // through SelectedText reaches the text.
                        return true;
                    }
                    else if (e.KeyCode == Keys.Subtract
                        || e.KeyCode == Keys.OemMinus)
                    {
                        // A minus is allowed anywhere in tagTextBox, with no position check; in
                        // nameTextBox and descriptionTextBox it falls through to the swallow
                        // below.
                        if (textBox == tagTextBox) { return base.ProcessCmdKey(ref msg, keyData); }
                    }
                    return true;
                }
            }
        }
        else if (this.ActiveControl is ComboBox)
        {
            ComboBox comboBox = this.ActiveControl as ComboBox;

            if (comboBox != null)
            {
                if (comboBox == formatComboBox || comboBox == lengthComboBox)
                {
                    string fullstr = comboBox.Text.Remove(comboBox.SelectionStart,
                            comboBox.SelectionLength);

                    if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9
                        || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) { return base.ProcessCmdKey(ref msg, keyData); }
                    if (e.KeyCode == Keys.D)
                    {
                        // D goes in only at the very start, either on empty text or with the caret
                        // at 0, and only if neither a D nor a separator is already present.
                        // Shift+D has the same KeyCode, so either case inserts an uppercase "D".
                        if (fullstr.Length == 0
                            || comboBox.SelectionStart == 0)
                        {
                            if (fullstr.IndexOf('D') < 0
                                && fullstr.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0)
                            {
                                comboBox.SelectedText = "D";
                            }
                        }

                        return true;
                    }
                    else if (e.KeyCode == Keys.N)
                    {
                        if (fullstr.Length > 2
                            && comboBox.SelectionStart > 1
                            && fullstr.IndexOf('N') < 0
                            && fullstr.IndexOf('I') < 0
                            && fullstr.IndexOf('D') == 0)
                        {
                            comboBox.SelectedText = "N";
                        }

                        return true;
                    }
                    else if (e.KeyCode == Keys.I)
                    {
                        if (fullstr.Length > 2
                            && comboBox.SelectionStart > 1
                            && fullstr.IndexOf('N') < 0
                            && fullstr.IndexOf('I') < 0
                            && fullstr.IndexOf('D') == 0)
                        {
                            comboBox.SelectedText = "I";
                        }

                        return true;
                    }
                    else if (e.KeyCode == Keys.Decimal
                        || e.KeyCode == Keys.OemPeriod)
                    {
                        double tmp;

                        // Because fullstr must parse as a double, a separator is refused once the
                        // text carries a D prefix; "D12" does not parse, whereas "12" accepts one.
                        if (fullstr.Length > 0 && comboBox.SelectionStart > 0
                            && fullstr.IndexOf(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0
                            && double.TryParse(fullstr, out tmp))
                        {
                            comboBox.SelectedText =
                                System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                        }
                        return true;
                    }

                    return true;
                }
            }
        }
        // Keys in any other control, or in text boxes outside the three above, get default
        // processing.
        return base.ProcessCmdKey(ref msg, keyData);
    }

    private void FocusPanel(object sender, System.EventArgs e)
    {
        TableLayoutPanel target = sender as TableLayoutPanel;
        if (target != null)
        {
            // A TableLayoutPanel sender calls Select on itself; any other sender is ignored.
            target.Select();
        }
    }

    private void OnSignalTypeSelected(object sender, System.EventArgs e)
    {
        // The combo's index is cast directly to SignalTypes, so the item order must match the enum
        // values. The same value goes both to the panel and to tagSource.Edge.
        SetSignalType((SignalTypes)edgeComboBox.SelectedIndex);
        tagSource.Edge =
            (SignalTypes)edgeComboBox.SelectedIndex;
        switch (GetSignalType())
        {
            case SignalTypes.Digital:
                // In each case channelOptions is swapped before UpdateLayout and before the lists
                // are reloaded, so those calls see the new options. Analog and the mixed types
                // also restore bitComboBox from tagSource.Bit.
                channelOptions = defaultOptions;
                UpdateLayout();
                ReloadListsAndStates();
                break;
            case SignalTypes.Analog:
                channelOptions = analogOptions;
                UpdateLayout();
                bitComboBox.SelectedIndex = tagSource.Bit;
                ReloadAnalogOptions();
                break;
            case SignalTypes.DigitalCompAnalog:
            case SignalTypes.AnalogCompDigital:
                channelOptions = digitalOptions;
                UpdateLayout();
                bitComboBox.SelectedIndex = tagSource.Bit;
                ReloadMixedOptions();
                break;
        }
        // The event is raised even for a signal type that matches no case, in which case
        // channelOptions is left as it was.
        RaiseSettingsChanged(this, new SettingsChangedArgs(tagSource));
    }

    private void RaiseSettingsChanged(object sender, SettingsChangedArgs e)
    {
        // When nothing is subscribed, valueChanged is null and the call is skipped.
        if (this.valueChanged != null)
        {
            valueChanged(sender, e);
        }
    }

    private void UpdateOptionState(object sender, System.EventArgs e)
    {
        // The counter combo is usable only for event index 2. For any other event it is locked and
        // put back to its first item.
        if (eventComboBox.SelectedIndex == 2)
        {
            counterComboBox.Enabled = true;
        }
        else
        {
            counterComboBox.Enabled = false;
            counterComboBox.SelectedIndex = 0;
        }
    }

    private void ValidateChannelCount(object sender, System.EventArgs e)
    {
        // With reset checked, the reset mode is restored from tagSource.ResetModeIndex and the
        // minimum is capped at 14. If the current minimum is 15, a message is shown and both the
        // control and tagSource.MinValue are set to 0 before the cap is lowered.
        if (resetCheckBox.Checked)
        {
            resetModeComboBox.Enabled = true;

            resetModeComboBox.SelectedIndex = tagSource.ResetModeIndex;

            if (minNumeric.Value == new decimal(15))
            {
                MessageBox.Show(this, ResourceText.GetText(5682));

                minNumeric.Value = new decimal(0);

                tagSource.MinValue = 0;
            }
            minNumeric.Maximum = new decimal(14);
        }
        else
        {
            // With reset unchecked, the mode combo is locked at index 0 and 15 becomes selectable
            // again.
            resetModeComboBox.Enabled = false;
            resetModeComboBox.SelectedIndex = 0;

            minNumeric.Maximum = new decimal(15);
        }
    }

    private void ConfigureValueRange(bool loadMinValue)
    {
        // When the project flag is set, or when the tag's limits are equal, reset is offered and
        // reflects tagSource.IsReset(). Otherwise reset is cleared and locked, the cap is 15, and
        // MinValue is loaded whatever loadMinValue says.
        if (projectContext.GetSession().GetProject().__n391ae35a8d1a5bdc006ff294())
        {
            ApplyMaximum(loadMinValue);
            resetCheckBox.Enabled = true;
            resetCheckBox.Checked = tagSource.IsReset();
        }
        else
        {
            if (tagSource.LowLimit ==
                tagSource.HighLimit)
            {
                ApplyMaximum(loadMinValue);
                resetCheckBox.Enabled = true;
                resetCheckBox.Checked = tagSource.IsReset();
            }
            else
            {
                resetCheckBox.Enabled = false;
                resetCheckBox.Checked = false;
                minNumeric.Maximum = new decimal(15);
                minNumeric.Value = tagSource.MinValue;
            }
        }
    }

    private void ApplyMaximum(bool loadMinValue)
    {
        // The cap is 14 when the tag is in reset mode and 15 otherwise, including when tagSource
        // is null. MinValue is loaded only when the caller asks for it.
        if (tagSource != null
            && tagSource.IsReset())
        {
            minNumeric.Maximum = new decimal(14);
        }
        else
        {
            minNumeric.Maximum = new decimal(15);
        }

        if (loadMinValue)
        {
            minNumeric.Value = tagSource.MinValue;
        }
    }

    private void LoadDataSources(object sender, System.EventArgs e)
    {
        if (modeComboBox.SelectedValue is int)
        {
            minComboBox.Enabled = true;
            maxComboBox.Enabled = true;

            // Each mode binds a pair of project lists. Mode 0 uses aoy and dal and shows the
            // interval only. Modes 1 and 2 use btk/bdk and ckp/zv and show both the interval and
            // the source select. Mode 255 binds aoy and dal with true, locks both combos on their
            // first item, hides both groups and greys the captions.
            switch ((int)modeComboBox.SelectedValue)
            {
                // Any other int mode leaves both combos enabled with their previous data sources;
                // a non-int SelectedValue changes nothing at all.
                case 0:
                    SetMinMaxLabelsEnabled(true);
                    minComboBox.DataSource = projectContext.GetSession().GetProject().aoy(false);
                    maxComboBox.DataSource = projectContext.GetSession().GetProject().dal(false);
                    SetLabelVisibility(true, false);
                    break;
                case 1:
                    SetMinMaxLabelsEnabled(true);
                    minComboBox.DataSource = projectContext.GetSession().GetProject().btk(false);
                    maxComboBox.DataSource = projectContext.GetSession().GetProject().bdk(false);
                    SetLabelVisibility(true, true);
                    break;
                case 2:
                    SetMinMaxLabelsEnabled(true);
                    minComboBox.DataSource = projectContext.GetSession().GetProject().ckp(false);
                    maxComboBox.DataSource = projectContext.GetSession().GetProject().zv(false);
                    SetLabelVisibility(true, true);
                    break;
                case 255:
                    SetMinMaxLabelsEnabled(false);
                    minComboBox.DataSource = projectContext.GetSession().GetProject().aoy(true);
                    maxComboBox.DataSource = projectContext.GetSession().GetProject().dal(true);
                    minComboBox.SelectedIndex = 0;
                    maxComboBox.SelectedIndex = 0;
                    minComboBox.Enabled = false;
                    maxComboBox.Enabled = false;
                    SetLabelVisibility(false, false);
                    break;
            }
        }
    }

    private void SetLabelVisibility(bool showInterval, bool showSourceSelect)
    {
        if (showInterval)
        {
            sampleLabel.Visible = true;
            intervalComboBox.Visible = true;
        }
        else
        {
            intervalComboBox.Visible = false;
            sampleLabel.Visible = false;
        }

        if (showSourceSelect)
        {
            sourceSelectLabel.Visible = true;
            sourceSelectComboBox.Visible = true;
        }
        else
        {
            // The source select is set to 255 before it is hidden, so a hidden selector always
            // holds that value.
            sourceSelectComboBox.SelectedValue = 255;
            sourceSelectLabel.Visible = sourceSelectComboBox.Visible = false;
        }
    }

    private void OnRefreshRequested(object sender, System.EventArgs e)
    {
        RebindDependentList();
    }

    private void RebindDependentList()
    {
        // While isBusy is set, neither the channel list nor the alarm lists are touched.
        if (isBusy)
        {
            return;
        }

        RebindChannelList();

        // With start off, each alarm that reports a hit on this source's signal type is passed
        // that type through AllowSignalType.
        if (!startCheckBox.Checked)
        {
            foreach (Alarm roamingList in
            projectContext.GetSession().GetProject().GetRoamLists())
            {
                if (roamingList.AcceptsSignalType(tagSource.Edge))
                {
                    roamingList.AllowSignalType(tagSource.Edge);
                }
            }
        }
    }

    private void RebindChannelList()
    {
        // The list is rebuilt from empty only when channelOptions reports the flag. When it does
        // not, the channel combo keeps its current items.
        if (channelOptions.__nfcb8e11f2cec0ebcc3c89a3c())
        {
            channelListItems.Clear();

            List<ChannelItem> scanLists = null;

            if (channelOptions.__nfcb8e11f2cec0ebcc3c89a3c())
            {
                scanLists = projectContext.GetSession().GetProject().GetScanLists();
            }

            // With the default-options flag on, the list opens with the fixed leading item from
            // ComboItem.CreateNone(), then the channel and alarm lists.
            if (defaultOptions.HasAutoStop)
            {
                channelListItems.Add(ComboItem.CreateNone());

                List<Alarm> roamLists = null;

                // Roam lists are added only for a Digital signal with the defaultOptions flag, and
                // then only when auto-start is off or start is checked; otherwise FromLists gets
                // null roam lists.
                if (GetSignalType() == SignalTypes.Digital
                               && defaultOptions.__n378c588993147283fd0d6767())
                {
                    if (!defaultOptions.HasAutoStart
                        || startCheckBox.Checked)
                    {
                        roamLists = projectContext.GetSession().GetProject().GetRoamLists();
                    }
                }

                if (GetSignalType() == SignalTypes.Digital)
                {
                    bool isdiscbut = false;
                    bool ispulse = false;

                    // Mode 2 always locks the channel combo. Mode 1 unlocks it only while start is
                    // checked, and in that case the scan lists are dropped, so the list holds the
                    // leading item plus roam lists alone.
                    if (valueComboBox.SelectedValue is int)
                    {
                        isdiscbut = (int)valueComboBox.SelectedValue == 1;
                        ispulse = (int)valueComboBox.SelectedValue == 2;
                    }

                    if (ispulse)
                    {
                        channelComboBox.Enabled = false;
                    }
                    else
                    {
                        channelComboBox.Enabled = !isdiscbut
                                       || startCheckBox.Checked;
                    }

                    if (isdiscbut
                        && startCheckBox.Checked)
                    {
                        scanLists = null;
                    }
                }
                else if (GetSignalType() == SignalTypes.Analog)
                {
                    // For the mixed signal types the combo's Enabled state is left as it was.
                    channelComboBox.Enabled = true;
                }

                channelListItems.AddRange(ComboItem.FromLists(scanLists, roamLists));

                // The same channelListItems instance is assigned again, which by itself does not
                // rebind the combo, so its CurrencyManager is refreshed to pick up the rebuilt
                // contents.
                channelComboBox.DataSource = channelListItems;

                (channelComboBox.BindingContext[channelComboBox.DataSource] as CurrencyManager).Refresh();
                if (GetSignalType() == SignalTypes.Digital
                    && defaultOptions.__n378c588993147283fd0d6767())
                {
                    // The selection is rebuilt from tagSource.Attenuation(). The second argument
                    // is the inverse of IsRoamList only in the digital case with the flag set, and
                    // true everywhere else.
                    channelComboBox.SelectedValue = ComboItem.ToListValue(tagSource.Attenuation(), !tagSource.IsRoamList());
                }
                else
                {
                    channelComboBox.SelectedValue = ComboItem.ToListValue(tagSource.Attenuation(), true);
                }
            }
            else
            {
                // This branch reads scanLists, which is set only when the outer check holds;
                // AddRange throws on a null list.
                List<ChannelItem> scanListsWithNone = new List<ChannelItem>();

                // channelItem leads this list ahead of the scan lists, and no roam lists are
                // passed.
                scanListsWithNone.Add(channelItem);
                scanListsWithNone.AddRange(scanLists);

                channelListItems.AddRange(ComboItem.FromLists(scanListsWithNone, null));

                channelComboBox.Enabled = true;

                channelComboBox.DataSource = channelListItems;

                (channelComboBox.BindingContext[channelComboBox.DataSource] as CurrencyManager).Refresh();

                channelComboBox.SelectedValue = ComboItem.ToListValue(tagSource.Attenuation(), true);
            }

            // A stored value that is missing from the rebuilt list leaves SelectedValue null, so
            // the first entry is selected instead.
            if (channelComboBox.SelectedValue == null
                && channelComboBox.Items.Count > 0)
            {
                channelComboBox.SelectedIndex = 0;
            }

            UpdateEnabledState();
        }
    }

    private void UpdateSubOptionVisibility(object sender, System.EventArgs e)
    {
        // Interval choices 2, 3 and 4 show the interval and limit controls together; any other
        // choice hides all four.
        if (intervalComboBox.SelectedIndex == 2
            || intervalComboBox.SelectedIndex == 3
            || intervalComboBox.SelectedIndex == 4)
        {
            intervalLabel.Visible = intervalNumeric.Visible = limitLabel.Visible = limitComboBox.Visible = true;
        }
        else
        {
            intervalLabel.Visible = intervalNumeric.Visible = limitLabel.Visible = limitComboBox.Visible = false;
        }
    }

    private void OnValueSelected(object sender, System.EventArgs e)
    {
        if (valueComboBox.SelectedValue is int)
        {
            int value = (int)valueComboBox.SelectedValue;
            bool isdiscbut = false;
            bool iskey = false;

            // Every control is first set back to its enabled default. Mode 1 then applies the
            // data-mode locks, mode 2 the disabled-mode locks, and any other mode keeps the
            // defaults. filterCheckBox is usable only for modes 1 and 2.
            ResetControlStates();

            if (value == 1)
            {
                isdiscbut = true;
                ApplyDataMode(isdiscbut);
            }
            else if (value == 2)
            {
                iskey = true;
                ApplyDisabledMode(iskey);
            }

            SetCheckboxEnabled(isdiscbut || iskey);
        }
    }

    private void ResetControlStates()
    {
        channelComboBox.Enabled = true;
        minNumeric.Enabled = true;
        pulseCheckBox.Enabled = true;
        enableCheckBox.Enabled = true;
        simulateCheckBox.Enabled = true;

        counterComboBox.Enabled = true;
        eventComboBox.Enabled = true;

        // Start and alarm follow the same rule as SetCheckboxStates: they are usable only while
        // the two limits differ.
        startCheckBox.Enabled = !(lowLimit == highLimit);
        alarmCheckBox.Enabled = !(lowLimit == highLimit);
        groupComboBox.Enabled = true;
    }

    private void ApplyDataMode(bool value)
    {
        if (value)
        {
            logCheckBox.Checked = false;
            logCheckBox.Enabled = false;
            // Mode 1 clears and locks logging, enable, invert and simulate, and locks the group on
            // GroupItem.NoneId().
            groupComboBox.SelectedValue = GroupItem.NoneId();
            groupComboBox.Enabled = false;
            enableCheckBox.Checked = false;
            invertCheckBox.Checked = false;
            simulateCheckBox.Checked = false;
            enableCheckBox.Enabled = false;
            simulateCheckBox.Enabled = false;
        }
        else
        {
            channelComboBox.Enabled = true;
            logCheckBox.Enabled = true;
            groupComboBox.Enabled = true;
            enableCheckBox.Enabled = true;
            simulateCheckBox.Enabled = true;
        }

        if (isBusy)
        {
            return;
        }

        // The current channel choice is written back to tagSource before RebindChannelList,
        // because the rebuild reselects from tagSource.Attenuation(). A scan-list item stores
        // ChannelItem.NoneId() with roam off; any other item stores its own value with roam on.
        if (ComboItem.IsScanList((int)channelComboBox.SelectedValue) == true)
        {
            tagSource.Attenuation(ChannelItem.NoneId());
            tagSource.SetRoamList(false);
        }
        else
        {
            tagSource.Attenuation((int)channelComboBox.SelectedValue);
            tagSource.SetRoamList(true);
        }
        RebindChannelList();
    }

    private void ApplyDisabledMode(bool value)
    {
        // Mode 2 clears and locks nearly every option, puts the channel combo on its first item
        // and forces the event combo to index 2.
        if (value)
        {
            logCheckBox.Checked = false;
            logCheckBox.Enabled = false;

            stopCheckBox.Checked = false;
            stopCheckBox.Enabled = false;

            channelComboBox.SelectedIndex = 0;
            channelComboBox.Enabled = false;

            startCheckBox.Checked = false;
            startCheckBox.Enabled = false;

            minNumeric.Enabled = false;

            pulseCheckBox.Checked = false;
            pulseCheckBox.Enabled = false;

            groupComboBox.SelectedValue = GroupItem.NoneId();
            groupComboBox.Enabled = false;
            enableCheckBox.Checked = false;
            invertCheckBox.Checked = false;

            simulateCheckBox.Checked = false;
            enableCheckBox.Enabled = false;
            simulateCheckBox.Enabled = false;

            alarmCheckBox.Checked = false;
            alarmCheckBox.Enabled = false;

            eventComboBox.SelectedIndex = 2;
            eventComboBox.Enabled = false;

            // The counter combo is forced to index 0 and locked after the event index is set to 2,
            // so it ends up locked whatever index 2 would otherwise allow.
            counterComboBox.SelectedIndex = 0;
            counterComboBox.Enabled = false;
        }
        else
        {
            channelComboBox.Enabled = true;
            logCheckBox.Enabled = true;
            minNumeric.Enabled = true;
            pulseCheckBox.Enabled = true;
            groupComboBox.Enabled = true;
            enableCheckBox.Enabled = true;
            simulateCheckBox.Enabled = true;
        }
    }

    private void OnNoiseCheckChanged(object sender, System.EventArgs e)
    {
    }

    private void OnCommentCheckChanged(object sender, System.EventArgs e)
    {
    }

    private void RebindValueList(bool limitsEqual)
    {
        // Equal limits always get the basic mode list. Different limits get the extended list only
        // when defaultOptions supports extended counter modes.
        if (limitsEqual)
        {
            valueComboBox.DataSource = modeItems;
        }
        else if (defaultOptions.HasExtendedCounterModes())
        {
            valueComboBox.DataSource = extendedModeItems;
        }
        else
        {
            valueComboBox.DataSource = modeItems;
        }


        // The tag's stored counter mode is reselected; if the new list lacks it, for example mode
        // 2 after switching to the basic list, the first item is taken.
        valueComboBox.SelectedValue = tagSource.CounterMode;


        if (valueComboBox.SelectedValue == null
            && valueComboBox.Items.Count > 0)
        {
            valueComboBox.SelectedIndex = 0;
        }

        // The filter box is offered only for a nonzero counter mode.
        SetCheckboxEnabled((int)valueComboBox.SelectedValue != 0);
    }

    private void SetCheckboxEnabled(bool value)
    {
        filterCheckBox.Enabled = value;
        // Disabling the filter box always clears it as well, so it is not left checked while
        // locked.
        if (!value)
        {
            filterCheckBox.Checked = false;
        }
    }

    /// <summary>
    /// The mapping controls are usable only while debounce is checked and enabled; debounce is
    /// disabled when the project has no mapping.
    /// </summary>
    private void UpdateControlStates(object sender, System.EventArgs e)
    {
        bool enabled = debounceCheckBox.Enabled && debounceCheckBox.Checked;

        mappingComboBox.Enabled = mappingSourceComboBox.Enabled = mappingTargetComboBox.Enabled = enabled;
        autoCheckBox.Enabled = manualCheckBox.Enabled = holdCheckBox.Enabled = enabled;
    }

    private void OnDebounceCheckChanged(object sender, System.EventArgs e)
    {
        UpdateControlStates(sender, e);
    }

    private void OnMappingChanged(object sender, System.EventArgs e)
    {
        // A mapping or mapping-source change recomputes the locks from the debounce box alone; the
        // mapping values themselves play no part.
        UpdateControlStates(sender, e);
    }

    private void OnMappingSourceChanged(object sender, System.EventArgs e)
    {
        UpdateControlStates(sender, e);
    }

    /// <summary>
    /// With a mode the min and max captions are usable; without one (255) they are greyed with
    /// their locked combos.
    /// </summary>
    private void SetMinMaxLabelsEnabled(bool value)
    {
        minLabel.Enabled = rangeLabel.Enabled = value;
    }
}
