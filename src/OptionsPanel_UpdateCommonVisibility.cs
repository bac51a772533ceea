using System;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;

public sealed partial class OptionsPanel : UserControl
{
	private void UpdateCommonVisibility()
	{
		bool levelVisible = channelOptions.__n1cb54cea831c45a219f5f918();
		this.levelLabel.Visible = (this.edgeComboBox.Visible = levelVisible);
		bool logVisible = channelOptions.__nfcb8e11f2cec0ebcc3c89a3c();
		this.logLabel.Visible = (this.channelComboBox.Visible = logVisible);
		this.logCheckBox.Visible = channelOptions.__nd79bf7ef2b792dec29e87035();
		this.hiddenCheckBox.Visible = channelOptions.__n728945a1e577eaf964540782();
		this.pulseCheckBox.Visible = channelOptions.__nb75d5b86dfaf0bc2398359de();
		this.addressLabel.Visible = (this.bitComboBox.Visible = channelOptions.__n47a34198e9634554504ddbad());
		// The digital label text needs both default options enabled as well as the digital signal
		// type. Every other case uses the general text.
		if (this.GetSignalType().Equals(SignalTypes.Digital) && defaultOptions.__nfcb8e11f2cec0ebcc3c89a3c() && defaultOptions.__n378c588993147283fd0d6767())
		{
			this.logLabel.Text = ResourceText.ekx(3684);
		}
		else
		{
			this.logLabel.Text = ResourceText.ekx(3584);
		}
		this.stopCheckBox.Visible = (this.isTagValid && channelOptions.__nbe2a3897b12aa6fd29ca1b53());
		this.startCheckBox.Visible = (this.isTagValid && channelOptions.__ndcf07412eaa641fce6b75b55());
		this.nameLabel.Visible = (this.nameTextBox.Visible = channelOptions.__nb78451286b6d4109cdb2bb24());
		this.sourceLabel2.Visible = (this.scaleComboBox.Visible = channelOptions.__n4f6bf95be9f1d27d2adb0ae7());
		this.unitLabel2.Visible = (this.descriptionTextBox.Visible = channelOptions.__n269f2af00a2ffeed05611f95());
		this.indexLabel.Visible = (this.scaleModeComboBox.Visible = channelOptions.__n8d5b6b393e185d492b2eea62());
		this.minValueLabel.Visible = (this.maxNumeric.Visible = channelOptions.__n57d93340d90ea43d76defcd4());
		this.maxValueLabel.Visible = (this.stepNumeric.Visible = channelOptions.__n8f8e0d17c23c70cc7f3cd680());
		// The upper bound depends on the signal type: 495 for digital, 510 otherwise.
		if (this.GetSignalType().Equals(SignalTypes.Digital))
		{
			this.maxNumeric.MaximumText = string.Empty;
			this.maxNumeric.Maximum = 495m;
		}
		else
		{
			this.maxNumeric.MaximumText = ResourceText.ekx(3655);
			this.maxNumeric.Maximum = 510m;
		}
		// These member names must match ResultItem's properties for RebindFilterList to select by
		// value.
		this.filterComboBox.DisplayMember = StringTable.evo(1570205239);
		this.filterComboBox.ValueMember = StringTable.evo(1570205193);
		this.precisionLabel.Visible = (this.signalTypeComboBox.Visible = channelOptions.__nfcc11309bdbb8ba5189e9472());
	}
	private void UpdateDigitalVisibility()
	{
		bool digital = this.GetSignalType().Equals(SignalTypes.Digital);
		// Each control is shown only when its option is enabled and the signal is digital, so any
		// other signal type hides them all.
		this.alarmCheckBox.Visible = (defaultOptions.__n37414a891bbbc7f3c72a3a2c() && digital);
		this.ApplyMaximum(false);
		this.alarmLabel.Visible = (this.minNumeric.Visible = (defaultOptions.__n9ff35abdc4419d1b5a9113d3() && digital));
		this.commentLabel.Visible = (this.alarmComboBox.Visible = (defaultOptions.__n2d58292d3d63d496bbc75630() && digital));
		this.readOnlyCheckBox.Visible = (defaultOptions.__n8ca1e488e19c165375af0ca4() && digital);
		this.visibleCheckBox.Visible = (defaultOptions.__n9acaac57b3c0f2117fd2de09() && digital);
		this.groupLabel.Visible = (this.groupSelectComboBox.Visible = (defaultOptions.__n4059a9d85e4a7b314ef58749() && digital));
		this.latchCheckBox.Visible = (defaultOptions.__nac3d3d9a5fcfc24feda52ba4() && digital);
		this.resetCheckBox.Visible = (defaultOptions.__n9658aac5792f593e023349ee() && digital);
		this.eventLabel.Visible = (this.eventComboBox.Visible = (defaultOptions.__n6e1fe5c3216cf5d803cc1992() && digital));
		this.counterLabel.Visible = (this.counterComboBox.Visible = (defaultOptions.__n29227854bd2ea3712b94ee47() && digital));
		this.rateLabel.Visible = (this.rateComboBox.Visible = (defaultOptions.__n4689ac05047eff2ca4d777e6() && digital));
		this.pulseLabel.Visible = (this.pulseComboBox.Visible = (defaultOptions.__nb1f4eb6053b021e66e993e50() && digital));
		// These two check boxes are always hidden for this signal type.
		this.noiseCheckBox.Visible = (this.commentCheckBox.Visible = false);
		this.valueLabel.Visible = (this.valueComboBox.Visible = (defaultOptions.ddd() && digital));
		this.filterCheckBox.Visible = (defaultOptions.__n3671436cfd5b548beffd787b() && digital);
		this.scaleLabel.Visible = (this.displayComboBox.Visible = (defaultOptions.__n8ea3bb8ec0c4575d9dc7c9f3() && digital));
		this.enableCheckBox.Visible = (defaultOptions.__n10b15ff546a4c053497c42a1() && digital);
		// Rows are exchanged only when the field is shown, moving it next to its related field.
		if (defaultOptions.__n10b15ff546a4c053497c42a1() && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205249), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205305), true)), null);
		}
		this.invertCheckBox.Visible = (defaultOptions.__n17f37bebde9d301212a627c3() && digital);
		if (defaultOptions.__n17f37bebde9d301212a627c3() && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205322), true)), null);
		}
		this.simulateCheckBox.Visible = (defaultOptions.__ne2a7d08a3e758cb435aacf4e() && digital);
		if (defaultOptions.__ne2a7d08a3e758cb435aacf4e() && digital)
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205355), true)), null);
		}
		this.offsetLabel.Visible = (this.callTypeComboBox.Visible = (defaultOptions.__nfc9668936431ea644ff2c644() && digital));
		this.widthLabel.Visible = (this.groupComboBox.Visible = (defaultOptions.__ndbfa826f599b92265b6ba3c5() && digital));
		this.swapLabel.Visible = (this.sourceComboBox.Visible = (defaultOptions.__n7d5e1eeebb950f6bf94c3a42() && digital));
		this.retainCheckBox.Visible = (defaultOptions.__n3bf11ae580a6a3ea5523ac8f() && digital);
		this.stepLabel.Visible = (this.filterComboBox.Visible = (defaultOptions.__na7130acf8fc37161a3620d4f() && digital));
		// When this project setting is off, every mapping and debounce control is hidden whatever
		// the options say. The branch that shows them returns early, so the hiding code runs only
		// when the setting is off.
		if (projectContext.__n0a972051a3507091fcb02495().__n2aa37d37b2afa9ebf3358ed7().__nc45bafce91df889133d75f48())
		{
			this.debounceCheckBox.Visible = (defaultOptions.__nea8043214b669da83925d505() && digital);
			this.debounceLabel.Visible = (this.mappingComboBox.Visible = (defaultOptions.__n4d06185f42f0d78b842a340b() && digital));
			this.statusLabel.Visible = (this.mappingSourceComboBox.Visible = (defaultOptions.__n846fa8985a36337aac2abe4b() && digital));
			this.autoCheckBox.Visible = (defaultOptions.__nea8043214b669da83925d505() && digital);
			this.manualCheckBox.Visible = (defaultOptions.__n630e92735fecc091eaa4d977() && digital);
			this.holdCheckBox.Visible = (defaultOptions.__n4987309faee4986f59888340() && digital);
			this.mappingLabel.Visible = (this.mappingTargetComboBox.Visible = (defaultOptions.__ndfabf263b475e168afa13180() && digital));
			// Runs after visibility is set, so the control states reflect what is now shown.
			this.UpdateControlStates(null, null);
			return;
		}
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
		this.alarmCheckBox.Visible = (analogOptions.__n37414a891bbbc7f3c72a3a2c() && analog);
		this.modeLabel.Visible = (this.modeComboBox.Visible = (analogOptions.__n188390472fc6b1002fddb703() && analog));
		this.minLabel.Visible = (this.minComboBox.Visible = (analogOptions.__n122efc5c5a04cbf587bc506b() && analog));
		this.rangeLabel.Visible = (this.maxComboBox.Visible = (analogOptions.__nb50b56051988955690c97931() && analog));
		this.unitLabel.Visible = (this.typeComboBox.Visible = (analogOptions.__n95a4b7a038c5da72bfffcac4() && analog));
		this.dataLabel.Visible = (this.addressComboBox.Visible = (analogOptions.__n5a4da35a31eab7f89c5b6190() && analog));
		this.rangeCheckBox.Visible = (this.offsetNumeric.Visible = (analogOptions.__n4be8e6ac256900ead7811c7b() && analog));
		this.extendedCheckBox.Visible = (analogOptions.__ne5fc13033fef60b09e36502a() && analog);
		this.priorityLabel.Visible = (this.categoryComboBox.Visible = (analogOptions.__n37179d7b6acaf430c9e1a00f() && analog));
		this.categoryLabel.Visible = (this.categoryValueComboBox.Visible = (analogOptions.__ndb4683f9aece857a05a9ee78() && analog));
		// The analog list gets five interval entries. UpdateMixedVisibility passes false and gets
		// only the first two.
		this.FillIntervalItems(true);
		this.bitLabel.Visible = (this.formatComboBox.Visible = (analogOptions.__ne3c397ebd713fa8e9fa07982() && analog));
		this.formatLabel.Visible = (this.deviceComboBox.Visible = (analogOptions.__n773d6879862ee91bb7ceaa6e() && analog));
		this.byteOrderLabel.Visible = (this.parityComboBox.Visible = (analogOptions.__nea6c851209af65892020e2ca() && analog));
		this.swapCheckBox.Visible = (analogOptions.__n657926f644a84436298977a5() && analog);
		this.edgeLabel.Visible = (this.triggerComboBox.Visible = (analogOptions.__ne3c397ebd713fa8e9fa07982() && analog));
		// These six controls share one option and always appear or disappear together.
		this.sampleLabel.Visible = (this.intervalComboBox.Visible = (this.intervalLabel.Visible = (this.intervalNumeric.Visible = (this.limitLabel.Visible = (this.limitComboBox.Visible = (analogOptions.__nb8d070c10e6298259880741a() && analog))))));
		if (analogOptions.__nb8d070c10e6298259880741a() && analog)
		{
			// Each exchange carries a companion into the anchor row, so the second column of that
			// row moves as well.
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205377), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205424), true)));
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205411), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570201878), true)));
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570201861), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570201916), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570201939), true)));
		}
		this.sourceSelectLabel.Visible = (this.sourceSelectComboBox.Visible = (analogOptions.__nd12acc591fb2b5830f41952f() && analog));
		this.deviceLabel.Visible = (this.lengthComboBox.Visible = (analogOptions.__ne3c397ebd713fa8e9fa07982() && analog));
		this.lengthLabel.Visible = (this.byteOrderComboBox.Visible = (analogOptions.__n6459a8c24c90caaab7128d81() && analog));
		this.signedCheckBox.Visible = (analogOptions.__n05e404f8d17bc546a8e1857f() && analog);
		this.triggerLabel.Visible = (this.holdComboBox.Visible = (analogOptions.__ne3c397ebd713fa8e9fa07982() && analog));
		// Both combo boxes are refilled from the same source, so they always offer the same items.
		if (analogOptions.__ne3c397ebd713fa8e9fa07982())
		{
			this.formatComboBox.Items.Clear();
			this.formatComboBox.Items.AddRange(this.analogOptions.__n188390472fc6b1002fddb703().blm());
			this.lengthComboBox.Items.Clear();
			this.lengthComboBox.Items.AddRange(this.analogOptions.__n188390472fc6b1002fddb703().blm());
			// DropDown lets the user type a value outside the list. DropDownList limits the choice
			// to the listed items.
			if (analogOptions.__n188390472fc6b1002fddb703().CustomizeEnable)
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
	/// Moves target into anchor's row and sends the controls that held that row in columns 1 and 2
	/// to target's old row. Example: anchor in row 3, target in row 7: target and companion go to
	/// row 3, and the old column-1 and column-2 occupants of row 3 go to row 7. A null anchor does
	/// nothing.
	/// </summary>
	public void SwapRows(Control anchor, Control target, Control companion)
	{
		if (anchor == null)
		{
			return;
		}
		int anchorRow = this.mainLayout.GetRow(anchor);
		int targetRow = this.mainLayout.GetRow(target);
		// When target already shares anchor's row there is nothing to exchange, so calling this
		// again for the same pair changes nothing.
		if (anchorRow == targetRow)
		{
			return;
		}
		// Read the column-1 occupant before moving target, so this is the control that held the
		// row originally and not target itself.
		Control control = this.mainLayout.GetControlFromPosition(1, anchorRow);
		this.mainLayout.SetRow(target, anchorRow);
		if (control != null)
		{
			this.mainLayout.SetRow(control, targetRow);
		}
		// Read the column-2 occupant before companion is placed, so companion is never sent away
		// by this step.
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
	/// Unlike the digital and analog variants, visibility here comes only from the options, with no
	/// check on the signal type.
	/// </summary>
	private void UpdateMixedVisibility()
	{
		this.ApplyMaximum(false);
		this.alarmLabel.Visible = (this.minNumeric.Visible = digitalOptions.__n1aa17417b8c7bb1b46c6e7ce());
		this.commentLabel.Visible = (this.alarmComboBox.Visible = digitalOptions.__n6fb9757f6672a6e266cc717e());
		this.readOnlyCheckBox.Visible = digitalOptions.__ncc9d11e0bd9219a1a50bde66();
		this.visibleCheckBox.Visible = digitalOptions.__nca445d194e040af1e970f136();
		this.groupLabel.Visible = (this.groupSelectComboBox.Visible = digitalOptions.__na56db8eade6c271c0e7e17f5());
		this.latchCheckBox.Visible = digitalOptions.__nbc05d435097dbb7a573d5f10();
		this.resetCheckBox.Visible = digitalOptions.__nc5c86d6e6ab9c841b0d576d5();
		this.eventLabel.Visible = (this.eventComboBox.Visible = digitalOptions.__n04dcc7007e6e9e70c89c5d0b());
		this.counterLabel.Visible = (this.counterComboBox.Visible = digitalOptions.__n85ec8a12ee652917cde7d188());
		this.rateLabel.Visible = (this.rateComboBox.Visible = digitalOptions.__n1386e5848767d6be35a0a01f());
		this.pulseLabel.Visible = (this.pulseComboBox.Visible = digitalOptions.__nc5c86d6e6ab9c841b0d576d5());
		// These two check boxes are always hidden in this layout.
		this.noiseCheckBox.Visible = (this.filterCheckBox.Visible = false);
		this.valueLabel.Visible = (this.valueComboBox.Visible = digitalOptions.bbf());
		this.scaleLabel.Visible = (this.displayComboBox.Visible = digitalOptions.__n9910d4099333582d723489a6());
		this.enableCheckBox.Visible = digitalOptions.__necdcbc3df6fd8b29146301f2();
		this.invertCheckBox.Visible = digitalOptions.__n688a58b9a12182b4bb772951();
		this.simulateCheckBox.Visible = digitalOptions.__n8123f5b3eed6cedacd49f40c();
		if (digitalOptions.__n688a58b9a12182b4bb772951())
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205332), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205322), true)), null);
		}
		if (digitalOptions.__n8123f5b3eed6cedacd49f40c())
		{
			this.SwapRows(ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205374), true)), ArrayUtil.FirstOrDefault<Control>(this.mainLayout.Controls.Find(StringTable.evo(1570205355), true)), null);
		}
		this.offsetLabel.Visible = (this.callTypeComboBox.Visible = digitalOptions.__n4cd44cc7aa567496418a3d16());
		this.widthLabel.Visible = (this.groupComboBox.Visible = digitalOptions.__n8633e38a4acc80da22be2ca4());
		this.swapLabel.Visible = (this.sourceComboBox.Visible = digitalOptions.__n5f7d3ab2665bb7138dfa8680());
		this.retainCheckBox.Visible = digitalOptions.__n3239ebc3c2a932a3a3c2418b();
		this.stepLabel.Visible = (this.filterComboBox.Visible = digitalOptions.__n0b3e81918438e77c4f5111d3());
		if (projectContext.__n0a972051a3507091fcb02495().__n2aa37d37b2afa9ebf3358ed7().__nc45bafce91df889133d75f48())
		{
			this.debounceCheckBox.Visible = digitalOptions.__ne59761b74cd446d382814e01();
			this.debounceLabel.Visible = (this.mappingComboBox.Visible = digitalOptions.__n3dfbbcc49ef67f582c85aa19());
			this.statusLabel.Visible = (this.mappingSourceComboBox.Visible = digitalOptions.__n96c11f9320b73063d84232f9());
			this.autoCheckBox.Visible = digitalOptions.__ne59761b74cd446d382814e01();
			this.manualCheckBox.Visible = digitalOptions.__nf6118f7e77bc8d3b17bd2366();
			this.holdCheckBox.Visible = digitalOptions.__n264db7b8762862b41b8c55ed();
			this.mappingLabel.Visible = (this.mappingTargetComboBox.Visible = defaultOptions.__ndfabf263b475e168afa13180());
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
		this.modeLabel.Visible = (this.modeComboBox.Visible = digitalOptions.__nceeaa601a6b7ab7d44169384());
		this.minLabel.Visible = (this.minComboBox.Visible = digitalOptions.__n845694ca23d7a3dad37ef901());
		this.rangeLabel.Visible = (this.maxComboBox.Visible = digitalOptions.__n7cd265a662f9de78af3c2014());
		this.unitLabel.Visible = (this.typeComboBox.Visible = digitalOptions.__n7b23dbc11cf730f8337d1ba2());
		this.dataLabel.Visible = (this.addressComboBox.Visible = digitalOptions.__n838762cb3b95cbb10f21bcba());
		this.rangeCheckBox.Visible = (this.offsetNumeric.Visible = digitalOptions.__ndc72c285bb05b983d0c6012e());
		this.extendedCheckBox.Visible = digitalOptions.__n84121cdf0de62bb5b0b09e11();
		this.priorityLabel.Visible = (this.categoryComboBox.Visible = digitalOptions.__nd2edaececde86cd48b10bc8f());
		this.categoryLabel.Visible = (this.categoryValueComboBox.Visible = digitalOptions.__na07822974f8008e2876e6274());
		// The reduced two-entry interval list is used for this layout.
		this.FillIntervalItems(false);
		this.sourceSelectLabel.Visible = (this.sourceSelectComboBox.Visible = digitalOptions.__n7ec35f5df78b239835c65835());
		this.bitLabel.Visible = (this.formatComboBox.Visible = digitalOptions.__n45273f2e14081a65a1e1b975());
		this.formatLabel.Visible = (this.deviceComboBox.Visible = digitalOptions.__n2c076bb13c9554e7618124b5());
		this.byteOrderLabel.Visible = (this.parityComboBox.Visible = digitalOptions.__ne5df453eff38655ca33b0b45());
		this.swapCheckBox.Visible = digitalOptions.__n3dd8316cee1f7168e37530b9();
		this.edgeLabel.Visible = (this.triggerComboBox.Visible = digitalOptions.__n45273f2e14081a65a1e1b975());
		this.sampleLabel.Visible = (this.intervalComboBox.Visible = (this.intervalLabel.Visible = (this.intervalNumeric.Visible = (this.limitLabel.Visible = (this.limitComboBox.Visible = digitalOptions.__nf45201ca972b93da5d47eb95())))));
		this.deviceLabel.Visible = (this.lengthComboBox.Visible = digitalOptions.__n45273f2e14081a65a1e1b975());
		this.lengthLabel.Visible = (this.byteOrderComboBox.Visible = digitalOptions.__ne4d3132c2574a3bc2f356e11());
		this.signedCheckBox.Visible = digitalOptions.__ne9e8bd4f5a1d2d3e21b14c2e();
		this.triggerLabel.Visible = (this.holdComboBox.Visible = digitalOptions.__n45273f2e14081a65a1e1b975());
		// Both combo boxes are refilled from one source. The drop-down style then decides whether
		// values outside the list may be typed.
		if (digitalOptions.__n45273f2e14081a65a1e1b975())
		{
			this.formatComboBox.Items.Clear();
			this.formatComboBox.Items.AddRange(this.digitalOptions.__nceeaa601a6b7ab7d44169384().blm());
			this.lengthComboBox.Items.Clear();
			this.lengthComboBox.Items.AddRange(this.digitalOptions.__nceeaa601a6b7ab7d44169384().blm());
			if (digitalOptions.__nceeaa601a6b7ab7d44169384().CustomizeEnable)
			{
				this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDown;
				return;
			}
			this.formatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.lengthComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		}
	}
	private void FillIntervalItems(bool enable_)
	{
		// Clearing drops any earlier choice. Both lists start with the same two entries, so index
		// 0 is always the same entry and always exists.
		this.intervalComboBox.Items.Clear();
		if (enable_)
		{
			this.intervalComboBox.Items.AddRange(new object[]
			{
				ResourceText.ekx(3687),
				ResourceText.ekx(3688),
				ResourceText.ekx(3689),
				ResourceText.ekx(3690),
				ResourceText.ekx(3691)
			});
		}
		else
		{
			this.intervalComboBox.Items.AddRange(new object[]
			{
				ResourceText.ekx(3687),
				ResourceText.ekx(3688)
			});
		}
		this.intervalComboBox.SelectedIndex = 0;
	}
	private void RebindFilterList(int defaultValue)
	{
		this.resultItems.Clear();
		if (this.GetSignalType().Equals(SignalTypes.Analog))
		{
			// Value 0 is offered for analog signals only when this option is enabled. Values 1 and
			// 2 are always present.
			if (this.analogOptions.__ne3c397ebd713fa8e9fa07982())
			{
				this.resultItems.Add(new ResultItem(0, ResourceText.ekx(3656)));
			}
			this.resultItems.Add(new ResultItem(1, ResourceText.ekx(3616)));
			this.resultItems.Add(new ResultItem(2, ResourceText.ekx(3617)));
		}
		else
		{
			this.resultItems.Add(new ResultItem(0, ResourceText.ekx(3615)));
			// Value 1 is offered unless this option is enabled and visibleCheckBox is checked.
			if (!defaultOptions.__n9acaac57b3c0f2117fd2de09() || !this.visibleCheckBox.Checked)
			{
				this.resultItems.Add(new ResultItem(1, ResourceText.ekx(3616)));
			}
			this.resultItems.Add(new ResultItem(2, ResourceText.ekx(3617)));
		}
		// resultItems is the same list instance on every call, so reassigning DataSource does not
		// rebind. The CurrencyManager refresh makes the combo box show the cleared and re-added
		// items.
		this.filterComboBox.DataSource = this.resultItems;
		((CurrencyManager)this.filterComboBox.BindingContext[this.filterComboBox.DataSource]).Refresh();
		// If defaultValue is not in the rebuilt list, SelectedValue stays null and the first item
		// is chosen. Example: for a digital signal with visibleCheckBox checked, 1 is left out, so
		// 1 falls back to value 0.
		this.filterComboBox.SelectedValue = defaultValue;
		// The list always holds at least two items, so this fallback always finds a first item.
		if (this.filterComboBox.SelectedValue == null && this.filterComboBox.Items.Count > 0)
		{
			this.filterComboBox.SelectedIndex = 0;
		}
	}
	private void RefreshOptions()
	{
		// Invoke is synchronous, so a background caller waits until the reload has run on the UI
		// thread. The return stops the same body from also running on the calling thread.
		if (base.InvokeRequired)
		{
			MethodInvoker method = new MethodInvoker(this.RefreshOptions);
			base.Invoke(method);
			return;
		}
		// InvokeRequired is false when no handle exists, even on a foreign thread. This guard
		// stops such a call from touching controls, and skips the reload before the handle is
		// created or after it is destroyed.
		if (!base.IsHandleCreated)
		{
			return;
		}
		// isBusy stays true for every list and checkbox change made during the reload and is
		// cleared only after the last step.
		this.isBusy = true;
		// Runs before the reload so isTagValid is current for any step that reads it, such as the
		// stop and start check boxes in UpdateCommonVisibility.
		this.CheckTagValid();
		this.LoadFromSettings();
		if (this.GetSignalType() == SignalTypes.Digital)
		{
			this.ReloadListsAndStates();
		}
		else if (this.GetSignalType().Equals(SignalTypes.Analog))
		{
			this.ReloadOptionsFirst();
		}
		else
		{
			this.ReloadOptionsSecond();
		}
		// Passes true only when highLimit and lowLimit are equal.
		this.SetCheckboxStates(this.highLimit == this.lowLimit);
		this.RebindSignalList();
		this.isBusy = false;
	}
}
