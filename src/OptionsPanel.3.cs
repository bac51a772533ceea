using System;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.DP015P2.Properties;

public sealed partial class OptionsPanel : UserControl
{
	/// <summary>
	/// Copies each channel-level choice into tagSource, but only for the fields whose
	/// channelOptions check returns true. Fields whose check is false keep their current value.
	/// </summary>
	private void SaveControlValues()
	{
		// The channel value is masked before it is stored, except for the ChannelItem.um() value,
		// which is stored as it is.
		if (this.channelOptions.__nfcb8e11f2cec0ebcc3c89a3c())
		{
			if (this.channelComboBox.SelectedValue is int)
			{
				int num = (int)this.channelComboBox.SelectedValue;
				// The flag set through __n89e78a1e4e193dd355d4bbc4 is first reset to false. After
				// that, only the branch below can set it to true.
				if (this.defaultOptions.__nbe2a3897b12aa6fd29ca1b53())
				{
					this.tagSource.__n89e78a1e4e193dd355d4bbc4(false);
					// The ChannelItem.um() value skips both the bmg check and the mask, so it
					// reaches tagSource unchanged.
					if (num != ChannelItem.um())
					{
						if ((int)this.GetSignalType() == 0 && this.defaultOptions.__n378c588993147283fd0d6767())
						{
							// bmg is given the unmasked value. Keep this call before the mask
							// below, or the check sees a different number.
							this.tagSource.__n89e78a1e4e193dd355d4bbc4(!ComboItem.bmg(num));
						}
						// Keeps only the low 7 bits, giving a range of 0 to 127. For example, 200
						// becomes 72, and 127 stays 127.
						num &= 127;
					}
				}
				else
				{
					if (num != ChannelItem.um())
					{
						num &= 127;
					}
				}
				this.tagSource.__n272205d72d7854da7a72f9a3(num);
			}
			else
			{
				// With no int selection, the ChannelItem.um() value is stored and the flag is
				// cleared. This matches the disabled state that UpdateEnabledState shows for the
				// same case.
				this.tagSource.__n272205d72d7854da7a72f9a3(ChannelItem.um());
				this.tagSource.__n89e78a1e4e193dd355d4bbc4(false);
			}
		}
		if (this.channelOptions.__n1cb54cea831c45a219f5f918())
		{
			// SelectedIndex is -1 when nothing is selected, and that -1 is cast to SignalTypes as
			// it is.
			this.tagSource.__n1d9a07a625386b77114e9d07((SignalTypes)this.edgeComboBox.SelectedIndex);
		}
		if (this.channelOptions.__nd79bf7ef2b792dec29e87035())
		{
			this.tagSource.__n1d9a07a625386b77114e9d07(this.logCheckBox.Checked);
		}
		if (this.channelOptions.__n728945a1e577eaf964540782())
		{
			this.tagSource.__nda9a6d73d7bb87e615dca953(this.hiddenCheckBox.Checked);
		}
		if (this.channelOptions.__nb75d5b86dfaf0bc2398359de())
		{
			this.tagSource.__ne733b4fd4dc40f0e3a0d090c(this.pulseCheckBox.Checked);
		}
		if (this.channelOptions.__n47a34198e9634554504ddbad())
		{
			this.tagSource.__ne733b4fd4dc40f0e3a0d090c(this.bitComboBox.SelectedIndex);
		}
		if (this.channelOptions.__n37414a891bbbc7f3c72a3a2c())
		{
			this.tagSource.__n272205d72d7854da7a72f9a3(this.alarmCheckBox.Checked);
		}
		if (this.channelOptions.__nbe2a3897b12aa6fd29ca1b53())
		{
			this.tagSource.__n7bce53295f3c7b2cf0b66ac3(this.stopCheckBox.Checked);
		}
		if (this.channelOptions.__ndcf07412eaa641fce6b75b55())
		{
			this.tagSource.__n624f134e12bb25213f940893(this.startCheckBox.Checked);
		}
		if (this.channelOptions.__nb78451286b6d4109cdb2bb24())
		{
			this.tagSource.__n1d9a07a625386b77114e9d07(this.lowLimit);
		}
		if (this.channelOptions.__n4f6bf95be9f1d27d2adb0ae7())
		{
			this.tagSource.__n89e78a1e4e193dd355d4bbc4(this.scaleComboBox.SelectedIndex);
		}
		if (this.channelOptions.__n269f2af00a2ffeed05611f95())
		{
			this.tagSource.__nda9a6d73d7bb87e615dca953(this.highLimit);
		}
		if (this.channelOptions.__n8d5b6b393e185d492b2eea62())
		{
			this.tagSource.__n7bce53295f3c7b2cf0b66ac3(this.scaleModeComboBox.SelectedIndex);
		}
		if (this.channelOptions.__nfcc11309bdbb8ba5189e9472() && this.signalTypeComboBox.SelectedValue is int)
		{
			this.tagSource.__n5e242595ce5b0e847c0542a4((int)this.signalTypeComboBox.SelectedValue);
		}
		if (this.channelOptions.__n57d93340d90ea43d76defcd4())
		{
			// Casting the decimal to int drops the fraction toward zero. For example, 3.7 becomes
			// 3, and -3.7 becomes -3.
			int value = (int)this.maxNumeric.Value;
			this.tagSource.__nef7ff3f711972dc9d86a3f24(value);
		}
		if (this.channelOptions.__n8f8e0d17c23c70cc7f3cd680())
		{
			this.tagSource.__nb18188b22ecef5ef2e524bc0((int)this.stepNumeric.Value);
		}
		if (this.channelOptions.__n7424b4dadd4426921594fd99())
		{
			decimal d = 0m;
			// Text that does not parse under the current culture leaves the stored offset and the
			// saved settings unchanged. A value that does parse is written to disk at once.
			if (decimal.TryParse(this.tagTextBox.Text, out d))
			{
				Settings.Default.FrequencyOffset = Convert.ToDecimal(d);
				Settings.Default.Save();
			}
		}
	}

