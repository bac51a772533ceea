using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;

/// <summary>
/// The configuration window's own part: its context, its controls, and the tree's lists.
/// </summary>
public sealed partial class MainForm2 : Form
{
    private AppContext project;
    private IContainer components;
    private ImageList images;
    private SplitContainer splitContainer;
    private Splitter splitter;
    private TreeView NavigationTree;
    private Panel host;
    private ContextMenuStrip treeMenu;
    private ToolStripMenuItem AddItem;
    private ToolStripMenuItem CopyItem;
    private ToolStripMenuItem PasteItem;
    private ToolStripMenuItem CallMenuItem;
    private ToolStripMenuItem GroupCallItem;
    private ToolStripMenuItem PrivateCallItem;
    private ToolStripMenuItem AllCallItem;
    private ToolStripMenuItem DispatchCallItem;
    private ToolStripMenuItem RepeaterCallItem;
    private ToolStripMenuItem PcCallItem;
    private ToolStripMenuItem SignalMenuItem;
    private ToolStripMenuItem DigitalMenuItem;
    private ToolStripMenuItem AnalogMenuItem;
    private ReportPanel reportPanel;
    private ScanPanel scanPanel;
    private ScanResultPanel scanResultPanel;
    private SettingsPanel2 settingsPanel;
    private ExportPanel exportPanel;
    private DeviceInfoPanel deviceInfoPanel;
    private ItemEditor itemEditor;
    private SettingsPanel entryPanel;
    private OptionsPanel optionsPanel;
    private OneTouchCallEditor oneTouchCallEditor;
    private OneTouchNameEditor oneTouchNameEditor;

    /// <summary>The history section follows the GPS function, the roaming section the roam function.</summary>
    private bool showHistory;
    private bool showRoaming;

    private TreeNode rootNode;
    private TreeNode firstSectionNode;
    private TreeNode secondSectionNode;
    private TreeNode thirdSectionNode;
    private TreeNode toolsNode;
    private TreeNode toolsItemNode;
    private TreeNode toolsSubItemNode;
    private TreeNode toolsExtraNode;
    private TreeNode fourthSectionNode;
    private TreeNode historyNode;
    private TreeNode signalingNode;
    private TreeNode FoldersNode;
    private TreeNode SectionsNode;
    private TreeNode CallTypesNode;
    private TreeNode groupTwoItemNode;
    private TreeNode CallsNode;
    private TreeNode ChannelsNode;
    private TreeNode SignalsNode;
    private TreeNode GroupsNode;
    private TreeNode AlarmsNode;
    private TreeNode sectionANode;
    private TreeNode ReportsNode;
    private TreeNode SensorsNode;
    private TreeNode ActuatorsNode;
    private TreeNode fiveToneNode;
    private TreeNode fiveToneSignalNode;
    private TreeNode fiveToneEncodeGroupNode;
    private TreeNode ControllersNode;
    private TreeNode MetersNode;
    private TreeNode fiveToneDecodeGroupNode;
    private TreeNode RecipesNode;
    private TreeNode SchedulesNode;
    private TreeNode ValvesNode;
    private TreeNode PumpsNode;
    private TreeNode MotorsNode;
    private TreeNode dtmfNode;
    private TreeNode dtmfSignalNode;
    private TreeNode dtmfEncodeGroupNode;
    private TreeNode FansNode;
    private TreeNode dtmfDecodeGroupNode;
    private TreeNode HeatersNode;
    private TreeNode LightsNode;
    private TreeNode CamerasNode;
    private TreeNode ProbesNode;
    private TreeNode RelaysNode;
    private TreeNode ZonesNode;
    private TreeNode trailingNodeB;
    private TreeNode trailingNodeC;

    public MainForm2(AppContext context)
    {
        project = context;
        ServiceProfile functions = context.GetRegistrar().GetMetadata().GetFunctions();
        showHistory = functions != null && functions.GPSFunction;
        showRoaming = functions != null && functions.RoamFunction;
        InitializeComponent();
        Text = context.GetRegistrar().GetMetadata().GetModel().ProductName;
        BuildTree();
        RefreshTree();
    }

    public AppContext GetContext()
    {
        return project;
    }

    /// <summary>Builds the tree again from what the configuration holds.</summary>
    internal void ReloadTree()
    {
        BuildTree();
        RefreshTree();
    }

