using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;
using Xunit;

public class OptionsPanelTests
{
    /// <summary>A new configuration with one zone and one channel of the given type, the channel selected.</summary>
    private static MainForm2 OpenChannel(SignalTypes type, Action<Defaults> setUp, out Defaults signal)
    {
        DeviceDescriptor device = DeviceCatalog.GetPrimaryDevice();
        MainForm2 window = new MainForm2(AppContext.CreateContext(device, device.DeviceAllPapers()[0], device.allOptions()[0], true, new Version(0, 0, 0)));
        window.Show();
        TreeView tree = UiDriver.Field<TreeView>(window, "NavigationTree");
        tree.SelectedNode = UiDriver.Field<TreeNode>(window, "SignalsNode");
        UiDriver.Field<ToolStripMenuItem>(window, "AddItem").PerformClick();
        TreeNode zone = UiDriver.Field<TreeNode>(window, "SignalsNode").Nodes[0];
        tree.SelectedNode = zone;
        UiDriver.Field<ToolStripMenuItem>(window, "AddItem").PerformClick();
        TreeNode channel = zone.Nodes[0];
        signal = window.GetContext().GetRegistrar().RuleChain.Find(zone.Text).DefinedSignals().Find(channel.Text);
        signal.SignalType = type;
        setUp(signal);
        // Selecting the zone and then the channel again makes the panel load the channel after its
        // fields were set.
        tree.SelectedNode = zone;
        tree.SelectedNode = channel;
        return window;
    }

    private static OptionsPanel Panel(MainForm2 window)
    {
        OptionsPanel panel = UiDriver.Field<OptionsPanel>(window, "optionsPanel");
        Assert.True(panel.Visible);
        return panel;
    }

    [Fact]
    public void ADigitalChannelLoadsIntoThePanelAndIsSavedWhenThePanelIsLeft()
    {
        UiDriver.OnUiThread(() =>
        {
            Defaults signal;
            MainForm2 window = OpenChannel(SignalTypes.Digital, s => { s.LowLimit = 410.125m; s.MinValue = 7; s.Hidden = true; }, out signal);
            OptionsPanel panel = Panel(window);
            Assert.Same(signal, panel.GetTagSource());
            // The low limit is shown with five decimal places, so 410.125 reads as "410.12500".
            Assert.Equal("410.12500", UiDriver.Field<TextBox>(panel, "nameTextBox").Text);
            Assert.Equal(7m, UiDriver.Field<NumericUpDown>(panel, "minNumeric").Value);
            Assert.True(UiDriver.Field<CheckBox>(panel, "hiddenCheckBox").Checked);
            Assert.True(UiDriver.Field<ComboBox>(panel, "alarmComboBox").Visible);

            UiDriver.Field<NumericUpDown>(panel, "minNumeric").Value = 3;
            UiDriver.Field<CheckBox>(panel, "hiddenCheckBox").Checked = false;
            // Apply saves the changed fields back to the same record and leaves the digital type
            // unchanged.
            UiDriver.Handle(panel, "HandleApply");
            Assert.Equal(3, signal.MinValue);
            Assert.False(signal.Hidden);
            Assert.Equal(SignalTypes.Digital, signal.Edge);
            window.Dispose();
        });
    }

    [Fact]
    public void AnAnalogChannelShowsItsRowsLoadsAndSaves()
    {
        UiDriver.OnUiThread(() =>
        {
            Defaults signal;
            MainForm2 window = OpenChannel(SignalTypes.Analog, s => { s.LowLimit = 440; s.HighLimit = 445; s.FormatName = "67.0"; s.AlarmEnabled = true; s.TypeIndex = 1; }, out signal);
            OptionsPanel panel = Panel(window);
            Assert.True(UiDriver.Field<ComboBox>(panel, "formatComboBox").Visible);
            // An analog channel shows the format row and hides the digital minimum row.
            Assert.False(UiDriver.Field<NumericUpDown>(panel, "minNumeric").Visible);
            Assert.Equal("67.0", UiDriver.Field<ComboBox>(panel, "formatComboBox").Text);
            Assert.True(UiDriver.Field<CheckBox>(panel, "alarmCheckBox").Checked);
            Assert.Equal(1, UiDriver.Field<ComboBox>(panel, "typeComboBox").SelectedIndex);

            UiDriver.Field<ComboBox>(panel, "formatComboBox").Text = "D23N";
            UiDriver.Field<ComboBox>(panel, "typeComboBox").SelectedIndex = 0;
            UiDriver.Field<ComboBox>(panel, "holdComboBox").SelectedIndex = 2;
            UiDriver.Handle(panel, "HandleApply");
            Assert.Equal("D23N", signal.FormatName);
            Assert.Equal(0, signal.TypeIndex);
            Assert.Equal(2, signal.HoldIndex);
            window.Dispose();
        });
    }

    [Fact]
    public void TheComputeButtonAddsTheOffsetWithinTheBand()
    {
        UiDriver.OnUiThread(() =>
        {
            Defaults signal;
            MainForm2 window = OpenChannel(SignalTypes.Digital, s => { }, out signal);
            OptionsPanel panel = Panel(window);
            ConfigSource band = window.GetContext().GetRegistrar().GetMetadata().GetRange();
            TextBox low = UiDriver.Field<TextBox>(panel, "nameTextBox"), offset = UiDriver.Field<TextBox>(panel, "tagTextBox");
            low.Text = (band.GetHigh() - 2).ToString();
            // The validation handler is not public, so it is called through reflection with a
            // fresh CancelEventArgs.
            typeof(OptionsPanel).GetMethod("OnAmountValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { low, new System.ComponentModel.CancelEventArgs() });
            offset.Text = "1.5";
            UiDriver.Handle(panel, "RecalculateTotals");
            // With the low limit 2 below the band's top and an offset of 1.5, the total is 0.5
            // below the top.
            Assert.Equal((band.GetHigh() - 0.5m).ToString("0.####"), UiDriver.Field<TextBox>(panel, "descriptionTextBox").Text);
            offset.Text = "5";
            UiDriver.Handle(panel, "RecalculateTotals");
            // An offset of 5 would pass the band's top, so the total stops at the top and the
            // offset is cut back to 2.
            Assert.Equal(band.GetHigh().ToString("0.####"), UiDriver.Field<TextBox>(panel, "descriptionTextBox").Text);
            Assert.Equal("2", offset.Text);
            UiDriver.Handle(panel, "HandleApply");
            Assert.Equal(band.GetHigh() - 2, signal.LowLimit);
            Assert.Equal(band.GetHigh(), signal.HighLimit);
            window.Dispose();
        });
    }
}