	/// <summary>
	/// Copies the choices that belong to defaultOptions. Each combo box without an int
	/// SelectedValue gets a fixed fallback from its item class instead.
	/// </summary>
	private void ApplyDeviceSettings()
	{
		if (this.defaultOptions.__n8ea3bb8ec0c4575d9dc7c9f3())
		{
			if (this.displayComboBox.SelectedValue is int)
			{
				this.tagSource.__n9cabeef0fd03c1ddfdecf50a((int)this.displayComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n9cabeef0fd03c1ddfdecf50a(Channel.eku());
			}
		}
		if (this.defaultOptions.__nfc9668936431ea644ff2c644())
		{
			if (this.callTypeComboBox.SelectedValue is int)
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e((int)this.callTypeComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e(CallItem.bkk());
			}
		}
		if (this.defaultOptions.__ndbfa826f599b92265b6ba3c5())
		{
			if (this.groupComboBox.SelectedValue is int)
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc((int)this.groupComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc(GroupItem.za());
			}
		}
		if (this.defaultOptions.__n7d5e1eeebb950f6bf94c3a42())
		{
			if (this.sourceComboBox.SelectedValue is int)
			{
				this.tagSource.__n80cffa2d85f6592085e871e1((int)this.sourceComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n80cffa2d85f6592085e871e1(RangeItem.bma().ID);
			}
		}
		// The numeric value is truncated to int in the same way as maxNumeric.
		if (this.defaultOptions.__n9ff35abdc4419d1b5a9113d3())
		{
			this.tagSource.__n544514d1ff0f40bf8ca9563c((int)this.minNumeric.Value);
		}
		if (this.defaultOptions.__n2d58292d3d63d496bbc75630())
		{
			this.tagSource.__n2edb1206ffc085fce3bef3bf(this.alarmComboBox.SelectedIndex);
		}
		if (this.defaultOptions.__n8ca1e488e19c165375af0ca4())
		{
			this.tagSource.__nb18188b22ecef5ef2e524bc0(this.readOnlyCheckBox.Checked);
		}
		if (this.defaultOptions.__n9acaac57b3c0f2117fd2de09())
		{
			this.tagSource.__n544514d1ff0f40bf8ca9563c(this.visibleCheckBox.Checked);
		}
		if (this.defaultOptions.__n4059a9d85e4a7b314ef58749())
		{
			this.tagSource.__n91df79d4b1f096b0173a015b(this.groupSelectComboBox.SelectedIndex);
		}
		if (this.defaultOptions.__nac3d3d9a5fcfc24feda52ba4())
		{
			this.tagSource.__n2edb1206ffc085fce3bef3bf(this.latchCheckBox.Checked);
		}
		if (this.defaultOptions.__n9658aac5792f593e023349ee())
		{
			this.tagSource.__na301dc59b3c8525193bd563d(this.resetCheckBox.Checked);
		}
		if (this.defaultOptions.__n6e1fe5c3216cf5d803cc1992())
		{
			this.tagSource.__na301dc59b3c8525193bd563d(this.eventComboBox.SelectedIndex);
		}
		if (this.defaultOptions.__n29227854bd2ea3712b94ee47())
		{
			this.tagSource.__nd94cc5e8ea31c40768c501e1(this.counterComboBox.SelectedIndex);
		}
		if (this.defaultOptions.__n4689ac05047eff2ca4d777e6())
		{
			this.tagSource.__n883c10e82f8b46cec923a98e(this.rateComboBox.SelectedIndex);
		}
		if (this.defaultOptions.__nb1f4eb6053b021e66e993e50())
		{
			this.tagSource.__nfe3933a3920ff8a5ca98da50(this.outputComboBox.SelectedIndex);
		}
		// The value is written first and then read back. The next two lines derive their flags
		// from what was stored.
		if (this.defaultOptions.ddd() && this.valueComboBox.SelectedValue is int)
		{
			this.tagSource.__nf5147b0270f0d5ce93f603b6((int)this.valueComboBox.SelectedValue);
			// Exactly one of these two flags can be true: the first when the stored value is 1,
			// the second when it is 2. Any other value clears both. SetControlsEnabled enables
			// groupComboBox only when the same value is 0.
			this.tagSource.__nd94cc5e8ea31c40768c501e1(this.tagSource.__nf5147b0270f0d5ce93f603b6() == 1);
			this.tagSource.__n883c10e82f8b46cec923a98e(this.tagSource.__nf5147b0270f0d5ce93f603b6() == 2);
		}
		if (this.defaultOptions.__n3671436cfd5b548beffd787b())
		{
			this.tagSource.__nfe3933a3920ff8a5ca98da50(this.filterCheckBox.Checked);
		}
		if (this.defaultOptions.__n10b15ff546a4c053497c42a1())
		{
			this.tagSource.__n5e242595ce5b0e847c0542a4(this.enableCheckBox.Checked);
		}
		if (this.defaultOptions.__n17f37bebde9d301212a627c3())
		{
			this.tagSource.__ndf586ba01ce4d5af8139933d(this.invertCheckBox.Checked);
		}
		if (this.defaultOptions.__ne2a7d08a3e758cb435aacf4e())
		{
			this.tagSource.__nef7ff3f711972dc9d86a3f24(this.simulateCheckBox.Checked);
		}
		if (this.defaultOptions.__n3bf11ae580a6a3ea5523ac8f())
		{
			this.tagSource.__nf5147b0270f0d5ce93f603b6(this.retainCheckBox.Checked);
		}
		if (this.defaultOptions.__na7130acf8fc37161a3620d4f())
		{
			this.tagSource.__ndf586ba01ce4d5af8139933d(this.filterComboBox.SelectedIndex);
		}
		// The nested mapping and hold settings are written only when this outer option is on,
		// whatever their own checks return.
		if (this.defaultOptions.__nea8043214b669da83925d505())
		{
			// Each nested combo box is written only when it holds an int. Unlike the combo boxes
			// above, it gets no fallback value.
			this.tagSource.__n9cabeef0fd03c1ddfdecf50a(this.debounceCheckBox.Checked);
			if (this.defaultOptions.__n4d06185f42f0d78b842a340b() && this.mappingComboBox.SelectedValue is int)
			{
				this.tagSource.__ne77dab0dc80c830e9e673cdc((int)this.mappingComboBox.SelectedValue);
			}
			if (this.defaultOptions.__n846fa8985a36337aac2abe4b() && this.mappingSourceComboBox.SelectedValue is int)
			{
				this.tagSource.__na69f80c5cb728d74f318b39d((int)this.mappingSourceComboBox.SelectedValue);
			}
			if (this.defaultOptions.__n4987309faee4986f59888340())
			{
				this.tagSource.__n80cffa2d85f6592085e871e1(this.holdCheckBox.Checked);
			}
			if (this.defaultOptions.__n11e2867957be1d3ca00cd268())
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e(this.autoCheckBox.Checked);
			}
			if (this.defaultOptions.__n630e92735fecc091eaa4d977())
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc(this.manualCheckBox.Checked);
			}
			if (this.defaultOptions.__ndfabf263b475e168afa13180() && this.mappingTargetComboBox.SelectedValue is int)
			{
				this.tagSource.__n6246b8b9e15e760c2b96d6ad((int)this.mappingTargetComboBox.SelectedValue);
			}
		}
	}

