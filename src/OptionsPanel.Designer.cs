using System;
using BFDX.IO;
using BFDX.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Windows.Forms;


public sealed partial class OptionsPanel : System.Windows.Forms.UserControl {
    
    #region Vom Komponenten-Designer generierter Code
    
    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
        this.mainLayout = new System.Windows.Forms.TableLayoutPanel();
        this.swapCheckBox = new System.Windows.Forms.CheckBox();
        this.intervalNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.limitComboBox = new System.Windows.Forms.ComboBox();
        this.limitLabel = new System.Windows.Forms.Label();
        this.intervalLabel = new System.Windows.Forms.Label();
        this.retainCheckBox = new System.Windows.Forms.CheckBox();
        this.signedCheckBox = new System.Windows.Forms.CheckBox();
        this.sampleLabel = new System.Windows.Forms.Label();
        this.categoryValueComboBox = new System.Windows.Forms.ComboBox();
        this.simulateCheckBox = new System.Windows.Forms.CheckBox();
        this.intervalComboBox = new System.Windows.Forms.ComboBox();
        this.categoryLabel = new System.Windows.Forms.Label();
        this.invertCheckBox = new System.Windows.Forms.CheckBox();
        this.sourceComboBox = new System.Windows.Forms.ComboBox();
        this.swapLabel = new System.Windows.Forms.Label();
        this.filterComboBox = new System.Windows.Forms.ComboBox();
        this.stepLabel = new System.Windows.Forms.Label();
        this.groupComboBox = new System.Windows.Forms.ComboBox();
        this.widthLabel = new System.Windows.Forms.Label();
        this.scaleModeComboBox = new System.Windows.Forms.ComboBox();
        this.indexLabel = new System.Windows.Forms.Label();
        this.scaleLabel = new System.Windows.Forms.Label();
        this.parityComboBox = new System.Windows.Forms.ComboBox();
        this.sourceLabel2 = new System.Windows.Forms.Label();
        this.displayComboBox = new System.Windows.Forms.ComboBox();
        this.deviceLabel = new System.Windows.Forms.Label();
        this.scaleComboBox = new System.Windows.Forms.ComboBox();
        this.logLabel = new System.Windows.Forms.Label();
        this.lengthComboBox = new System.Windows.Forms.ComboBox();
        this.deviceComboBox = new System.Windows.Forms.ComboBox();
        this.unitLabel2 = new System.Windows.Forms.Label();
        this.formatComboBox = new System.Windows.Forms.ComboBox();
        this.descriptionTextBox = new System.Windows.Forms.TextBox();
        this.nameLabel = new System.Windows.Forms.Label();
        this.alarmLabel = new System.Windows.Forms.Label();
        this.nameTextBox = new System.Windows.Forms.TextBox();
        this.commentLabel = new System.Windows.Forms.Label();
        this.idLabel = new System.Windows.Forms.Label();
        this.typeLabel = new System.Windows.Forms.Label();
        this.channelComboBox = new System.Windows.Forms.ComboBox();
        this.alarmComboBox = new System.Windows.Forms.ComboBox();
        this.logCheckBox = new System.Windows.Forms.CheckBox();
        this.minNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.unitLabel = new System.Windows.Forms.Label();
        this.typeComboBox = new System.Windows.Forms.ComboBox();
        this.dataLabel = new System.Windows.Forms.Label();
        this.addressLabel = new System.Windows.Forms.Label();
        this.addressComboBox = new System.Windows.Forms.ComboBox();
        this.bitComboBox = new System.Windows.Forms.ComboBox();
        this.bitLabel = new System.Windows.Forms.Label();
        this.formatLabel = new System.Windows.Forms.Label();
        this.captionLabel = new System.Windows.Forms.Label();
        this.tagTextBox = new System.Windows.Forms.TextBox();
        this.confirmButton = new System.Windows.Forms.Button();
        this.visibleCheckBox = new System.Windows.Forms.CheckBox();
        this.readOnlyCheckBox = new System.Windows.Forms.CheckBox();
        this.hiddenCheckBox = new System.Windows.Forms.CheckBox();
        this.alarmCheckBox = new System.Windows.Forms.CheckBox();
        this.groupLabel = new System.Windows.Forms.Label();
        this.groupSelectComboBox = new System.Windows.Forms.ComboBox();
        this.priorityLabel = new System.Windows.Forms.Label();
        this.categoryComboBox = new System.Windows.Forms.ComboBox();
        this.levelLabel = new System.Windows.Forms.Label();
        this.edgeComboBox = new System.Windows.Forms.ComboBox();
        this.edgeLabel = new System.Windows.Forms.Label();
        this.triggerLabel = new System.Windows.Forms.Label();
        this.triggerComboBox = new System.Windows.Forms.ComboBox();
        this.holdComboBox = new System.Windows.Forms.ComboBox();
        this.eventComboBox = new System.Windows.Forms.ComboBox();
        this.eventLabel = new System.Windows.Forms.Label();
        this.counterLabel = new System.Windows.Forms.Label();
        this.counterComboBox = new System.Windows.Forms.ComboBox();
        this.rateLabel = new System.Windows.Forms.Label();
        this.rateComboBox = new System.Windows.Forms.ComboBox();
        this.pulseCheckBox = new System.Windows.Forms.CheckBox();
        this.pulseLabel = new System.Windows.Forms.Label();
        this.pulseComboBox = new System.Windows.Forms.ComboBox();
        this.minLabel = new System.Windows.Forms.Label();
        this.modeLabel = new System.Windows.Forms.Label();
        this.modeComboBox = new System.Windows.Forms.ComboBox();
        this.minComboBox = new System.Windows.Forms.ComboBox();
        this.startCheckBox = new System.Windows.Forms.CheckBox();
        this.rangeCheckBox = new System.Windows.Forms.CheckBox();
        this.clampCheckBox = new System.Windows.Forms.CheckBox();
        this.offsetNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.stopCheckBox = new System.Windows.Forms.CheckBox();
        this.byteOrderComboBox = new System.Windows.Forms.ComboBox();
        this.lengthLabel = new System.Windows.Forms.Label();
        this.offsetLabel = new System.Windows.Forms.Label();
        this.callTypeComboBox = new System.Windows.Forms.ComboBox();
        this.rangeLabel = new System.Windows.Forms.Label();
        this.maxComboBox = new System.Windows.Forms.ComboBox();
        this.enableCheckBox = new System.Windows.Forms.CheckBox();
        this.byteOrderLabel = new System.Windows.Forms.Label();
        this.precisionLabel = new System.Windows.Forms.Label();
        this.minValueLabel = new System.Windows.Forms.Label();
        this.maxValueLabel = new System.Windows.Forms.Label();
        this.sourceSelectLabel = new System.Windows.Forms.Label();
        this.signalTypeComboBox = new System.Windows.Forms.ComboBox();
        this.maxNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.stepNumeric = new BFDX.Windows.Forms.ExNumericUpDown();
        this.sourceSelectComboBox = new System.Windows.Forms.ComboBox();
        this.noiseCheckBox = new System.Windows.Forms.CheckBox();
        this.latchCheckBox = new System.Windows.Forms.CheckBox();
        this.debounceCheckBox = new System.Windows.Forms.CheckBox();
        this.debounceLabel = new System.Windows.Forms.Label();
        this.statusLabel = new System.Windows.Forms.Label();
        this.autoCheckBox = new System.Windows.Forms.CheckBox();
        this.manualCheckBox = new System.Windows.Forms.CheckBox();
        this.mappingLabel = new System.Windows.Forms.Label();
        this.mappingComboBox = new System.Windows.Forms.ComboBox();
        this.mappingSourceComboBox = new System.Windows.Forms.ComboBox();
        this.mappingTargetComboBox = new System.Windows.Forms.ComboBox();
        this.holdCheckBox = new System.Windows.Forms.CheckBox();
        this.resetCheckBox = new System.Windows.Forms.CheckBox();
        this.commentCheckBox = new System.Windows.Forms.CheckBox();
        this.filterCheckBox = new System.Windows.Forms.CheckBox();
        this.valueLabel = new System.Windows.Forms.Label();
        this.valueComboBox = new System.Windows.Forms.ComboBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.mainLayout.SuspendLayout();
        this.intervalNumeric.BeginInit();
        this.minNumeric.BeginInit();
        this.offsetNumeric.BeginInit();
        this.maxNumeric.BeginInit();
        this.stepNumeric.BeginInit();
        this.SuspendLayout();
        // 
        // mainLayout
        // 
        this.mainLayout.AutoScroll = true;
        this.mainLayout.AutoSize = true;
        this.mainLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.mainLayout.ColumnCount = 7;
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.mainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.mainLayout.Controls.Add(this.swapCheckBox, 1, 59);
        this.mainLayout.Controls.Add(this.intervalNumeric, 2, 57);
        this.mainLayout.Controls.Add(this.limitComboBox, 2, 58);
        this.mainLayout.Controls.Add(this.limitLabel, 1, 58);
        this.mainLayout.Controls.Add(this.intervalLabel, 1, 57);
        this.mainLayout.Controls.Add(this.retainCheckBox, 4, 61);
        this.mainLayout.Controls.Add(this.signedCheckBox, 4, 60);
        this.mainLayout.Controls.Add(this.sampleLabel, 1, 56);
        this.mainLayout.Controls.Add(this.categoryValueComboBox, 5, 59);
        this.mainLayout.Controls.Add(this.simulateCheckBox, 1, 55);
        this.mainLayout.Controls.Add(this.intervalComboBox, 2, 56);
        this.mainLayout.Controls.Add(this.categoryLabel, 4, 59);
        this.mainLayout.Controls.Add(this.invertCheckBox, 1, 54);
        this.mainLayout.Controls.Add(this.sourceComboBox, 5, 58);
        this.mainLayout.Controls.Add(this.swapLabel, 4, 58);
        this.mainLayout.Controls.Add(this.filterComboBox, 5, 57);
        this.mainLayout.Controls.Add(this.stepLabel, 4, 57);
        this.mainLayout.Controls.Add(this.groupComboBox, 5, 52);
        this.mainLayout.Controls.Add(this.widthLabel, 4, 52);
        this.mainLayout.Controls.Add(this.scaleModeComboBox, 5, 50);
        this.mainLayout.Controls.Add(this.indexLabel, 4, 50);
        this.mainLayout.Controls.Add(this.scaleLabel, 1, 51);
        this.mainLayout.Controls.Add(this.parityComboBox, 2, 52);
        this.mainLayout.Controls.Add(this.sourceLabel2, 1, 50);
        this.mainLayout.Controls.Add(this.displayComboBox, 2, 51);
        this.mainLayout.Controls.Add(this.deviceLabel, 4, 45);
        this.mainLayout.Controls.Add(this.scaleComboBox, 2, 50);
        this.mainLayout.Controls.Add(this.logLabel, 2, 6);
        this.mainLayout.Controls.Add(this.lengthComboBox, 5, 45);
        this.mainLayout.Controls.Add(this.deviceComboBox, 2, 47);
        this.mainLayout.Controls.Add(this.unitLabel2, 4, 44);
        this.mainLayout.Controls.Add(this.formatComboBox, 2, 45);
        this.mainLayout.Controls.Add(this.descriptionTextBox, 5, 44);
        this.mainLayout.Controls.Add(this.nameLabel, 1, 44);
        this.mainLayout.Controls.Add(this.alarmLabel, 2, 9);
        this.mainLayout.Controls.Add(this.nameTextBox, 2, 44);
        this.mainLayout.Controls.Add(this.commentLabel, 2, 10);
        this.mainLayout.Controls.Add(this.idLabel, 1, 43);
        this.mainLayout.Controls.Add(this.typeLabel, 4, 43);
        this.mainLayout.Controls.Add(this.channelComboBox, 4, 6);
        this.mainLayout.Controls.Add(this.alarmComboBox, 4, 10);
        this.mainLayout.Controls.Add(this.logCheckBox, 2, 7);
        this.mainLayout.Controls.Add(this.minNumeric, 4, 9);
        this.mainLayout.Controls.Add(this.unitLabel, 2, 5);
        this.mainLayout.Controls.Add(this.typeComboBox, 4, 5);
        this.mainLayout.Controls.Add(this.dataLabel, 2, 12);
        this.mainLayout.Controls.Add(this.addressLabel, 2, 11);
        this.mainLayout.Controls.Add(this.addressComboBox, 4, 12);
        this.mainLayout.Controls.Add(this.bitComboBox, 4, 11);
        this.mainLayout.Controls.Add(this.bitLabel, 1, 45);
        this.mainLayout.Controls.Add(this.formatLabel, 1, 47);
        this.mainLayout.Controls.Add(this.captionLabel, 3, 43);
        this.mainLayout.Controls.Add(this.tagTextBox, 3, 44);
        this.mainLayout.Controls.Add(this.confirmButton, 3, 45);
        this.mainLayout.Controls.Add(this.visibleCheckBox, 3, 18);
        this.mainLayout.Controls.Add(this.readOnlyCheckBox, 2, 16);
        this.mainLayout.Controls.Add(this.hiddenCheckBox, 2, 17);
        this.mainLayout.Controls.Add(this.alarmCheckBox, 2, 19);
        this.mainLayout.Controls.Add(this.groupLabel, 3, 32);
        this.mainLayout.Controls.Add(this.groupSelectComboBox, 4, 32);
        this.mainLayout.Controls.Add(this.priorityLabel, 3, 33);
        this.mainLayout.Controls.Add(this.categoryComboBox, 4, 33);
        this.mainLayout.Controls.Add(this.levelLabel, 3, 1);
        this.mainLayout.Controls.Add(this.edgeComboBox, 4, 1);
        this.mainLayout.Controls.Add(this.edgeLabel, 1, 46);
        this.mainLayout.Controls.Add(this.triggerLabel, 4, 46);
        this.mainLayout.Controls.Add(this.triggerComboBox, 2, 46);
        this.mainLayout.Controls.Add(this.holdComboBox, 5, 46);
        this.mainLayout.Controls.Add(this.eventComboBox, 4, 28);
        this.mainLayout.Controls.Add(this.eventLabel, 3, 28);
        this.mainLayout.Controls.Add(this.counterLabel, 3, 29);
        this.mainLayout.Controls.Add(this.counterComboBox, 4, 29);
        this.mainLayout.Controls.Add(this.rateLabel, 3, 31);
        this.mainLayout.Controls.Add(this.rateComboBox, 4, 31);
        this.mainLayout.Controls.Add(this.pulseCheckBox, 3, 20);
        this.mainLayout.Controls.Add(this.pulseLabel, 3, 27);
        this.mainLayout.Controls.Add(this.pulseComboBox, 4, 27);
        this.mainLayout.Controls.Add(this.minLabel, 3, 3);
        this.mainLayout.Controls.Add(this.modeLabel, 3, 2);
        this.mainLayout.Controls.Add(this.modeComboBox, 4, 2);
        this.mainLayout.Controls.Add(this.minComboBox, 4, 3);
        this.mainLayout.Controls.Add(this.startCheckBox, 3, 13);
        this.mainLayout.Controls.Add(this.rangeCheckBox, 2, 14);
        this.mainLayout.Controls.Add(this.clampCheckBox, 2, 15);
        this.mainLayout.Controls.Add(this.offsetNumeric, 4, 14);
        this.mainLayout.Controls.Add(this.stopCheckBox, 3, 8);
        this.mainLayout.Controls.Add(this.byteOrderComboBox, 5, 47);
        this.mainLayout.Controls.Add(this.lengthLabel, 4, 47);
        this.mainLayout.Controls.Add(this.offsetLabel, 4, 51);
        this.mainLayout.Controls.Add(this.callTypeComboBox, 5, 51);
        this.mainLayout.Controls.Add(this.rangeLabel, 3, 4);
        this.mainLayout.Controls.Add(this.maxComboBox, 4, 4);
        this.mainLayout.Controls.Add(this.enableCheckBox, 1, 53);
        this.mainLayout.Controls.Add(this.byteOrderLabel, 1, 52);
        this.mainLayout.Controls.Add(this.precisionLabel, 4, 53);
        this.mainLayout.Controls.Add(this.minValueLabel, 4, 54);
        this.mainLayout.Controls.Add(this.maxValueLabel, 4, 55);
        this.mainLayout.Controls.Add(this.sourceSelectLabel, 4, 56);
        this.mainLayout.Controls.Add(this.signalTypeComboBox, 5, 53);
        this.mainLayout.Controls.Add(this.maxNumeric, 5, 54);
        this.mainLayout.Controls.Add(this.stepNumeric, 5, 55);
        this.mainLayout.Controls.Add(this.sourceSelectComboBox, 5, 56);
        this.mainLayout.Controls.Add(this.noiseCheckBox, 3, 22);
        this.mainLayout.Controls.Add(this.latchCheckBox, 3, 30);
        this.mainLayout.Controls.Add(this.debounceCheckBox, 3, 36);
        this.mainLayout.Controls.Add(this.debounceLabel, 3, 37);
        this.mainLayout.Controls.Add(this.statusLabel, 3, 38);
        this.mainLayout.Controls.Add(this.autoCheckBox, 3, 39);
        this.mainLayout.Controls.Add(this.manualCheckBox, 3, 40);
        this.mainLayout.Controls.Add(this.mappingLabel, 3, 42);
        this.mainLayout.Controls.Add(this.mappingComboBox, 4, 37);
        this.mainLayout.Controls.Add(this.mappingSourceComboBox, 4, 38);
        this.mainLayout.Controls.Add(this.mappingTargetComboBox, 4, 42);
        this.mainLayout.Controls.Add(this.holdCheckBox, 3, 41);
        this.mainLayout.Controls.Add(this.resetCheckBox, 3, 26);
        this.mainLayout.Controls.Add(this.commentCheckBox, 3, 23);
        this.mainLayout.Controls.Add(this.filterCheckBox, 3, 25);
        this.mainLayout.Controls.Add(this.valueLabel, 3, 24);
        this.mainLayout.Controls.Add(this.valueComboBox, 4, 24);
        this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.mainLayout.Location = new System.Drawing.Point(0, 21);
        this.mainLayout.Name = StringTable.Get(1570203819);
        this.mainLayout.RowCount = 63;
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.mainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
        this.mainLayout.Size = new System.Drawing.Size(740, 1403);
        this.mainLayout.TabIndex = 0;
        this.mainLayout.Click += new System.EventHandler(this.FocusPanel);
        // 
        // swapCheckBox
        // 
        this.swapCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.swapCheckBox.AutoSize = true;
        this.swapCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.swapCheckBox.Location = new System.Drawing.Point(44, 1330);
        this.swapCheckBox.Name = StringTable.Get(1570201953);
        this.swapCheckBox.Size = new System.Drawing.Size(66, 16);
        this.swapCheckBox.TabIndex = 6;
        this.swapCheckBox.Text = StringTable.Get(1570202001);
        this.swapCheckBox.UseVisualStyleBackColor = true;
        // 
        // intervalNumeric
        // 
        this.intervalNumeric.Arithmetic = false;
        this.intervalNumeric.Location = new System.Drawing.Point(116, 1275);
        this.intervalNumeric.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.intervalNumeric.MaximumText = null;
        this.intervalNumeric.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.intervalNumeric.MinimumText = null;
        this.intervalNumeric.Name = StringTable.Get(1570201878);
        this.intervalNumeric.Size = new System.Drawing.Size(67, 21);
        this.intervalNumeric.TabIndex = 7;
        this.intervalNumeric.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        // 
        // limitComboBox
        // 
        this.limitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.limitComboBox.FormattingEnabled = true;
        this.limitComboBox.Location = new System.Drawing.Point(116, 1302);
        this.limitComboBox.Name = StringTable.Get(1570201939);
        this.limitComboBox.Size = new System.Drawing.Size(145, 20);
        this.limitComboBox.TabIndex = 100;
        this.limitComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateSubOptionVisibility);
        // 
        // limitLabel
        // 
        this.limitLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.limitLabel.AutoSize = true;
        this.limitLabel.Location = new System.Drawing.Point(9, 1306);
        this.limitLabel.Name = StringTable.Get(1570201916);
        this.limitLabel.Size = new System.Drawing.Size(101, 12);
        this.limitLabel.TabIndex = 99;
        this.limitLabel.Text = StringTable.Get(1570201990);
        // 
        // intervalLabel
        // 
        this.intervalLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.intervalLabel.AutoSize = true;
        this.intervalLabel.Location = new System.Drawing.Point(9, 1279);
        this.intervalLabel.Name = StringTable.Get(1570205411);
        this.intervalLabel.Size = new System.Drawing.Size(101, 12);
        this.intervalLabel.TabIndex = 99;
        this.intervalLabel.Text = StringTable.Get(1570202041);
        // 
        // retainCheckBox
        // 
        this.retainCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.retainCheckBox.AutoSize = true;
        this.retainCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.retainCheckBox.Location = new System.Drawing.Point(509, 1376);
        this.retainCheckBox.Name = StringTable.Get(1570202064);
        this.retainCheckBox.Size = new System.Drawing.Size(72, 16);
        this.retainCheckBox.TabIndex = 80;
        this.retainCheckBox.Text = StringTable.Get(1570202056);
        this.retainCheckBox.UseVisualStyleBackColor = true;
        // 
        // signedCheckBox
        // 
        this.signedCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.signedCheckBox.AutoSize = true;
        this.signedCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.signedCheckBox.Location = new System.Drawing.Point(509, 1354);
        this.signedCheckBox.Name = StringTable.Get(1570202107);
        this.signedCheckBox.Size = new System.Drawing.Size(72, 16);
        this.signedCheckBox.TabIndex = 3;
        this.signedCheckBox.Text = StringTable.Get(1570202095);
        this.signedCheckBox.UseVisualStyleBackColor = true;
        // 
        // sampleLabel
        // 
        this.sampleLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.sampleLabel.AutoSize = true;
        this.sampleLabel.Location = new System.Drawing.Point(33, 1253);
        this.sampleLabel.Name = StringTable.Get(1570205377);
        this.sampleLabel.Size = new System.Drawing.Size(77, 12);
        this.sampleLabel.TabIndex = 98;
        this.sampleLabel.Text = StringTable.Get(1570201630);
        // 
        // categoryValueComboBox
        // 
        this.categoryValueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.categoryValueComboBox.FormattingEnabled = true;
        this.categoryValueComboBox.Location = new System.Drawing.Point(587, 1328);
        this.categoryValueComboBox.Name = StringTable.Get(1570201613);
        this.categoryValueComboBox.Size = new System.Drawing.Size(100, 20);
        this.categoryValueComboBox.TabIndex = 5;
        // 
        // simulateCheckBox
        // 
        this.simulateCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.simulateCheckBox.AutoSize = true;
        this.simulateCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.simulateCheckBox.Location = new System.Drawing.Point(14, 1224);
        this.simulateCheckBox.Name = StringTable.Get(1570205355);
        this.simulateCheckBox.Size = new System.Drawing.Size(96, 16);
        this.simulateCheckBox.TabIndex = 5;
        this.simulateCheckBox.Text = StringTable.Get(1570201662);
        this.simulateCheckBox.UseVisualStyleBackColor = true;
        // 
        // intervalComboBox
        // 
        this.intervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.intervalComboBox.FormattingEnabled = true;
        this.intervalComboBox.Location = new System.Drawing.Point(116, 1249);
        this.intervalComboBox.Name = StringTable.Get(1570205424);
        this.intervalComboBox.Size = new System.Drawing.Size(227, 20);
        this.intervalComboBox.TabIndex = 100;
        this.intervalComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateSubOptionVisibility);
        // 
        // categoryLabel
        // 
        this.categoryLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.categoryLabel.AutoSize = true;
        this.categoryLabel.Location = new System.Drawing.Point(504, 1332);
        this.categoryLabel.Name = StringTable.Get(1570201645);
        this.categoryLabel.Size = new System.Drawing.Size(77, 12);
        this.categoryLabel.TabIndex = 67;
        this.categoryLabel.Text = StringTable.Get(1570201694);
        // 
        // invertCheckBox
        // 
        this.invertCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.invertCheckBox.AutoSize = true;
        this.invertCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.invertCheckBox.Location = new System.Drawing.Point(14, 1197);
        this.invertCheckBox.Name = StringTable.Get(1570205322);
        this.invertCheckBox.Size = new System.Drawing.Size(96, 16);
        this.invertCheckBox.TabIndex = 4;
        this.invertCheckBox.Text = StringTable.Get(1570201677);
        this.invertCheckBox.UseVisualStyleBackColor = true;
        // 
        // sourceComboBox
        // 
        this.sourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sourceComboBox.FormattingEnabled = true;
        this.sourceComboBox.Location = new System.Drawing.Point(587, 1302);
        this.sourceComboBox.Name = StringTable.Get(1570201696);
        this.sourceComboBox.Size = new System.Drawing.Size(150, 20);
        this.sourceComboBox.TabIndex = 9;
        // 
        // swapLabel
        // 
        this.swapLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.swapLabel.AutoSize = true;
        this.swapLabel.Location = new System.Drawing.Point(528, 1306);
        this.swapLabel.Name = StringTable.Get(1570201751);
        this.swapLabel.Size = new System.Drawing.Size(53, 12);
        this.swapLabel.TabIndex = 79;
        this.swapLabel.Text = StringTable.Get(1570201738);
        // 
        // filterComboBox
        // 
        this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.filterComboBox.FormattingEnabled = true;
        this.filterComboBox.Location = new System.Drawing.Point(587, 1275);
        this.filterComboBox.Name = StringTable.Get(1570201785);
        this.filterComboBox.Size = new System.Drawing.Size(150, 20);
        this.filterComboBox.TabIndex = 8;
        // 
        // stepLabel
        // 
        this.stepLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.stepLabel.AutoSize = true;
        this.stepLabel.Location = new System.Drawing.Point(528, 1279);
        this.stepLabel.Name = StringTable.Get(1570201808);
        this.stepLabel.Size = new System.Drawing.Size(53, 12);
        this.stepLabel.TabIndex = 26;
        this.stepLabel.Text = StringTable.Get(1570201803);
        // 
        // groupComboBox
        // 
        this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.groupComboBox.FormattingEnabled = true;
        this.groupComboBox.Location = new System.Drawing.Point(587, 1143);
        this.groupComboBox.Name = StringTable.Get(1570201850);
        this.groupComboBox.Size = new System.Drawing.Size(150, 20);
        this.groupComboBox.TabIndex = 2;
        // 
        // widthLabel
        // 
        this.widthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.widthLabel.AutoSize = true;
        this.widthLabel.Location = new System.Drawing.Point(528, 1147);
        this.widthLabel.Name = StringTable.Get(1570205249);
        this.widthLabel.Size = new System.Drawing.Size(53, 12);
        this.widthLabel.TabIndex = 22;
        this.widthLabel.Text = StringTable.Get(1570202386);
        // 
        // scaleModeComboBox
        // 
        this.scaleModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.scaleModeComboBox.FormattingEnabled = true;
        this.scaleModeComboBox.Location = new System.Drawing.Point(587, 1091);
        this.scaleModeComboBox.Name = StringTable.Get(1570202397);
        this.scaleModeComboBox.Size = new System.Drawing.Size(100, 20);
        this.scaleModeComboBox.TabIndex = 0;
        // 
        // indexLabel
        // 
        this.indexLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.indexLabel.AutoSize = true;
        this.indexLabel.Location = new System.Drawing.Point(498, 1095);
        this.indexLabel.Name = StringTable.Get(1570202421);
        this.indexLabel.Size = new System.Drawing.Size(83, 12);
        this.indexLabel.TabIndex = 20;
        this.indexLabel.Text = StringTable.Get(1570202413);
        // 
        // scaleLabel
        // 
        this.scaleLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.scaleLabel.AutoSize = true;
        this.scaleLabel.Location = new System.Drawing.Point(45, 1121);
        this.scaleLabel.Name = StringTable.Get(1570202442);
        this.scaleLabel.Size = new System.Drawing.Size(65, 12);
        this.scaleLabel.TabIndex = 16;
        this.scaleLabel.Text = StringTable.Get(1570202495);
        // 
        // parityComboBox
        // 
        this.parityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.parityComboBox.FormattingEnabled = true;
        this.parityComboBox.Location = new System.Drawing.Point(116, 1143);
        this.parityComboBox.Name = StringTable.Get(1570202476);
        this.parityComboBox.Size = new System.Drawing.Size(144, 20);
        this.parityComboBox.TabIndex = 2;
        // 
        // sourceLabel2
        // 
        this.sourceLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.sourceLabel2.AutoSize = true;
        this.sourceLabel2.Location = new System.Drawing.Point(57, 1095);
        this.sourceLabel2.Name = StringTable.Get(1570202499);
        this.sourceLabel2.Size = new System.Drawing.Size(53, 12);
        this.sourceLabel2.TabIndex = 15;
        this.sourceLabel2.Text = StringTable.Get(1570202555);
        // 
        // displayComboBox
        // 
        this.displayComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.displayComboBox.FormattingEnabled = true;
        this.displayComboBox.Location = new System.Drawing.Point(116, 1117);
        this.displayComboBox.Name = StringTable.Get(1570202538);
        this.displayComboBox.Size = new System.Drawing.Size(100, 20);
        this.displayComboBox.TabIndex = 1;
        // 
        // deviceLabel
        // 
        this.deviceLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.deviceLabel.AutoSize = true;
        this.deviceLabel.Location = new System.Drawing.Point(552, 1017);
        this.deviceLabel.Name = StringTable.Get(1570202591);
        this.deviceLabel.Size = new System.Drawing.Size(29, 12);
        this.deviceLabel.TabIndex = 72;
        this.deviceLabel.Text = StringTable.Get(1570202575);
        // 
        // scaleComboBox
        // 
        this.scaleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.scaleComboBox.FormattingEnabled = true;
        this.scaleComboBox.Location = new System.Drawing.Point(116, 1091);
        this.scaleComboBox.Name = StringTable.Get(1570202618);
        this.scaleComboBox.Size = new System.Drawing.Size(100, 20);
        this.scaleComboBox.TabIndex = 0;
        // 
        // logLabel
        // 
        this.logLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.logLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.logLabel, 2);
        this.logLabel.Location = new System.Drawing.Point(397, 157);
        this.logLabel.Name = StringTable.Get(1570202130);
        this.logLabel.Size = new System.Drawing.Size(53, 12);
        this.logLabel.TabIndex = 0;
        this.logLabel.Text = StringTable.Get(1570202112);
        // 
        // lengthComboBox
        // 
        this.lengthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.lengthComboBox.Location = new System.Drawing.Point(587, 1013);
        this.lengthComboBox.MaxLength = 5;
        this.lengthComboBox.Name = StringTable.Get(1570202163);
        this.lengthComboBox.Size = new System.Drawing.Size(100, 20);
        this.lengthComboBox.TabIndex = 1;
        this.lengthComboBox.SelectedIndexChanged += new System.EventHandler(this.OnLengthChanged);
        this.lengthComboBox.TextChanged += new System.EventHandler(this.OnLengthChanged);
        this.lengthComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.FormatComboText);
        // 
        // deviceComboBox
        // 
        this.deviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.deviceComboBox.FormattingEnabled = true;
        this.deviceComboBox.Location = new System.Drawing.Point(116, 1065);
        this.deviceComboBox.Name = StringTable.Get(1570202147);
        this.deviceComboBox.Size = new System.Drawing.Size(150, 20);
        this.deviceComboBox.TabIndex = 6;
        this.deviceComboBox.SelectedValueChanged += new System.EventHandler(this.OnDeviceSelected);
        // 
        // unitLabel2
        // 
        this.unitLabel2.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.unitLabel2.AutoSize = true;
        this.unitLabel2.Font = new System.Drawing.Font(StringTable.Get(1570204471), 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.unitLabel2.Location = new System.Drawing.Point(474, 989);
        this.unitLabel2.Name = StringTable.Get(1570202206);
        this.unitLabel2.Size = new System.Drawing.Size(107, 14);
        this.unitLabel2.TabIndex = 12;
        this.unitLabel2.Text = StringTable.Get(1570202227);
        // 
        // formatComboBox
        // 
        this.formatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.formatComboBox.Location = new System.Drawing.Point(116, 1013);
        this.formatComboBox.MaxLength = 5;
        this.formatComboBox.Name = StringTable.Get(1570202216);
        this.formatComboBox.Size = new System.Drawing.Size(100, 20);
        this.formatComboBox.TabIndex = 1;
        this.formatComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFormatChanged);
        this.formatComboBox.TextChanged += new System.EventHandler(this.OnFormatChanged);
        this.formatComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.FormatComboText);
        // 
        // descriptionTextBox
        // 
        this.descriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.descriptionTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.descriptionTextBox.Location = new System.Drawing.Point(587, 986);
        this.descriptionTextBox.MaxLength = 10;
        this.descriptionTextBox.Name = StringTable.Get(1570202264);
        this.descriptionTextBox.ShortcutsEnabled = false;
        this.descriptionTextBox.Size = new System.Drawing.Size(100, 21);
        this.descriptionTextBox.TabIndex = 0;
        this.descriptionTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnAmountValidated);
        // 
        // nameLabel
        // 
        this.nameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.nameLabel.AutoSize = true;
        this.nameLabel.Font = new System.Drawing.Font(StringTable.Get(1570204471), 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.nameLabel.Location = new System.Drawing.Point(3, 989);
        this.nameLabel.Name = StringTable.Get(1570202253);
        this.nameLabel.Size = new System.Drawing.Size(107, 14);
        this.nameLabel.TabIndex = 11;
        this.nameLabel.Text = StringTable.Get(1570202278);
        // 
        // alarmLabel
        // 
        this.alarmLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.alarmLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.alarmLabel, 2);
        this.alarmLabel.Location = new System.Drawing.Point(409, 227);
        this.alarmLabel.Name = StringTable.Get(1570202335);
        this.alarmLabel.Size = new System.Drawing.Size(41, 12);
        this.alarmLabel.TabIndex = 2;
        this.alarmLabel.Text = StringTable.Get(1570202354);
        // 
        // nameTextBox
        // 
        this.nameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.nameTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.nameTextBox.Location = new System.Drawing.Point(116, 986);
        this.nameTextBox.MaxLength = 10;
        this.nameTextBox.Name = StringTable.Get(1570202367);
        this.nameTextBox.ShortcutsEnabled = false;
        this.nameTextBox.Size = new System.Drawing.Size(100, 21);
        this.nameTextBox.TabIndex = 0;
        this.nameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnAmountValidated);
        // 
        // commentLabel
        // 
        this.commentLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.commentLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.commentLabel, 2);
        this.commentLabel.Location = new System.Drawing.Point(385, 254);
        this.commentLabel.Name = StringTable.Get(1570202896);
        this.commentLabel.Size = new System.Drawing.Size(65, 12);
        this.commentLabel.TabIndex = 3;
        this.commentLabel.Text = StringTable.Get(1570202890);
        // 
        // idLabel
        // 
        this.idLabel.AutoSize = true;
        this.idLabel.BackColor = System.Drawing.Color.Silver;
        this.mainLayout.SetColumnSpan(this.idLabel, 2);
        this.idLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.idLabel.Font = new System.Drawing.Font(StringTable.Get(1570204471), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.idLabel.Location = new System.Drawing.Point(3, 964);
        this.idLabel.Name = StringTable.Get(1570202939);
        this.idLabel.Size = new System.Drawing.Size(340, 19);
        this.idLabel.TabIndex = 6;
        this.idLabel.Text = StringTable.Get(1570202920);
        this.idLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // typeLabel
        // 
        this.typeLabel.AutoSize = true;
        this.typeLabel.BackColor = System.Drawing.Color.Silver;
        this.mainLayout.SetColumnSpan(this.typeLabel, 2);
        this.typeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.typeLabel.Font = new System.Drawing.Font(StringTable.Get(1570204471), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.typeLabel.Location = new System.Drawing.Point(456, 964);
        this.typeLabel.Name = StringTable.Get(1570202967);
        this.typeLabel.Size = new System.Drawing.Size(281, 19);
        this.typeLabel.TabIndex = 7;
        this.typeLabel.Text = StringTable.Get(1570202948);
        this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // channelComboBox
        // 
        this.mainLayout.SetColumnSpan(this.channelComboBox, 2);
        this.channelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.channelComboBox.FormattingEnabled = true;
        this.channelComboBox.Location = new System.Drawing.Point(456, 153);
        this.channelComboBox.Name = StringTable.Get(1570202995);
        this.channelComboBox.Size = new System.Drawing.Size(150, 20);
        this.channelComboBox.TabIndex = 1;
        this.channelComboBox.SelectedValueChanged += new System.EventHandler(this.OnChannelChanged);
        // 
        // alarmComboBox
        // 
        this.mainLayout.SetColumnSpan(this.alarmComboBox, 2);
        this.alarmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.alarmComboBox.FormattingEnabled = true;
        this.alarmComboBox.Items.AddRange(new object[] {
        StringTable.Get(1570207065),
        StringTable.Get(1570207041)});
        this.alarmComboBox.Location = new System.Drawing.Point(456, 250);
        this.alarmComboBox.Name = StringTable.Get(1570202977);
        this.alarmComboBox.Size = new System.Drawing.Size(100, 20);
        this.alarmComboBox.TabIndex = 4;
        // 
        // logCheckBox
        // 
        this.logCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.logCheckBox.AutoSize = true;
        this.logCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.logCheckBox, 2);
        this.logCheckBox.Location = new System.Drawing.Point(378, 179);
        this.logCheckBox.Name = StringTable.Get(1570203035);
        this.logCheckBox.Size = new System.Drawing.Size(72, 16);
        this.logCheckBox.TabIndex = 2;
        this.logCheckBox.Text = StringTable.Get(1570203017);
        this.logCheckBox.UseVisualStyleBackColor = true;
        // 
        // minNumeric
        // 
        this.minNumeric.Arithmetic = false;
        this.mainLayout.SetColumnSpan(this.minNumeric, 2);
        this.minNumeric.Location = new System.Drawing.Point(456, 223);
        this.minNumeric.Maximum = new decimal(new int[] {
        15,
        0,
        0,
        0});
        this.minNumeric.MaximumText = null;
        this.minNumeric.MinimumText = null;
        this.minNumeric.Name = StringTable.Get(1570203064);
        this.minNumeric.Size = new System.Drawing.Size(100, 21);
        this.minNumeric.TabIndex = 3;
        // 
        // unitLabel
        // 
        this.unitLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.unitLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.unitLabel, 2);
        this.unitLabel.Location = new System.Drawing.Point(421, 131);
        this.unitLabel.Name = StringTable.Get(1570203055);
        this.unitLabel.Size = new System.Drawing.Size(29, 12);
        this.unitLabel.TabIndex = 58;
        this.unitLabel.Text = StringTable.Get(1570203074);
        // 
        // typeComboBox
        // 
        this.mainLayout.SetColumnSpan(this.typeComboBox, 2);
        this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.typeComboBox.FormattingEnabled = true;
        this.typeComboBox.Location = new System.Drawing.Point(456, 127);
        this.typeComboBox.Name = StringTable.Get(1570203081);
        this.typeComboBox.Size = new System.Drawing.Size(100, 20);
        this.typeComboBox.TabIndex = 0;
        // 
        // dataLabel
        // 
        this.dataLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.dataLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.dataLabel, 2);
        this.dataLabel.Location = new System.Drawing.Point(421, 306);
        this.dataLabel.Name = StringTable.Get(1570203132);
        this.dataLabel.Size = new System.Drawing.Size(29, 12);
        this.dataLabel.TabIndex = 67;
        this.dataLabel.Text = StringTable.Get(1570202646);
        // 
        // addressLabel
        // 
        this.addressLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.addressLabel.AutoSize = true;
        this.mainLayout.SetColumnSpan(this.addressLabel, 2);
        this.addressLabel.Location = new System.Drawing.Point(421, 280);
        this.addressLabel.Name = StringTable.Get(1570202653);
        this.addressLabel.Size = new System.Drawing.Size(29, 12);
        this.addressLabel.TabIndex = 68;
        this.addressLabel.Text = StringTable.Get(1570202674);
        // 
        // addressComboBox
        // 
        this.mainLayout.SetColumnSpan(this.addressComboBox, 2);
        this.addressComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.addressComboBox.FormattingEnabled = true;
        this.addressComboBox.Location = new System.Drawing.Point(456, 302);
        this.addressComboBox.Name = StringTable.Get(1570202681);
        this.addressComboBox.Size = new System.Drawing.Size(200, 20);
        this.addressComboBox.TabIndex = 6;
        // 
        // bitComboBox
        // 
        this.mainLayout.SetColumnSpan(this.bitComboBox, 2);
        this.bitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.bitComboBox.FormattingEnabled = true;
        this.bitComboBox.Location = new System.Drawing.Point(456, 276);
        this.bitComboBox.Name = StringTable.Get(1570202707);
        this.bitComboBox.Size = new System.Drawing.Size(100, 20);
        this.bitComboBox.TabIndex = 5;
        // 
        // bitLabel
        // 
        this.bitLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.bitLabel.AutoSize = true;
        this.bitLabel.Location = new System.Drawing.Point(81, 1017);
        this.bitLabel.Name = StringTable.Get(1570202688);
        this.bitLabel.Size = new System.Drawing.Size(29, 12);
        this.bitLabel.TabIndex = 72;
        this.bitLabel.Text = StringTable.Get(1570202736);
        // 
        // formatLabel
        // 
        this.formatLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.formatLabel.AutoSize = true;
        this.formatLabel.Location = new System.Drawing.Point(57, 1069);
        this.formatLabel.Name = StringTable.Get(1570202751);
        this.formatLabel.Size = new System.Drawing.Size(53, 12);
        this.formatLabel.TabIndex = 76;
        this.formatLabel.Text = StringTable.Get(1570202778);
        // 
        // captionLabel
        // 
        this.captionLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
        this.captionLabel.AutoSize = true;
        this.captionLabel.Location = new System.Drawing.Point(370, 971);
        this.captionLabel.Name = StringTable.Get(1570202757);
        this.captionLabel.Size = new System.Drawing.Size(59, 12);
        this.captionLabel.TabIndex = 45;
        this.captionLabel.Text = StringTable.Get(1570202805);
        // 
        // tagTextBox
        // 
        this.tagTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.tagTextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.tagTextBox.Location = new System.Drawing.Point(349, 986);
        this.tagTextBox.MaxLength = 10;
        this.tagTextBox.Name = StringTable.Get(1570202798);
        this.tagTextBox.ShortcutsEnabled = false;
        this.tagTextBox.Size = new System.Drawing.Size(100, 21);
        this.tagTextBox.TabIndex = 15;
        this.tagTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateAmountText);
        // 
        // confirmButton
        // 
        this.confirmButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.confirmButton.AutoSize = true;
        this.confirmButton.Location = new System.Drawing.Point(362, 1013);
        this.confirmButton.Name = StringTable.Get(1570202846);
        this.mainLayout.SetRowSpan(this.confirmButton, 5);
        this.confirmButton.Size = new System.Drawing.Size(75, 22);
        this.confirmButton.TabIndex = 16;
        this.confirmButton.Text = StringTable.Get(1570202831);
        this.confirmButton.UseVisualStyleBackColor = true;
        this.confirmButton.Click += new System.EventHandler(this.RecalculateTotals);
        // 
        // visibleCheckBox
        // 
        this.visibleCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.visibleCheckBox.AutoSize = true;
        this.visibleCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.visibleCheckBox.Location = new System.Drawing.Point(378, 443);
        this.visibleCheckBox.Name = StringTable.Get(1570202852);
        this.visibleCheckBox.Size = new System.Drawing.Size(72, 16);
        this.visibleCheckBox.TabIndex = 14;
        this.visibleCheckBox.Text = StringTable.Get(1570203422);
        this.visibleCheckBox.UseVisualStyleBackColor = true;
        this.visibleCheckBox.CheckedChanged += new System.EventHandler(this.OnOptionChecked);
        // 
        // readOnlyCheckBox
        // 
        this.readOnlyCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.readOnlyCheckBox.AutoSize = true;
        this.readOnlyCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.readOnlyCheckBox, 2);
        this.readOnlyCheckBox.Location = new System.Drawing.Point(408, 399);
        this.readOnlyCheckBox.Name = StringTable.Get(1570203401);
        this.readOnlyCheckBox.Size = new System.Drawing.Size(42, 16);
        this.readOnlyCheckBox.TabIndex = 7;
        this.readOnlyCheckBox.Text = StringTable.Get(1570203450);
        this.readOnlyCheckBox.UseVisualStyleBackColor = true;
        this.readOnlyCheckBox.CheckedChanged += new System.EventHandler(this.UpdateComboEnabled);
        // 
        // hiddenCheckBox
        // 
        this.hiddenCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.hiddenCheckBox.AutoSize = true;
        this.hiddenCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.hiddenCheckBox, 2);
        this.hiddenCheckBox.Location = new System.Drawing.Point(390, 421);
        this.hiddenCheckBox.Name = StringTable.Get(1570203424);
        this.hiddenCheckBox.Size = new System.Drawing.Size(60, 16);
        this.hiddenCheckBox.TabIndex = 8;
        this.hiddenCheckBox.Text = StringTable.Get(1570203479);
        this.hiddenCheckBox.UseVisualStyleBackColor = true;
        // 
        // alarmCheckBox
        // 
        this.alarmCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.alarmCheckBox.AutoSize = true;
        this.alarmCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.alarmCheckBox, 2);
        this.alarmCheckBox.Location = new System.Drawing.Point(378, 465);
        this.alarmCheckBox.Name = StringTable.Get(1570203456);
        this.alarmCheckBox.Size = new System.Drawing.Size(72, 16);
        this.alarmCheckBox.TabIndex = 9;
        this.alarmCheckBox.Text = StringTable.Get(1570203513);
        this.alarmCheckBox.UseVisualStyleBackColor = true;
        // 
        // groupLabel
        // 
        this.groupLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.groupLabel.AutoSize = true;
        this.groupLabel.Location = new System.Drawing.Point(397, 753);
        this.groupLabel.Name = StringTable.Get(1570203496);
        this.groupLabel.Size = new System.Drawing.Size(53, 12);
        this.groupLabel.TabIndex = 67;
        this.groupLabel.Text = StringTable.Get(1570203548);
        // 
        // groupSelectComboBox
        // 
        this.groupSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.groupSelectComboBox.FormattingEnabled = true;
        this.groupSelectComboBox.Location = new System.Drawing.Point(456, 749);
        this.groupSelectComboBox.Name = StringTable.Get(1570203535);
        this.groupSelectComboBox.Size = new System.Drawing.Size(100, 20);
        this.groupSelectComboBox.TabIndex = 5;
        // 
        // priorityLabel
        // 
        this.priorityLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.priorityLabel.AutoSize = true;
        this.priorityLabel.Location = new System.Drawing.Point(421, 779);
        this.priorityLabel.Name = StringTable.Get(1570203555);
        this.priorityLabel.Size = new System.Drawing.Size(29, 12);
        this.priorityLabel.TabIndex = 67;
        this.priorityLabel.Text = StringTable.Get(1570203602);
        // 
        // categoryComboBox
        // 
        this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.categoryComboBox.FormattingEnabled = true;
        this.categoryComboBox.Location = new System.Drawing.Point(456, 775);
        this.categoryComboBox.Name = StringTable.Get(1570203609);
        this.categoryComboBox.Size = new System.Drawing.Size(100, 20);
        this.categoryComboBox.TabIndex = 5;
        // 
        // levelLabel
        // 
        this.levelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.levelLabel.AutoSize = true;
        this.levelLabel.Location = new System.Drawing.Point(397, 27);
        this.levelLabel.Name = StringTable.Get(1570203592);
        this.levelLabel.Size = new System.Drawing.Size(53, 12);
        this.levelLabel.TabIndex = 81;
        this.levelLabel.Text = StringTable.Get(1570203645);
        // 
        // edgeComboBox
        // 
        this.mainLayout.SetColumnSpan(this.edgeComboBox, 2);
        this.edgeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.edgeComboBox.FormattingEnabled = true;
        this.edgeComboBox.Location = new System.Drawing.Point(456, 23);
        this.edgeComboBox.Name = StringTable.Get(1570203628);
        this.edgeComboBox.Size = new System.Drawing.Size(200, 20);
        this.edgeComboBox.TabIndex = 82;
        this.edgeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSignalTypeSelected);
        // 
        // edgeLabel
        // 
        this.edgeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.edgeLabel.AutoSize = true;
        this.edgeLabel.Location = new System.Drawing.Point(57, 1043);
        this.edgeLabel.Name = StringTable.Get(1570203137);
        this.edgeLabel.Size = new System.Drawing.Size(53, 12);
        this.edgeLabel.TabIndex = 83;
        this.edgeLabel.Text = StringTable.Get(1570203194);
        // 
        // triggerLabel
        // 
        this.triggerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.triggerLabel.AutoSize = true;
        this.triggerLabel.Location = new System.Drawing.Point(540, 1043);
        this.triggerLabel.Name = StringTable.Get(1570203173);
        this.triggerLabel.Size = new System.Drawing.Size(41, 12);
        this.triggerLabel.TabIndex = 84;
        this.triggerLabel.Text = StringTable.Get(1570203226);
        // 
        // triggerComboBox
        // 
        this.triggerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.triggerComboBox.FormattingEnabled = true;
        this.triggerComboBox.Location = new System.Drawing.Point(116, 1039);
        this.triggerComboBox.Name = StringTable.Get(1570203207);
        this.triggerComboBox.Size = new System.Drawing.Size(150, 20);
        this.triggerComboBox.TabIndex = 85;
        // 
        // holdComboBox
        // 
        this.holdComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.holdComboBox.FormattingEnabled = true;
        this.holdComboBox.Location = new System.Drawing.Point(587, 1039);
        this.holdComboBox.Name = StringTable.Get(1570203256);
        this.holdComboBox.Size = new System.Drawing.Size(150, 20);
        this.holdComboBox.TabIndex = 86;
        // 
        // eventComboBox
        // 
        this.eventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.eventComboBox.FormattingEnabled = true;
        this.eventComboBox.Location = new System.Drawing.Point(456, 649);
        this.eventComboBox.Name = StringTable.Get(1570203241);
        this.eventComboBox.Size = new System.Drawing.Size(100, 20);
        this.eventComboBox.TabIndex = 89;
        this.eventComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateOptionState);
        // 
        // eventLabel
        // 
        this.eventLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.eventLabel.AutoSize = true;
        this.eventLabel.Location = new System.Drawing.Point(421, 653);
        this.eventLabel.Name = StringTable.Get(1570203294);
        this.eventLabel.Size = new System.Drawing.Size(29, 12);
        this.eventLabel.TabIndex = 90;
        this.eventLabel.Text = StringTable.Get(1570203279);
        // 
        // counterLabel
        // 
        this.counterLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.counterLabel.AutoSize = true;
        this.counterLabel.Location = new System.Drawing.Point(349, 679);
        this.counterLabel.Name = StringTable.Get(1570203322);
        this.counterLabel.Size = new System.Drawing.Size(101, 12);
        this.counterLabel.TabIndex = 91;
        this.counterLabel.Text = StringTable.Get(1570203348);
        // 
        // counterComboBox
        // 
        this.counterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.counterComboBox.FormattingEnabled = true;
        this.counterComboBox.Location = new System.Drawing.Point(456, 675);
        this.counterComboBox.Name = StringTable.Get(1570203343);
        this.counterComboBox.Size = new System.Drawing.Size(100, 20);
        this.counterComboBox.TabIndex = 92;
        // 
        // rateLabel
        // 
        this.rateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.rateLabel.AutoSize = true;
        this.rateLabel.Location = new System.Drawing.Point(385, 727);
        this.rateLabel.Name = StringTable.Get(1570203369);
        this.rateLabel.Size = new System.Drawing.Size(65, 12);
        this.rateLabel.TabIndex = 93;
        this.rateLabel.Text = StringTable.Get(1570199808);
        // 
        // rateComboBox
        // 
        this.rateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.rateComboBox.FormattingEnabled = true;
        this.rateComboBox.Location = new System.Drawing.Point(456, 723);
        this.rateComboBox.Name = StringTable.Get(1570199857);
        this.rateComboBox.Size = new System.Drawing.Size(100, 20);
        this.rateComboBox.TabIndex = 94;
        // 
        // pulseCheckBox
        // 
        this.pulseCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.pulseCheckBox.AutoSize = true;
        this.pulseCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.pulseCheckBox.Location = new System.Drawing.Point(390, 487);
        this.pulseCheckBox.Name = StringTable.Get(1570199848);
        this.pulseCheckBox.Size = new System.Drawing.Size(60, 16);
        this.pulseCheckBox.TabIndex = 95;
        this.pulseCheckBox.Text = StringTable.Get(1570199901);
        this.pulseCheckBox.UseVisualStyleBackColor = true;
        this.pulseCheckBox.CheckedChanged += new System.EventHandler(this.OnPulseToggled);
        // 
        // pulseLabel
        // 
        this.pulseLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.pulseLabel.AutoSize = true;
        this.pulseLabel.Location = new System.Drawing.Point(361, 627);
        this.pulseLabel.Name = StringTable.Get(1570199886);
        this.pulseLabel.Size = new System.Drawing.Size(89, 12);
        this.pulseLabel.TabIndex = 96;
        this.pulseLabel.Text = StringTable.Get(1570199933);
        // 
        // pulseComboBox
        // 
        this.pulseComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.pulseComboBox.FormattingEnabled = true;
        this.pulseComboBox.Location = new System.Drawing.Point(456, 623);
        this.pulseComboBox.Name = StringTable.Get(1570199958);
        this.pulseComboBox.Size = new System.Drawing.Size(100, 20);
        this.pulseComboBox.TabIndex = 97;
        // 
        // minLabel
        // 
        this.minLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.minLabel.AutoSize = true;
        this.minLabel.Location = new System.Drawing.Point(397, 79);
        this.minLabel.Name = StringTable.Get(1570199941);
        this.minLabel.Size = new System.Drawing.Size(53, 12);
        this.minLabel.TabIndex = 58;
        this.minLabel.Text = StringTable.Get(1570199995);
        // 
        // modeLabel
        // 
        this.modeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.modeLabel.AutoSize = true;
        this.modeLabel.Location = new System.Drawing.Point(397, 53);
        this.modeLabel.Name = StringTable.Get(1570199978);
        this.modeLabel.Size = new System.Drawing.Size(53, 12);
        this.modeLabel.TabIndex = 58;
        this.modeLabel.Text = StringTable.Get(1570200026);
        // 
        // modeComboBox
        // 
        this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.modeComboBox.FormattingEnabled = true;
        this.modeComboBox.Location = new System.Drawing.Point(456, 49);
        this.modeComboBox.Name = StringTable.Get(1570200005);
        this.modeComboBox.Size = new System.Drawing.Size(100, 20);
        this.modeComboBox.TabIndex = 0;
        this.modeComboBox.SelectedIndexChanged += new System.EventHandler(this.LoadDataSources);
        // 
        // minComboBox
        // 
        this.mainLayout.SetColumnSpan(this.minComboBox, 2);
        this.minComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.minComboBox.FormattingEnabled = true;
        this.minComboBox.Location = new System.Drawing.Point(456, 75);
        this.minComboBox.Name = StringTable.Get(1570200053);
        this.minComboBox.Size = new System.Drawing.Size(150, 20);
        this.minComboBox.TabIndex = 0;
        // 
        // startCheckBox
        // 
        this.startCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.startCheckBox.AutoSize = true;
        this.startCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.startCheckBox.Location = new System.Drawing.Point(366, 328);
        this.startCheckBox.Name = StringTable.Get(1570200043);
        this.startCheckBox.Size = new System.Drawing.Size(84, 16);
        this.startCheckBox.TabIndex = 2;
        this.startCheckBox.Text = StringTable.Get(1570199582);
        this.startCheckBox.UseVisualStyleBackColor = true;
        this.startCheckBox.CheckedChanged += new System.EventHandler(this.OnRefreshRequested);
        // 
        // rangeCheckBox
        // 
        this.rangeCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.rangeCheckBox.AutoSize = true;
        this.rangeCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.rangeCheckBox, 2);
        this.rangeCheckBox.Location = new System.Drawing.Point(402, 352);
        this.rangeCheckBox.Name = StringTable.Get(1570199565);
        this.rangeCheckBox.Size = new System.Drawing.Size(48, 16);
        this.rangeCheckBox.TabIndex = 2;
        this.rangeCheckBox.Text = StringTable.Get(1570199584);
        this.rangeCheckBox.UseVisualStyleBackColor = true;
        this.rangeCheckBox.CheckedChanged += new System.EventHandler(this.RefreshDependentState);
        // 
        // clampCheckBox
        // 
        this.clampCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.clampCheckBox.AutoSize = true;
        this.clampCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.mainLayout.SetColumnSpan(this.clampCheckBox, 2);
        this.clampCheckBox.Location = new System.Drawing.Point(402, 377);
        this.clampCheckBox.Name = StringTable.Get(1570199599);
        this.clampCheckBox.Size = new System.Drawing.Size(48, 16);
        this.clampCheckBox.TabIndex = 2;
        this.clampCheckBox.Text = StringTable.Get(1570199618);
        this.clampCheckBox.UseVisualStyleBackColor = true;
        // 
        // offsetNumeric
        // 
        this.offsetNumeric.Arithmetic = true;
        this.mainLayout.SetColumnSpan(this.offsetNumeric, 2);
        this.offsetNumeric.Location = new System.Drawing.Point(456, 350);
        this.offsetNumeric.Maximum = new decimal(new int[] {
        6000,
        0,
        0,
        0});
        this.offsetNumeric.MaximumText = null;
        this.offsetNumeric.MinimumText = null;
        this.offsetNumeric.Name = StringTable.Get(1570199625);
        this.offsetNumeric.Size = new System.Drawing.Size(100, 21);
        this.offsetNumeric.TabIndex = 3;
        // 
        // stopCheckBox
        // 
        this.stopCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.stopCheckBox.AutoSize = true;
        this.stopCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.stopCheckBox.Location = new System.Drawing.Point(378, 201);
        this.stopCheckBox.Name = StringTable.Get(1570199676);
        this.stopCheckBox.Size = new System.Drawing.Size(72, 16);
        this.stopCheckBox.TabIndex = 2;
        this.stopCheckBox.Text = StringTable.Get(1570199698);
        this.stopCheckBox.UseVisualStyleBackColor = true;
        // 
        // byteOrderComboBox
        // 
        this.byteOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.byteOrderComboBox.FormattingEnabled = true;
        this.byteOrderComboBox.Location = new System.Drawing.Point(587, 1065);
        this.byteOrderComboBox.Name = StringTable.Get(1570199709);
        this.byteOrderComboBox.Size = new System.Drawing.Size(150, 20);
        this.byteOrderComboBox.TabIndex = 6;
        // 
        // lengthLabel
        // 
        this.lengthLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.lengthLabel.AutoSize = true;
        this.lengthLabel.Location = new System.Drawing.Point(528, 1069);
        this.lengthLabel.Name = StringTable.Get(1570199736);
        this.lengthLabel.Size = new System.Drawing.Size(53, 12);
        this.lengthLabel.TabIndex = 76;
        this.lengthLabel.Text = StringTable.Get(1570202778);
        // 
        // offsetLabel
        // 
        this.offsetLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.offsetLabel.AutoSize = true;
        this.offsetLabel.Location = new System.Drawing.Point(504, 1121);
        this.offsetLabel.Name = StringTable.Get(1570199767);
        this.offsetLabel.Size = new System.Drawing.Size(77, 12);
        this.offsetLabel.TabIndex = 21;
        this.offsetLabel.Text = StringTable.Get(1570199759);
        // 
        // callTypeComboBox
        // 
        this.callTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.callTypeComboBox.FormattingEnabled = true;
        this.callTypeComboBox.Location = new System.Drawing.Point(587, 1117);
        this.callTypeComboBox.Name = StringTable.Get(1570199778);
        this.callTypeComboBox.Size = new System.Drawing.Size(150, 20);
        this.callTypeComboBox.TabIndex = 1;
        // 
        // rangeLabel
        // 
        this.rangeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.rangeLabel.AutoSize = true;
        this.rangeLabel.Location = new System.Drawing.Point(373, 105);
        this.rangeLabel.Name = StringTable.Get(1570200346);
        this.rangeLabel.Size = new System.Drawing.Size(77, 12);
        this.rangeLabel.TabIndex = 58;
        this.rangeLabel.Text = StringTable.Get(1570200328);
        // 
        // maxComboBox
        // 
        this.mainLayout.SetColumnSpan(this.maxComboBox, 2);
        this.maxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.maxComboBox.FormattingEnabled = true;
        this.maxComboBox.Location = new System.Drawing.Point(456, 101);
        this.maxComboBox.Name = StringTable.Get(1570200383);
        this.maxComboBox.Size = new System.Drawing.Size(144, 20);
        this.maxComboBox.TabIndex = 0;
        // 
        // enableCheckBox
        // 
        this.enableCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.enableCheckBox.AutoSize = true;
        this.enableCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.enableCheckBox.Location = new System.Drawing.Point(14, 1171);
        this.enableCheckBox.Name = StringTable.Get(1570205305);
        this.enableCheckBox.Size = new System.Drawing.Size(96, 16);
        this.enableCheckBox.TabIndex = 3;
        this.enableCheckBox.Text = StringTable.Get(1570200365);
        this.enableCheckBox.UseVisualStyleBackColor = true;
        this.enableCheckBox.CheckedChanged += new System.EventHandler(this.OnEnableCheckChanged);
        // 
        // byteOrderLabel
        // 
        this.byteOrderLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.byteOrderLabel.AutoSize = true;
        this.byteOrderLabel.Location = new System.Drawing.Point(57, 1147);
        this.byteOrderLabel.Name = StringTable.Get(1570200384);
        this.byteOrderLabel.Size = new System.Drawing.Size(53, 12);
        this.byteOrderLabel.TabIndex = 73;
        this.byteOrderLabel.Text = StringTable.Get(1570200439);
        // 
        // precisionLabel
        // 
        this.precisionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.precisionLabel.AutoSize = true;
        this.precisionLabel.Location = new System.Drawing.Point(528, 1173);
        this.precisionLabel.Name = StringTable.Get(1570205332);
        this.precisionLabel.Size = new System.Drawing.Size(53, 12);
        this.precisionLabel.TabIndex = 23;
        this.precisionLabel.Text = StringTable.Get(1570200422);
        // 
        // minValueLabel
        // 
        this.minValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.minValueLabel.AutoSize = true;
        this.minValueLabel.Location = new System.Drawing.Point(492, 1199);
        this.minValueLabel.Name = StringTable.Get(1570205374);
        this.minValueLabel.Size = new System.Drawing.Size(89, 12);
        this.minValueLabel.TabIndex = 24;
        this.minValueLabel.Text = StringTable.Get(1570200465);
        // 
        // maxValueLabel
        // 
        this.maxValueLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.maxValueLabel.AutoSize = true;
        this.maxValueLabel.Location = new System.Drawing.Point(456, 1226);
        this.maxValueLabel.Name = StringTable.Get(1570201861);
        this.maxValueLabel.Size = new System.Drawing.Size(125, 12);
        this.maxValueLabel.TabIndex = 25;
        this.maxValueLabel.Text = StringTable.Get(1570200456);
        // 
        // sourceSelectLabel
        // 
        this.sourceSelectLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.sourceSelectLabel.AutoSize = true;
        this.sourceSelectLabel.Location = new System.Drawing.Point(504, 1253);
        this.sourceSelectLabel.Name = StringTable.Get(1570200489);
        this.sourceSelectLabel.Size = new System.Drawing.Size(77, 12);
        this.sourceSelectLabel.TabIndex = 22;
        this.sourceSelectLabel.Text = StringTable.Get(1570200540);
        // 
        // signalTypeComboBox
        // 
        this.signalTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.signalTypeComboBox.FormattingEnabled = true;
        this.signalTypeComboBox.Location = new System.Drawing.Point(587, 1169);
        this.signalTypeComboBox.Name = StringTable.Get(1570200563);
        this.signalTypeComboBox.Size = new System.Drawing.Size(150, 20);
        this.signalTypeComboBox.TabIndex = 5;
        // 
        // maxNumeric
        // 
        this.maxNumeric.Arithmetic = true;
        this.maxNumeric.Increment = new decimal(new int[] {
        15,
        0,
        0,
        0});
        this.maxNumeric.Location = new System.Drawing.Point(587, 1195);
        this.maxNumeric.Maximum = new decimal(new int[] {
        495,
        0,
        0,
        0});
        this.maxNumeric.MaximumText = null;
        this.maxNumeric.Minimum = new decimal(new int[] {
        15,
        0,
        0,
        0});
        this.maxNumeric.MinimumText = null;
        this.maxNumeric.Name = StringTable.Get(1570200545);
        this.maxNumeric.Size = new System.Drawing.Size(100, 21);
        this.maxNumeric.TabIndex = 6;
        this.maxNumeric.Value = new decimal(new int[] {
        15,
        0,
        0,
        0});
        this.maxNumeric.ValueChanged += new System.EventHandler(this.UpdateLimitControlState);
        // 
        // stepNumeric
        // 
        this.stepNumeric.Arithmetic = false;
        this.stepNumeric.Location = new System.Drawing.Point(587, 1222);
        this.stepNumeric.Maximum = new decimal(new int[] {
        255,
        0,
        0,
        0});
        this.stepNumeric.MaximumText = null;
        this.stepNumeric.MinimumText = null;
        this.stepNumeric.Name = StringTable.Get(1570200082);
        this.stepNumeric.Size = new System.Drawing.Size(100, 21);
        this.stepNumeric.TabIndex = 7;
        // 
        // sourceSelectComboBox
        // 
        this.sourceSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.sourceSelectComboBox.FormattingEnabled = true;
        this.sourceSelectComboBox.Location = new System.Drawing.Point(587, 1249);
        this.sourceSelectComboBox.Name = StringTable.Get(1570200069);
        this.sourceSelectComboBox.Size = new System.Drawing.Size(150, 20);
        this.sourceSelectComboBox.TabIndex = 2;
        // 
        // noiseCheckBox
        // 
        this.noiseCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.noiseCheckBox.AutoSize = true;
        this.noiseCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.noiseCheckBox.Location = new System.Drawing.Point(402, 509);
        this.noiseCheckBox.Name = StringTable.Get(1570200120);
        this.noiseCheckBox.Size = new System.Drawing.Size(48, 16);
        this.noiseCheckBox.TabIndex = 88;
        this.noiseCheckBox.Text = StringTable.Get(1570200104);
        this.noiseCheckBox.UseVisualStyleBackColor = true;
        this.noiseCheckBox.CheckedChanged += new System.EventHandler(this.OnNoiseCheckChanged);
        // 
        // latchCheckBox
        // 
        this.latchCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.latchCheckBox.AutoSize = true;
        this.latchCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.latchCheckBox.Location = new System.Drawing.Point(354, 701);
        this.latchCheckBox.Name = StringTable.Get(1570200151);
        this.latchCheckBox.Size = new System.Drawing.Size(96, 16);
        this.latchCheckBox.TabIndex = 87;
        this.latchCheckBox.Text = StringTable.Get(1570200136);
        this.latchCheckBox.UseVisualStyleBackColor = true;
        // 
        // debounceCheckBox
        // 
        this.debounceCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.debounceCheckBox.AutoSize = true;
        this.debounceCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.debounceCheckBox.Location = new System.Drawing.Point(378, 801);
        this.debounceCheckBox.Name = StringTable.Get(1570200191);
        this.debounceCheckBox.Size = new System.Drawing.Size(72, 16);
        this.debounceCheckBox.TabIndex = 87;
        this.debounceCheckBox.Text = StringTable.Get(1570200172);
        this.debounceCheckBox.UseVisualStyleBackColor = true;
        this.debounceCheckBox.CheckedChanged += new System.EventHandler(this.OnDebounceCheckChanged);
        // 
        // debounceLabel
        // 
        this.debounceLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.debounceLabel.AutoSize = true;
        this.debounceLabel.Location = new System.Drawing.Point(397, 827);
        this.debounceLabel.Name = StringTable.Get(1570200223);
        this.debounceLabel.Size = new System.Drawing.Size(53, 12);
        this.debounceLabel.TabIndex = 67;
        this.debounceLabel.Text = StringTable.Get(1570200240);
        // 
        // statusLabel
        // 
        this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.statusLabel.AutoSize = true;
        this.statusLabel.Location = new System.Drawing.Point(397, 853);
        this.statusLabel.Name = StringTable.Get(1570200227);
        this.statusLabel.Size = new System.Drawing.Size(53, 12);
        this.statusLabel.TabIndex = 67;
        this.statusLabel.Text = StringTable.Get(1570200279);
        // 
        // autoCheckBox
        // 
        this.autoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.autoCheckBox.AutoSize = true;
        this.autoCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.autoCheckBox.Location = new System.Drawing.Point(402, 875);
        this.autoCheckBox.Name = StringTable.Get(1570200262);
        this.autoCheckBox.Size = new System.Drawing.Size(48, 16);
        this.autoCheckBox.TabIndex = 87;
        this.autoCheckBox.Text = StringTable.Get(1570202575);
        this.autoCheckBox.UseVisualStyleBackColor = true;
        // 
        // manualCheckBox
        // 
        this.manualCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.manualCheckBox.AutoSize = true;
        this.manualCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.manualCheckBox.Location = new System.Drawing.Point(402, 897);
        this.manualCheckBox.Name = StringTable.Get(1570200313);
        this.manualCheckBox.Size = new System.Drawing.Size(48, 16);
        this.manualCheckBox.TabIndex = 87;
        this.manualCheckBox.Text = StringTable.Get(1570202736);
        this.manualCheckBox.UseVisualStyleBackColor = true;
        // 
        // mappingLabel
        // 
        this.mappingLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.mappingLabel.AutoSize = true;
        this.mappingLabel.Location = new System.Drawing.Point(397, 945);
        this.mappingLabel.Name = StringTable.Get(1570200848);
        this.mappingLabel.Size = new System.Drawing.Size(53, 12);
        this.mappingLabel.TabIndex = 67;
        this.mappingLabel.Text = StringTable.Get(1570200837);
        // 
        // mappingComboBox
        // 
        this.mappingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mappingComboBox.FormattingEnabled = true;
        this.mappingComboBox.Location = new System.Drawing.Point(456, 823);
        this.mappingComboBox.Name = StringTable.Get(1570200884);
        this.mappingComboBox.Size = new System.Drawing.Size(125, 20);
        this.mappingComboBox.TabIndex = 5;
        this.mappingComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMappingChanged);
        // 
        // mappingSourceComboBox
        // 
        this.mappingSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mappingSourceComboBox.FormattingEnabled = true;
        this.mappingSourceComboBox.Location = new System.Drawing.Point(456, 849);
        this.mappingSourceComboBox.Name = StringTable.Get(1570200873);
        this.mappingSourceComboBox.Size = new System.Drawing.Size(125, 20);
        this.mappingSourceComboBox.TabIndex = 5;
        this.mappingSourceComboBox.SelectedIndexChanged += new System.EventHandler(this.OnMappingSourceChanged);
        // 
        // mappingTargetComboBox
        // 
        this.mappingTargetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.mappingTargetComboBox.FormattingEnabled = true;
        this.mappingTargetComboBox.Location = new System.Drawing.Point(456, 941);
        this.mappingTargetComboBox.Name = StringTable.Get(1570200925);
        this.mappingTargetComboBox.Size = new System.Drawing.Size(125, 20);
        this.mappingTargetComboBox.TabIndex = 5;
        // 
        // holdCheckBox
        // 
        this.holdCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.holdCheckBox.AutoSize = true;
        this.holdCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.holdCheckBox.Location = new System.Drawing.Point(402, 919);
        this.holdCheckBox.Name = StringTable.Get(1570200950);
        this.holdCheckBox.Size = new System.Drawing.Size(48, 16);
        this.holdCheckBox.TabIndex = 87;
        this.holdCheckBox.Text = StringTable.Get(1570205545);
        this.holdCheckBox.UseVisualStyleBackColor = true;
        // 
        // resetCheckBox
        // 
        this.resetCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.resetCheckBox.AutoSize = true;
        this.resetCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.resetCheckBox.Location = new System.Drawing.Point(354, 601);
        this.resetCheckBox.Name = StringTable.Get(1570200935);
        this.resetCheckBox.Size = new System.Drawing.Size(96, 16);
        this.resetCheckBox.TabIndex = 88;
        this.resetCheckBox.Text = StringTable.Get(1570200977);
        this.resetCheckBox.UseVisualStyleBackColor = true;
        this.resetCheckBox.CheckedChanged += new System.EventHandler(this.ValidateChannelCount);
        // 
        // commentCheckBox
        // 
        this.commentCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.commentCheckBox.AutoSize = true;
        this.commentCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.commentCheckBox.Location = new System.Drawing.Point(378, 531);
        this.commentCheckBox.Name = StringTable.Get(1570200968);
        this.commentCheckBox.Size = new System.Drawing.Size(72, 16);
        this.commentCheckBox.TabIndex = 88;
        this.commentCheckBox.Text = StringTable.Get(1570200992);
        this.commentCheckBox.UseVisualStyleBackColor = true;
        this.commentCheckBox.CheckedChanged += new System.EventHandler(this.OnCommentCheckChanged);
        // 
        // filterCheckBox
        // 
        this.filterCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.filterCheckBox.AutoSize = true;
        this.filterCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.filterCheckBox.Location = new System.Drawing.Point(378, 579);
        this.filterCheckBox.Name = StringTable.Get(1570201043);
        this.filterCheckBox.Size = new System.Drawing.Size(72, 16);
        this.filterCheckBox.TabIndex = 88;
        this.filterCheckBox.Text = StringTable.Get(1570201030);
        this.filterCheckBox.UseVisualStyleBackColor = true;
        // 
        // valueLabel
        // 
        this.valueLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.valueLabel.AutoSize = true;
        this.valueLabel.Location = new System.Drawing.Point(397, 557);
        this.valueLabel.Name = StringTable.Get(1570201073);
        this.valueLabel.Size = new System.Drawing.Size(53, 12);
        this.valueLabel.TabIndex = 67;
        this.valueLabel.Text = StringTable.Get(1570201066);
        // 
        // valueComboBox
        // 
        this.valueComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.valueComboBox.FormattingEnabled = true;
        this.valueComboBox.Location = new System.Drawing.Point(456, 553);
        this.valueComboBox.Name = StringTable.Get(1570200597);
        this.valueComboBox.Size = new System.Drawing.Size(100, 20);
        this.valueComboBox.TabIndex = 5;
        this.valueComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueSelected);
        // 
        // titleLabel
        // 
        this.titleLabel.BackColor = System.Drawing.Color.Silver;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titleLabel.Font = new System.Drawing.Font(StringTable.Get(1570204471), 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Name = StringTable.Get(1570204450);
        this.titleLabel.Size = new System.Drawing.Size(740, 21);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = StringTable.Get(1570200590);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // OptionsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.mainLayout);
        this.Controls.Add(this.titleLabel);
        this.DoubleBuffered = true;
        this.Name = StringTable.Get(1570200629);
        this.Size = new System.Drawing.Size(740, 1424);
        this.Load += new System.EventHandler(this.HandleLoad);
        this.Validated += new System.EventHandler(this.HandleApply);
        this.mainLayout.ResumeLayout(false);
        this.mainLayout.PerformLayout();
        this.intervalNumeric.EndInit();
        this.minNumeric.EndInit();
        this.offsetNumeric.EndInit();
        this.maxNumeric.EndInit();
        this.stepNumeric.EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    
    #endregion
}