    private void InitializeComponent()
    {
        components = new Container();
        images = new ImageList(components);
        splitContainer = new SplitContainer();
        NavigationTree = new TreeView();
        host = new Panel();
        treeMenu = new ContextMenuStrip(components);
        AddItem = new ToolStripMenuItem("&Add", null, AddNodeClick);
        CopyItem = new ToolStripMenuItem("&Copy", null, CopyClick);
        PasteItem = new ToolStripMenuItem("&Paste", null, PasteClick);
        GroupCallItem = new ToolStripMenuItem(CallTypes.Group.ToString(), null, CallTypeClick);
        PrivateCallItem = new ToolStripMenuItem(CallTypes.Private.ToString(), null, CallTypeClick);
        AllCallItem = new ToolStripMenuItem(CallTypes.All.ToString(), null, CallTypeClick);
        DispatchCallItem = new ToolStripMenuItem(CallTypes.Dispatch.ToString(), null, CallTypeClick);
        RepeaterCallItem = new ToolStripMenuItem(CallTypes.Repeater.ToString(), null, CallTypeClick);
        PcCallItem = new ToolStripMenuItem(CallTypes.PC.ToString(), null, CallTypeClick);
        CallMenuItem = new ToolStripMenuItem("Add &call", null, GroupCallItem, PrivateCallItem, AllCallItem, DispatchCallItem, RepeaterCallItem, PcCallItem);
        DigitalMenuItem = new ToolStripMenuItem(SignalTypes.Digital.ToString(), null, SignalTypeClick);
        AnalogMenuItem = new ToolStripMenuItem(SignalTypes.Analog.ToString(), null, SignalTypeClick);
        SignalMenuItem = new ToolStripMenuItem("Add c&hannel", null, DigitalMenuItem, AnalogMenuItem);
        splitContainer.SuspendLayout();
        SuspendLayout();
        // The tree's images are blank placeholders; their image files are not part of this source.
        for (int i = 0; i < 14; i++)
        {
            images.Images.Add(new Bitmap(16, 16));
        }
        treeMenu.Items.AddRange(new ToolStripItem[] { AddItem, CopyItem, PasteItem, new ToolStripSeparator(), CallMenuItem, SignalMenuItem });
        NavigationTree.HideSelection = false;
        NavigationTree.ImageList = images;
        NavigationTree.ContextMenuStrip = treeMenu;
        treeMenu.Opening += TreeMenuOpening;
        NavigationTree.AfterSelect += NavigationTree_AfterSelect;
        NavigationTree.NodeMouseClick += (sender, e) => NavigationTree.SelectedNode = e.Node;
        host.Dock = DockStyle.Fill;
        // The editors go into Panel1, right of the tree; the second panel is not used.
        NavigationTree.Dock = DockStyle.Left;
        NavigationTree.Width = 260;
        splitter = new Splitter();
        splitter.Dock = DockStyle.Left;
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Panel2Collapsed = true;
        splitContainer.Panel1.Controls.Add(host);
        ClientSize = new Size(800, 560);
        Controls.Add(splitContainer);
        Controls.Add(splitter);
        Controls.Add(NavigationTree);
        splitContainer.ResumeLayout(false);
        ResumeLayout(false);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>Offers on the selected node the entries whose handlers act there, and no menu without a node.</summary>
    private void TreeMenuOpening(object sender, CancelEventArgs e)
    {
        // The menu opens before the click selects the node under the mouse, so select it here.
        TreeNode clicked = NavigationTree.GetNodeAt(NavigationTree.PointToClient(MousePosition));
        if (clicked != null)
        {
            NavigationTree.SelectedNode = clicked;
        }
        TreeNode node = NavigationTree.SelectedNode;
        bool zone = SignalsNode != null && node?.Parent == SignalsNode;
        bool channel = SignalsNode != null && node?.Parent?.Parent == SignalsNode;
        CopyItem.Visible = zone || channel;
        PasteItem.Visible = Clipboard.Instance().GetTag() is Device || (zone && Clipboard.Instance().GetTag() is Defaults);
        bool calls = node != null && node == CallsNode && node.Parent == CallTypesNode;
        CallMenuItem.Visible = calls;
        SignalMenuItem.Visible = zone;
        treeMenu.Items[3].Visible = calls || zone;
        e.Cancel = node == null;
    }

    /// <summary>Shows the selected node's page in the editor pane.</summary>
    private void NavigationTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        Control page = PageOf(e.Node);
        foreach (Control control in splitContainer.Panel1.Controls)
        {
            control.Visible = control == page;
        }
    }

    private Control PageOf(TreeNode node)
    {
        if (node == historyNode)
        {
            return reportPanel;
        }
        if (node == toolsNode)
        {
            return scanPanel;
        }
        if (node.Parent != null && node.Parent == toolsNode)
        {
            return scanResultPanel;
        }
        if (node == AlarmsNode)
        {
            return settingsPanel;
        }
        if (node.Parent != null && node.Parent == AlarmsNode)
        {
            return exportPanel;
        }
        if (node == rootNode)
        {
            return Page(ref deviceInfoPanel, () => new DeviceInfoPanel(ref project));
        }
        if (node == thirdSectionNode)
        {
            return Page(ref oneTouchNameEditor, () => new OneTouchNameEditor(ref project));
        }
        if (node == trailingNodeC)
        {
            return Page(ref oneTouchCallEditor, () => new OneTouchCallEditor(ref project));
        }
        if (node.Parent != null && node.Parent == RecipesNode)
        {
            Page(ref itemEditor, () => new ItemEditor(ref project)).SetModel(project.GetRegistrar().SceneTable.Find(node.Text));
            return itemEditor;
        }
        if (node.Parent != null && node.Parent.Parent == SignalsNode)
        {
            // A channel's panel is made for its signal type, so each selection gets a new one.
            Defaults signal = project.GetRegistrar().RuleChain.Find(node.Parent.Text).DefinedSignals().Find(node.Text);
            optionsPanel?.Dispose();
            optionsPanel = null;
            Page(ref optionsPanel, () => new OptionsPanel(signal.SignalType, ref project)).SetTagSource(signal);
            return optionsPanel;
        }
        if (node.Parent != null && node.Parent == LightsNode)
        {
            Page(ref entryPanel, () => new SettingsPanel(ref project)).CurrentEntry(project.GetRegistrar().PointTable.Find(node.Text));
            return entryPanel;
        }
        return host;
    }