	/// <summary>
	/// Copies the choices that belong to analogOptions into tagSource. Folder.afy() is the fallback
	/// for the device, byte order and source selection combo boxes when they hold no int.
	/// </summary>
	private void ApplyChannelSettings()
	{
		if (this.analogOptions.__n773d6879862ee91bb7ceaa6e())
		{
			if (this.deviceComboBox.SelectedValue is int)
			{
				this.tagSource.__n5b7babd602b8e2e1aba20398((int)this.deviceComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n5b7babd602b8e2e1aba20398(Folder.afy());
			}
		}
		if (this.analogOptions.__n6459a8c24c90caaab7128d81())
		{
			if (this.byteOrderComboBox.SelectedValue is int)
			{
				this.tagSource.__n482ace4ae5d046c10fee1674((int)this.byteOrderComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n482ace4ae5d046c10fee1674(Folder.afy());
			}
		}
		if (this.analogOptions.__n188390472fc6b1002fddb703())
		{
			this.tagSource.__n7b06e8256b4fb7801b97205e((int)this.modeComboBox.SelectedValue);
		}
		if (this.analogOptions.__n122efc5c5a04cbf587bc506b())
		{
			this.tagSource.__nbf26f4e50005bbaaed974ce1((int)this.minComboBox.SelectedValue);
		}
		if (this.analogOptions.__nb50b56051988955690c97931())
		{
			this.tagSource.__n84ee7863db90f89fa08b6101((int)this.maxComboBox.SelectedValue);
		}
		if (this.analogOptions.__n95a4b7a038c5da72bfffcac4())
		{
			this.tagSource.__n167540fbfeed6a306885a9be(this.typeComboBox.SelectedIndex);
		}
		if (this.analogOptions.__nda518227d7c50af2343f99cb())
		{
			this.tagSource.__ne733b4fd4dc40f0e3a0d090c(this.bitComboBox.SelectedIndex);
		}
		if (this.analogOptions.__n5a4da35a31eab7f89c5b6190())
		{
			this.tagSource.__n976a6211705cca2df14f533d(this.addressComboBox.SelectedIndex);
		}
		// The offset is written only while the value read back after the checkbox write is true.
		// Otherwise the previously stored offset is left as it is.
		if (this.analogOptions.__n4be8e6ac256900ead7811c7b())
		{
			this.tagSource.__ne77dab0dc80c830e9e673cdc(this.rangeCheckBox.Checked);
			if (this.tagSource.__ne77dab0dc80c830e9e673cdc())
			{
				this.tagSource.__nadc08740e93beb353a6e668d((int)this.offsetNumeric.Value);
			}
		}
		if (this.analogOptions.__ne5fc13033fef60b09e36502a())
		{
			this.tagSource.__na69f80c5cb728d74f318b39d(this.linkCheckBox.Checked);
		}
		if (this.analogOptions.__n37179d7b6acaf430c9e1a00f())
		{
			this.tagSource.__n50d29ef9cde6bdb2358051c8(this.categoryComboBox.SelectedIndex);
		}
		if (this.analogOptions.__ndb4683f9aece857a05a9ee78())
		{
			this.tagSource.__n9d8a3fccf90c9f0cbdbc3202(this.optionComboBox.SelectedIndex);
		}
		// The same option check guards this block and the length block further down. Both text
		// fields are copied from Text, so free-typed entries are stored even when they match no
		// list item.
		if (this.analogOptions.__ne3c397ebd713fa8e9fa07982())
		{
			this.tagSource.__nda9a6d73d7bb87e615dca953(this.formatComboBox.Text);
			this.tagSource.__n970bf6d3a46fa084c0f2c8a4(this.triggerComboBox.SelectedIndex);
		}
		if (this.analogOptions.__nea6c851209af65892020e2ca())
		{
			this.tagSource.__n35bfcc9346b546cbfc0dd52f(this.parityComboBox.SelectedIndex);
		}
		if (this.analogOptions.__n657926f644a84436298977a5())
		{
			this.tagSource.__n6246b8b9e15e760c2b96d6ad(this.swapCheckBox.Checked);
		}
		if (this.analogOptions.__nb8d070c10e6298259880741a())
		{
			this.tagSource.__n1181f02297129db296e0f3bb(this.intervalComboBox.SelectedIndex);
			this.tagSource.__n25f2b6065a40ca72301c2dad((int)this.intervalNumeric.Value);
			this.tagSource.__n94f1507dfeaed3ce2e1f8de2(this.limitComboBox.SelectedIndex);
		}
		if (this.analogOptions.__nd12acc591fb2b5830f41952f())
		{
			if (this.sourceSelectComboBox.SelectedValue is int)
			{
				this.tagSource.__n5403ccc4770cea6e34e5f643((int)this.sourceSelectComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n5403ccc4770cea6e34e5f643(Folder.afy());
			}
		}
		if (this.analogOptions.__ne3c397ebd713fa8e9fa07982())
		{
			this.tagSource.__n272205d72d7854da7a72f9a3(this.lengthComboBox.Text);
		}
		if (this.analogOptions.__n05e404f8d17bc546a8e1857f())
		{
			this.tagSource.__n5403ccc4770cea6e34e5f643(this.signedCheckBox.Checked);
			this.tagSource.__n39fb5ac3e7e078345597525e(this.holdComboBox.SelectedIndex);
		}
	}

	/// <summary>
	/// Copies the choices that belong to digitalOptions. It writes the same tagSource fields from
	/// the same controls as ApplyDeviceSettings and ApplyChannelSettings. When more than one of
	/// these methods runs, the last one to write a field wins.
	/// </summary>
	private void ApplyExtendedSettings()
	{
		if (this.digitalOptions.__n9910d4099333582d723489a6())
		{
			if (this.displayComboBox.SelectedValue is int)
			{
				this.tagSource.__n9cabeef0fd03c1ddfdecf50a((int)this.displayComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n9cabeef0fd03c1ddfdecf50a(Channel.eku());
			}
		}
		if (this.digitalOptions.__n4cd44cc7aa567496418a3d16())
		{
			if (this.callTypeComboBox.SelectedValue is int)
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e((int)this.callTypeComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e(CallItem.bkk());
			}
		}
		if (this.digitalOptions.__n8633e38a4acc80da22be2ca4())
		{
			if (this.groupComboBox.SelectedValue is int)
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc((int)this.groupComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc(GroupItem.za());
			}
		}
		if (this.digitalOptions.__n5f7d3ab2665bb7138dfa8680())
		{
			if (this.sourceComboBox.SelectedValue is int)
			{
				this.tagSource.__n80cffa2d85f6592085e871e1((int)this.sourceComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n80cffa2d85f6592085e871e1(RangeItem.bma().ID);
			}
		}
		if (this.digitalOptions.__n1aa17417b8c7bb1b46c6e7ce())
		{
			this.tagSource.__n544514d1ff0f40bf8ca9563c((int)this.minNumeric.Value);
		}
		if (this.digitalOptions.__n6fb9757f6672a6e266cc717e())
		{
			this.tagSource.__n2edb1206ffc085fce3bef3bf(this.alarmComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ncc9d11e0bd9219a1a50bde66())
		{
			this.tagSource.__nb18188b22ecef5ef2e524bc0(this.readOnlyCheckBox.Checked);
		}
		if (this.digitalOptions.__nca445d194e040af1e970f136())
		{
			this.tagSource.__n544514d1ff0f40bf8ca9563c(this.visibleCheckBox.Checked);
		}
		if (this.digitalOptions.__na56db8eade6c271c0e7e17f5())
		{
			this.tagSource.__n91df79d4b1f096b0173a015b(this.groupSelectComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__nbc05d435097dbb7a573d5f10())
		{
			this.tagSource.__n2edb1206ffc085fce3bef3bf(this.latchCheckBox.Checked);
		}
		if (this.digitalOptions.__nc5c86d6e6ab9c841b0d576d5())
		{
			this.tagSource.__na301dc59b3c8525193bd563d(this.resetCheckBox.Checked);
		}
		if (this.digitalOptions.__n04dcc7007e6e9e70c89c5d0b())
		{
			this.tagSource.__na301dc59b3c8525193bd563d(this.eventComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n85ec8a12ee652917cde7d188())
		{
			this.tagSource.__nd94cc5e8ea31c40768c501e1(this.counterComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n1386e5848767d6be35a0a01f())
		{
			this.tagSource.__n883c10e82f8b46cec923a98e(this.rateComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n087802e770a3bc38d03c5623())
		{
			this.tagSource.__nfe3933a3920ff8a5ca98da50(this.outputComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__necdcbc3df6fd8b29146301f2())
		{
			this.tagSource.__n5e242595ce5b0e847c0542a4(this.enableCheckBox.Checked);
		}
		if (this.digitalOptions.__n688a58b9a12182b4bb772951())
		{
			this.tagSource.__ndf586ba01ce4d5af8139933d(this.invertCheckBox.Checked);
		}
		if (this.digitalOptions.__n8123f5b3eed6cedacd49f40c())
		{
			this.tagSource.__nef7ff3f711972dc9d86a3f24(this.simulateCheckBox.Checked);
		}
		if (this.digitalOptions.__n3239ebc3c2a932a3a3c2418b())
		{
			this.tagSource.__nf5147b0270f0d5ce93f603b6(this.retainCheckBox.Checked);
		}
		if (this.digitalOptions.__n0b3e81918438e77c4f5111d3())
		{
			this.tagSource.__ndf586ba01ce4d5af8139933d(this.filterComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ne59761b74cd446d382814e01())
		{
			this.tagSource.__n9cabeef0fd03c1ddfdecf50a(this.debounceCheckBox.Checked);
			if (this.digitalOptions.__n3dfbbcc49ef67f582c85aa19() && this.mappingComboBox.SelectedValue is int)
			{
				this.tagSource.__ne77dab0dc80c830e9e673cdc((int)this.mappingComboBox.SelectedValue);
			}
			if (this.digitalOptions.__n96c11f9320b73063d84232f9() && this.mappingSourceComboBox.SelectedValue is int)
			{
				this.tagSource.__na69f80c5cb728d74f318b39d((int)this.mappingSourceComboBox.SelectedValue);
			}
			if (this.digitalOptions.__n264db7b8762862b41b8c55ed())
			{
				this.tagSource.__n80cffa2d85f6592085e871e1(this.holdCheckBox.Checked);
			}
			if (this.digitalOptions.__n72f56c644bb474a278cb6592())
			{
				this.tagSource.__n8e3bb309f068a9b2f2ee541e(this.autoCheckBox.Checked);
			}
			if (this.digitalOptions.__nf6118f7e77bc8d3b17bd2366())
			{
				this.tagSource.__n3464a221d4e504e271d8cbbc(this.manualCheckBox.Checked);
			}
			if (this.digitalOptions.__n29c25c478c9a89997745ae18() && this.mappingTargetComboBox.SelectedValue is int)
			{
				this.tagSource.__n6246b8b9e15e760c2b96d6ad((int)this.mappingTargetComboBox.SelectedValue);
			}
		}
		if (this.digitalOptions.__n2c076bb13c9554e7618124b5())
		{
			if (this.deviceComboBox.SelectedValue is int)
			{
				this.tagSource.__n5b7babd602b8e2e1aba20398((int)this.deviceComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n5b7babd602b8e2e1aba20398(Folder.afy());
			}
		}
		if (this.digitalOptions.__ne4d3132c2574a3bc2f356e11())
		{
			if (this.byteOrderComboBox.SelectedValue is int)
			{
				this.tagSource.__n482ace4ae5d046c10fee1674((int)this.byteOrderComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n482ace4ae5d046c10fee1674(Folder.afy());
			}
		}
		if (this.analogOptions.__n188390472fc6b1002fddb703())
		{
			this.tagSource.__n7b06e8256b4fb7801b97205e((int)this.modeComboBox.SelectedValue);
		}
		if (this.analogOptions.__n122efc5c5a04cbf587bc506b())
		{
			this.tagSource.__nbf26f4e50005bbaaed974ce1((int)this.minComboBox.SelectedValue);
		}
		if (this.analogOptions.__nb50b56051988955690c97931())
		{
			this.tagSource.__n84ee7863db90f89fa08b6101((int)this.maxComboBox.SelectedValue);
		}
		if (this.digitalOptions.__n7b23dbc11cf730f8337d1ba2())
		{
			this.tagSource.__n167540fbfeed6a306885a9be(this.typeComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ne8ed5d99fef065b5bfe8c27d())
		{
			this.tagSource.__ne733b4fd4dc40f0e3a0d090c(this.bitComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n838762cb3b95cbb10f21bcba())
		{
			this.tagSource.__n976a6211705cca2df14f533d(this.addressComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ndc72c285bb05b983d0c6012e())
		{
			// The read-back works the same way as in ApplyChannelSettings: the offset is written
			// only when the stored flag is true.
			this.tagSource.__ne77dab0dc80c830e9e673cdc(this.rangeCheckBox.Checked);
			if (this.tagSource.__ne77dab0dc80c830e9e673cdc())
			{
				this.tagSource.__nadc08740e93beb353a6e668d((int)this.offsetNumeric.Value);
			}
		}
		if (this.digitalOptions.__n84121cdf0de62bb5b0b09e11())
		{
			this.tagSource.__na69f80c5cb728d74f318b39d(this.linkCheckBox.Checked);
		}
		if (this.digitalOptions.__nd2edaececde86cd48b10bc8f())
		{
			this.tagSource.__n50d29ef9cde6bdb2358051c8(this.categoryComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__na07822974f8008e2876e6274())
		{
			this.tagSource.__n9d8a3fccf90c9f0cbdbc3202(this.optionComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n45273f2e14081a65a1e1b975())
		{
			this.tagSource.__nda9a6d73d7bb87e615dca953(this.formatComboBox.Text);
			this.tagSource.__n970bf6d3a46fa084c0f2c8a4(this.triggerComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ne5df453eff38655ca33b0b45())
		{
			this.tagSource.__n35bfcc9346b546cbfc0dd52f(this.parityComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__n3dd8316cee1f7168e37530b9())
		{
			this.tagSource.__n6246b8b9e15e760c2b96d6ad(this.swapCheckBox.Checked);
		}
		if (this.digitalOptions.__n7ec35f5df78b239835c65835())
		{
			if (this.sourceSelectComboBox.SelectedValue is int)
			{
				this.tagSource.__n5403ccc4770cea6e34e5f643((int)this.sourceSelectComboBox.SelectedValue);
			}
			else
			{
				this.tagSource.__n5403ccc4770cea6e34e5f643(Folder.afy());
			}
		}
		// Under this option, length and hold are written together. In ApplyChannelSettings they
		// sit under separate checks.
		if (this.digitalOptions.__n45273f2e14081a65a1e1b975())
		{
			this.tagSource.__n272205d72d7854da7a72f9a3(this.lengthComboBox.Text);
			this.tagSource.__n39fb5ac3e7e078345597525e(this.holdComboBox.SelectedIndex);
		}
		if (this.digitalOptions.__ne9e8bd4f5a1d2d3e21b14c2e())
		{
			this.tagSource.__n5403ccc4770cea6e34e5f643(this.signedCheckBox.Checked);
		}
	}

	private void OnSourceChanged(object sender, EventArgs e)
	{
		this.UpdateEnabledState();
	}

	/// <summary>
	/// Keeps logCheckBox and stopCheckBox in line with the rule SaveControlValues applies to the
	/// channel value. Both are disabled when there is no int selection or when the selection is the
	/// ChannelItem.um() value.
	/// </summary>
	private void UpdateEnabledState()
	{
		if (this.channelComboBox.SelectedValue is int)
		{
			int num = (int)this.channelComboBox.SelectedValue;
			if (num != ChannelItem.um())
			{
				if (this.defaultOptions.__nbe2a3897b12aa6fd29ca1b53())
				{
					// Uses the same test as SaveControlValues, again on the unmasked value. Only
					// one of the two check boxes ends up enabled.
					if ((int)this.GetSignalType() == 0 && this.defaultOptions.__n378c588993147283fd0d6767())
					{
						if (ComboItem.bmg(num))
						{
							this.logCheckBox.Enabled = true;
							this.stopCheckBox.Enabled = false;
							return;
						}
						this.logCheckBox.Enabled = false;
						this.stopCheckBox.Enabled = true;
						return;
					}
					else
					{
						this.logCheckBox.Enabled = true;
						this.stopCheckBox.Enabled = false;
					}
				}
				else
				{
					// When the defaultOptions check is false, only logCheckBox is touched.
					// stopCheckBox keeps whatever state it already had.
					this.logCheckBox.Enabled = true;
				}
				return;
			}
			this.logCheckBox.Enabled = false;
			this.stopCheckBox.Enabled = false;
			return;
		}
		this.logCheckBox.Enabled = false;
		this.stopCheckBox.Enabled = false;
	}

	private void OnOptionChecked(object sender, EventArgs e)
	{
		this.RefreshOptionState();
	}

	/// <summary>
	/// pulseCheckBox is enabled only while visibleCheckBox is unchecked. The signal type falls back
	/// to 0 when filterComboBox holds no int.
	/// </summary>
	private void RefreshOptionState()
	{
		bool flag = !this.visibleCheckBox.Checked;
		this.pulseCheckBox.Enabled = flag;
		if (this.filterComboBox.SelectedValue is int)
		{
			this.SetSignalType((SignalTypes)(int)this.filterComboBox.SelectedValue);
			return;
		}
		this.SetSignalType(0);
	}

	private void OnInvertToggled(object sender, EventArgs e)
	{
		// The dependent controls are enabled only while pulseCheckBox is unchecked.
		this.SetControlsEnabled(!this.pulseCheckBox.Checked);
	}

	/// <summary>
	/// Most controls simply follow the enabled argument. groupComboBox and holdComboBox have their
	/// own rules, described below.
	/// </summary>
	private void SetControlsEnabled(bool enabled)
	{
		this.visibleCheckBox.Enabled = enabled;
		if (!enabled)
		{
			// Disabling also clears visibleCheckBox, so a greyed-out box never stays checked.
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
		// groupComboBox follows pulseCheckBox directly rather than the enabled argument.
		if (this.pulseCheckBox.Checked)
		{
			this.groupComboBox.Enabled = false;
		}
		else
		{
			this.groupComboBox.Enabled = (this.tagSource.__nf5147b0270f0d5ce93f603b6() == 0);
		}
		this.retainCheckBox.Enabled = enabled;
		this.sourceSelectComboBox.Enabled = enabled;
		if (enabled)
		{
			// Re-enabling does not simply turn holdComboBox on. It restores the result of the last
			// lengthComboBox text check that OnSecondaryTextChanged stored in isInitialized.
			this.holdComboBox.Enabled = this.isInitialized;
			return;
		}
		this.holdComboBox.Enabled = false;
	}

	/// <summary>
	/// parityComboBox is updated before triggerComboBox. triggerComboBox is enabled only when bln
	/// accepts the format text.
	/// </summary>
	private void OnNameTextChanged(object sender, EventArgs e)
	{
		this.UpdateNameEnabled();
		if (Placeholders.bln(this.formatComboBox.Text))
		{
			this.triggerComboBox.Enabled = true;
			return;
		}
		this.triggerComboBox.Enabled = false;
	}

	private void OnSecondaryTextChanged(object sender, EventArgs e)
	{
		// While pulseCheckBox is checked, holdComboBox stays disabled and isInitialized is left as
		// it was.
		if (this.pulseCheckBox.Checked)
		{
			this.holdComboBox.Enabled = false;
			return;
		}
		if (Placeholders.bln(this.lengthComboBox.Text))
		{
			this.holdComboBox.Enabled = true;
			// isInitialized records this result, so SetControlsEnabled can restore holdComboBox
			// later without checking the text again.
			this.isInitialized = true;
			return;
		}
		this.holdComboBox.Enabled = false;
		this.isInitialized = false;
	}

	private void UpdateNameEnabled()
	{
		bool flag = Placeholders.gjg(this.formatComboBox.Text);
		this.parityComboBox.Enabled = !flag;
	}

	/// <summary>
	/// swapCheckBox is disabled when the device is the Folder.afy() value, the same value
	/// ApplyChannelSettings stores when no device is selected. Without an int selection the check
	/// box keeps its current state.
	/// </summary>
	private void OnSelectionChanged(object sender, EventArgs e)
	{
		if (this.deviceComboBox.SelectedValue is int)
		{
			this.swapCheckBox.Enabled = ((int)this.deviceComboBox.SelectedValue != Folder.afy());
		}
	}
}
