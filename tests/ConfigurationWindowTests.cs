using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class ConfigurationWindowTests
{
    private static MainForm2 Open(DeviceDescriptor device)
    {
        // Each window gets its own context, built from the device's first paper and first option.
        AppContext context = AppContext.CreateContext(device, device.DeviceAllPapers()[0], device.allOptions()[0], true, new Version(0, 0, 0));
        MainForm2 window = new MainForm2(context);
        window.Show();
        return window;
    }

    private static TreeNode Node(MainForm2 window, string field)
    {
        return UiDriver.Field<TreeNode>(window, field);
    }

    /// <summary>Selects the node and clicks the menu entry, closing and recording any message box it raises.</summary>
    private static List<string> Click(MainForm2 window, TreeNode node, string entry)
    {
        List<string> messages = new List<string>();
        // The node is selected first, so the menu entry acts on it.
        UiDriver.Field<TreeView>(window, "NavigationTree").SelectedNode = node;
        // The click runs under WhileIdle so that a modal message box is recorded and closed by the
        // callback instead of blocking the test. Other forms are left open.
        UiDriver.WhileIdle(() => UiDriver.Field<ToolStripMenuItem>(window, entry).PerformClick(), form =>
        {
            if (form.GetType().Name == "MessageBoxForm")
            {
                messages.Add(UiDriver.Field<string>(form, "msgbox_text"));
                form.Close();
            }
        });
        return messages;
    }

    [Fact]
    public void TheTreeShowsTheSectionsEachModelHas()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 session = Open(DeviceCatalog.GetBaseDevice());
            MainForm2 plain = Open(DeviceCatalog.GetPrimaryDevice());
            TreeView tree = UiDriver.Field<TreeView>(session, "NavigationTree");
            Assert.Equal(DeviceCatalog.GetBaseDevice().ProductName, tree.Nodes[0].Text);
            Assert.NotNull(Node(session, "sectionANode").TreeView);
            // The two devices show different sections: ZonesNode is absent for the session model,
            // and sectionANode for the plain one.
            Assert.Null(Node(session, "ZonesNode"));
            Assert.Null(Node(plain, "sectionANode"));
            Assert.NotNull(Node(plain, "ZonesNode").TreeView);
            // A new configuration starts with the all call and one receive group, listed in the tree.
            Assert.Single(Node(session, "CallsNode").Nodes.Cast<TreeNode>());
            Assert.Single(Node(session, "ChannelsNode").Nodes.Cast<TreeNode>());
            // Each list has its own label.
            Assert.Equal(new[] { 6437, 6506, 6507 }.Select(ResourceText.GetText), new[] { "RecipesNode", "HeatersNode", "LightsNode" }.Select(name => Node(session, name).Text));
            session.Close();
            plain.Close();
        });
    }

    [Fact]
    public void AddPutsAnEntryOfEachKindInTheTreeAndTheSection()
    {
        UiDriver.OnUiThread(() =>
        {
            foreach (DeviceDescriptor device in new[] { DeviceCatalog.GetBaseDevice(), DeviceCatalog.GetPrimaryDevice() })
            {
                MainForm2 window = Open(device);
                string[] lists = { "FoldersNode", "SectionsNode", "ChannelsNode", "SignalsNode", "GroupsNode", "ReportsNode", "SensorsNode", "ActuatorsNode",
                    "ControllersNode", "MetersNode", "RecipesNode", "SchedulesNode", "ValvesNode", "PumpsNode", "MotorsNode", "FansNode", "HeatersNode",
                    "LightsNode", "CamerasNode", "ProbesNode", "RelaysNode", "ZonesNode", "AlarmsNode" };
                // Lists a model lacks, whether missing or not in the tree, are skipped, so one
                // list of names serves both devices.
                foreach (TreeNode list in lists.Select(name => Node(window, name)).Where(node => node != null && node.TreeView != null))
                {
                    int before = list.Nodes.Count;
                    Assert.Empty(Click(window, list, "AddItem"));
                    Assert.Equal(before + 1, list.Nodes.Count);
                }
                DataProject data = window.GetContext().CementData().DataProject();
                Assert.Equal(2, data.AllChannels().Count());
                // Zones are found by their tree text, so a node's text must equal its zone's name.
                Device zone = data[Node(window, "SignalsNode").Nodes[0].Text];
                Assert.NotNull(zone);

                TreeNode calls = Node(window, "CallsNode");
                // A new configuration starts with the all call, so one group call makes two
                // entries.
                Click(window, calls, "GroupCallItem");
                Assert.Equal(2, calls.Nodes.Count);
                Assert.Equal(BFDX.DP015P2.BaseClass.Datas.CallTypes.Group, data.AllCalls().Last().GetCallType());
                window.Close();
            }
        });
    }

    [Fact]
    public void AFullSectionRefusesTheAddWithTheMessage()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open(DeviceCatalog.GetBaseDevice());
            TreeNode folders = Node(window, "FoldersNode");
            int capacity = window.GetContext().GetRegistrar().KeyValueRule.Folders.GetCapacity();
            // The section is filled to capacity; the next add must raise exactly one message and
            // leave the tree unchanged.
            for (int i = 0; i < capacity; i++)
            {
                Click(window, folders, "AddItem");
            }
            Assert.Equal(new[] { "addFailed" }, Click(window, folders, "AddItem"));
            Assert.Equal(capacity, folders.Nodes.Count);
            window.Close();
        });
    }

    [Fact]
    public void CopyAndPasteOfAZoneGivesASecondZoneWithItsOwnChannels()
    {
        UiDriver.OnUiThread(() =>
        {
            MainForm2 window = Open(DeviceCatalog.GetBaseDevice());
            TreeNode zones = Node(window, "SignalsNode");
            Click(window, zones, "AddItem");
            TreeNode zone = zones.Nodes[0];
            Click(window, zone, "DigitalMenuItem");
            Click(window, zone, "AnalogMenuItem");
            Assert.Equal(2, zone.Nodes.Count);

            Click(window, zone, "CopyItem");
            // Pasting on the zone list, not on the zone, adds a new zone.
            Click(window, zones, "PasteItem");

            Assert.Equal(2, zones.Nodes.Count);
            // The pasted zone gets a name of its own, and its channels get IDs the first zone does
            // not use.
            Assert.NotEqual(zones.Nodes[0].Text, zones.Nodes[1].Text);
            Assert.Equal(2, zones.Nodes[1].Nodes.Count);
            DataProject data = window.GetContext().CementData().DataProject();
            Device first = data[zones.Nodes[0].Text];
            Device second = data[zones.Nodes[1].Text];
            Assert.Equal(
                new[] { BFDX.DP015P2.BaseClass.Datas.SignalTypes.Digital, BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog },
                second.DefinedSignals().Select(channel => channel.SignalType).ToArray());
            Assert.Empty(first.DefinedSignals().Select(channel => channel.ID).Intersect(second.DefinedSignals().Select(channel => channel.ID)));
            window.Close();
        });
    }

    [Fact]
    public void LoadXmlPutsTheFilesRecordsInTheOpenConfigurationAndItsTree()
    {
        // The file holds one Fan record; its first value, 3, must come back as the fan's ID.
        string[] fields = { "ID1570203810", "ID1570239059", "ID1570242275", "ID1570242285", "ID1570238600", "ID1570240736", "ID1570239065", "ID1570238692" };
        string[] values = { "3", "1", "2", "4", "12", "5", "6", "True" };
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(file, "<Records><Fan>" + string.Concat(fields.Select((field, i) => "<" + field + ">" + values[i] + "</" + field + ">")) + "</Fan></Records>");
        UiDriver.OnUiThread(() =>
        {
            MainForm main = new MainForm();
            main.Show();
            DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
            main.ShowConfiguration(new MainForm2(AppContext.CreateContext(device, device.DeviceAllPapers()[0], device.allOptions()[0], true, new Version(0, 0, 0))));
            MainForm2 window = (MainForm2)main.ActiveMdiChild;
            List<string> messages = new List<string>();
            // The file dialog is answered with the temp file. Any message box is recorded, so an
            // empty list means the load raised none.
            UiDriver.WhileIdle(() => UiDriver.MenuEntry(main, "&Load XML...").PerformClick(), form =>
            {
                if (form.GetType().Name == "DialogForm")
                {
                    UiDriver.ChooseFile(form, file);
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(UiDriver.Field<string>(form, "msgbox_text"));
                    form.Close();
                }
            });
            Assert.Empty(messages);
            Fan fan = Assert.Single(window.GetContext().GetRegistrar().EnergyTable);
            Assert.Equal(3, fan.ID);
            // The tree node for the fan carries the fan's name as its text.
            Assert.Equal(fan.Name, Assert.Single(Node(window, "FansNode").Nodes.Cast<TreeNode>()).Text);
            main.Dispose();
        });
    }
}
