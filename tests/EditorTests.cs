using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>Each editor as the configuration window shows it for its node: its load fills it from the record, its save writes back.</summary>
public class EditorTests
{
    /// <summary>
    /// Builds a window on the base device's first band and first preset with version 1.2.3, which
    /// the device info panel shows as "1.2.3". The window is shown before any test selects tree
    /// nodes or reads pages from it.
    /// </summary>
    private static MainForm2 Open()
    {
        DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
        MainForm2 window = new MainForm2(AppContext.CreateContext(device, device.DeviceAllPapers()[0], device.allOptions()[0], true, new Version(1, 2, 3)));
        window.Show();
        return window;
    }

    /// <summary>Adds an entry under the list node; the window selects it and shows its editor.</summary>
    private static TreeNode Add(MainForm2 window, string list)
    {
        TreeNode node = UiDriver.Field<TreeNode>(window, list);
        UiDriver.Field<TreeView>(window, "NavigationTree").SelectedNode = node;
        UiDriver.Field<ToolStripMenuItem>(window, "AddItem").PerformClick();
        // The added entry is always the last child of the list node.
        return node.Nodes[node.Nodes.Count - 1];
    }

    /// <summary>
    /// Searches the whole subtree, and Single throws if the name is missing or appears more than
    /// once. Editors repeat names such as "keysBox" in each entry, so pass the entry's own control
    /// as the parent.
    /// </summary>
    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    [Fact]
    public void DeviceInfoPanelShowsTheModelOfTheRootNode()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open();
            Control page = UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "rootNode"));
            Assert.IsType<DeviceInfoPanel>(page);
            Assert.Equal(DeviceCatalog.GetBaseDevice().GetCode(), UiDriver.Field<TextBox>(page, "txt主板系列号").Text);
            Assert.Equal("1.2.3", UiDriver.Field<TextBox>(page, "txtAPP版本").Text);
            window.Dispose();
        });
    }

    [Fact]
    public void ItemEditorLoadsAndSavesTheSelectedDecoderWithItsThreeEntries()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open();
            TreeNode node = Add(window, "RecipesNode");
            ItemModel decoder = window.GetContext().GetRegistrar().SceneTable.Find(node.Text);
            decoder.Settings().Field01(3);
            decoder.Entries()[1].Field01(1);
            decoder.Entries()[2].Field01("10x03,#");
            // The record was changed after Add had already shown the editor. Leaving for the root
            // page and coming back makes the editor load again from the changed record.
            UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "rootNode"));
            Control editor = UiDriver.ShowPage(window, node);
            Assert.IsType<ItemEditor>(editor);
            Assert.Equal(3, UiDriver.Field<ComboBox>(editor, "comColorMap").SelectedValue);
            Control third = Find<Control>(editor, "radCptrAVG");
            // The third entry is enabled while the second entry's number is non-zero. Setting that
            // number to 0 below disables it.
            Assert.True(third.Enabled);
            Assert.Equal("10x03,#", Find<TextBox>(third, "keysBox").Text);

            Find<TextBox>(Find<Control>(editor, "radAVG"), "keysBox").Text = "0x0102,*";
            Find<NumericUpDown>(Find<Control>(editor, "radAVGFixed"), "numberBox").Value = 0;
            Assert.False(third.Enabled);
            UiDriver.Field<ComboBox>(editor, "comColorMap").SelectedValue = 7;
            // Saving happens in the Validated handler, which is called directly here instead of
            // moving focus away.
            UiDriver.Handle(editor, "ItemEditor_Validated");
            Assert.Equal(7, decoder.Settings().Field01());
            Assert.Equal("0x0102,*", decoder.Entries()[0].Field01Text());
            Assert.Equal(0, decoder.Entries()[1].Field01());
            window.Dispose();
        });
    }

    [Fact]
    public void SettingsPanelLoadsAndSavesTheSelectedAutoReply()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open();
            TreeNode node = Add(window, "LightsNode");
            ConfigEntry reply = window.GetContext().GetRegistrar().PointTable.Find(node.Text);
            reply.Limit(100);
            UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "rootNode"));
            Control panel = UiDriver.ShowPage(window, node);
            Assert.IsType<SettingsPanel>(panel);
            NumericUpDown markLevel = UiDriver.Field<NumericUpDown>(panel, "markLevelUpDown");
            Assert.Equal(100, markLevel.Value);
            markLevel.Value = 5100;
            UiDriver.Handle(panel, "SettingsPanel_Validated");
            Assert.Equal(5100, reply.Limit());
            window.Dispose();
        });
    }

    [Fact]
    public void OneTouchNameEditorSavesTheLabelsAndClearsSlotsToTheEmptySlot()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open();
            DeviceReport report = window.GetContext().GetRegistrar();
            report.GetLabelTable().GetLabel(0).Text = "A";
            Control editor = UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "thirdSectionNode"));
            Assert.IsType<OneTouchNameEditor>(editor);
            DataGridView grid = UiDriver.Field<DataGridView>(editor, "LabelsListView");
            Assert.Equal("A", grid[0, 0].Value);

            OneTouchCallSettings key = report.GetLabelTable().GetOneTouchCallSettings()[0];
            key.SetSlot(0);
            // A name the user cleared: the grid holds DBNull for an emptied cell.
            grid[0, 0].Value = DBNull.Value;
            grid[0, 1].Value = "B";
            UiDriver.Handle(editor, "ControlValidated");
            Assert.Equal("B", report.GetLabelTable().GetLabel(1).Text);
            // The key's slot 0 lost its label, so it is cleared to the empty slot.
            Assert.Equal(TextRecord.GetMaxLength(), key.GetSlot());
            // A null cell counts as empty just like DBNull, so the key pointing at slot 1 is
            // cleared too.
            grid[0, 1].Value = null;
            key.SetSlot(1);
            UiDriver.Handle(editor, "ControlValidated");
            Assert.Equal(TextRecord.GetMaxLength(), key.GetSlot());
            window.Dispose();
        });
    }

    /// <summary>
    /// A code group starts with "0x", holds two-digit codes and ends at a comma; codes are marked
    /// true. In "10x03,#" the keys are "1", the code "03" and "#". Without the closing comma, as in
    /// "10x03", the group is dropped and only "1" is kept.
    /// </summary>
    [Theory]
    [InlineData("123#", new[] { "1", "2", "3", "#" }, new[] { false, false, false, false })]
    [InlineData("0x0102,", new[] { "01", "02" }, new[] { true, true })]
    [InlineData("10x03,#", new[] { "1", "03", "#" }, new[] { false, true, false })]
    [InlineData("0x0109,5", new[] { "01", "5" }, new[] { true, false })]
    [InlineData("10x03", new[] { "1" }, new[] { false })]
    [InlineData("", new string[0], new bool[0])]
    public void KeyCodeMapParsesEachKeyForm(string text, string[] values, bool[] codes)
    {
        List<KeyValuePair<bool, string>> keys = KeyCodeMap.ParseKeyString(text);
        Assert.Equal(values, keys.Select(key => key.Value));
        Assert.Equal(codes, keys.Select(key => key.Key));
    }

    [Theory]
    [InlineData("10x03,#")]
    [InlineData("0x0108,")]
    [InlineData("*0x01,20x02,")]
    [InlineData("ABC")]
    public void KeyCodeMapBuildsWhatItParsesAndBackThroughTheRadioBytes(string text)
    {
        // Each text must survive both trips unchanged: parse then format with a limit of 16, and
        // encode to radio bytes then decode.
        Assert.Equal(text, KeyCodeMap.FormatKeyString(KeyCodeMap.ParseKeyString(text), 16));
        byte[] bytes = KeyCodeMap.EncodeKeyString(text);
        Assert.Equal(text, KeyCodeMap.DecodeKeyBytes(bytes, 16));
    }

    [Fact]
    public void KeyCodeMapKeepsTheFirstSixteenKeys()
    {
        int count = 0;
        // Only the first 16 keys are kept, so "#*" is dropped and count comes back as 16.
        Assert.Equal("0123456789ABCDEF", KeyCodeMap.ParseKeyStringLimited("0123456789ABCDEF#*", ref count));
        Assert.Equal(16, count);
        // Plain keys are written as their ASCII codes ('1' is 49, '#' is 35), and the code group
        // 0x03 takes a single byte.
        Assert.Equal(new byte[] { 49, 76, 35 }, KeyCodeMap.EncodeKeyString("10x03,#"));
    }
}