    /// <summary>The editor a node shows, made and docked in the editor pane the first time.</summary>
    private T Page<T>(ref T page, System.Func<T> create) where T : Control
    {
        if (page == null)
        {
            page = create();
            page.Dock = DockStyle.Fill;
            // Added hidden and then shown, so that its Load runs once it sits in the pane: under
            // Mono, a grid filled by a Load run while the page is being added shows no values.
            page.Visible = false;
            splitContainer.Panel1.Controls.Add(page);
            page.Visible = true;
        }
        return page;
    }

    /// <summary>Fills a list node of the tree with one node per entry of its section.</summary>
    private void AddCallNode(TreeNode node)
    {
        if (node.Nodes.Count > 0)
        {
            node.Nodes.Clear();
        }
        DeviceReport report = project.GetRegistrar();
        if (node == SignalsNode)
        {
            foreach (Device zone in report.RuleChain)
            {
                TreeNode zoneNode = new TreeNode(zone.GetName());
                zoneNode.ImageIndex = 9;
                zoneNode.SelectedImageIndex = 9;
                node.Nodes.Add(zoneNode);
                AddSignalNodes(zoneNode);
            }
        }
        else if (node == CallsNode)
        {
            foreach (CallItem call in report.GetAddressBook().GetAllChannels())
            {
                node.Nodes.Add(CreateCallNode(call));
            }
        }
        else if (node == ZonesNode)
        {
            foreach (Zone zone in report.DeviceNames)
            {
                node.Nodes.Add(CreateZoneNode(zone));
            }
        }
        else
        {
            foreach (string name in EntryNames(node, report))
            {
                node.Nodes.Add(new TreeNode(name));
            }
        }
    }

    private IEnumerable<string> EntryNames(TreeNode node, DeviceReport report)
    {
        if (node == FoldersNode) return report.KeyValueRule.Folders.Select(item => item.Name);
        if (node == SectionsNode) return report.KeyValueRule.Groups.Select(item => item.Name);
        if (node == ChannelsNode) return report.GroupTable.Select(item => item.Name);
        if (node == GroupsNode) return report.RangeRule.Select(item => item.Name);
        if (node == AlarmsNode) return report.ChannelEntryList.ToList().Select(item => item.Name);
        if (node == ReportsNode) return report.RateTable.Select(item => item.Name);
        if (node == SensorsNode) return report.TimerTable.Select(item => item.Name);
        if (node == ActuatorsNode) return report.MixerTable.Select(item => item.Name);
        if (node == ControllersNode) return report.ProfileTable.Select(item => item.Name);
        if (node == MetersNode) return report.AlarmTable.Select(item => item.Name());
        if (node == RecipesNode) return report.SceneTable.Select(item => item.Name);
        if (node == SchedulesNode) return report.CurveTable.Select(item => item.Name);
        if (node == ValvesNode) return report.LevelCurveTable.Select(item => item.GetName());
        if (node == PumpsNode) return report.LabelSettings.Select(item => item.Name);
        if (node == MotorsNode) return report.EventTable.Select(item => item.Name);
        if (node == FansNode) return report.EnergyTable.Select(item => item.Name);
        if (node == HeatersNode) return report.WindowTable.Select(item => item.Name);
        if (node == LightsNode) return report.PointTable.Select(item => item.DisplayName());
        if (node == CamerasNode) return report.ZoneSettings.Select(item => item.Name);
        if (node == ProbesNode) return report.MessageTable.Select(item => item.Name);
        if (node == RelaysNode) return report.HistoryTable.Select(item => item.Name);
        return Enumerable.Empty<string>();
    }

    private TreeNode CreateSignalNode(Defaults signal)
    {
        return new TreeNode(signal.GetName());
    }

    private TreeNode CreateZoneNode(Zone zone)
    {
        TreeNode node = new TreeNode(zone.GetName());
        node.ImageIndex = 13;
        node.SelectedImageIndex = 13;
        return node;
    }

    private TreeNode CreateCallNode(CallItem call)
    {
        return new TreeNode(call.Name);
    }

    /// <summary>Adds a node for each channel of the zone that the node names.</summary>
    private void AddSignalNodes(TreeNode zoneNode)
    {
        foreach (Defaults signal in project.CementData().DataProject()[zoneNode.Text].DefinedSignals())
        {
            zoneNode.Nodes.Add(CreateSignalNode(signal));
        }
    }
}
