/*
 * Adds, copies and pastes project items from the navigation tree's menus. AddNodeClick decides
 * what to create by which fixed category node is selected. It registers the new item with the data
 * project, and only when that returns true adds a matching tree node, expands the parent and
 * selects the new node, so the tree never shows an item the project refused. Calls go through
 * CallTypeClick into AddCallNode, and signals are added under a device node either by AddNodeClick
 * or by SignalTypeClick. CopyClick binds a clone of the selected device or signal to the shared
 * clipboard in internal mode, and PasteClick clones that object again before adding it.
 */
using System;

using BFDX.IO;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.Windows.Forms;
using System.Windows.Forms;
using System.Linq;

public sealed partial class MainForm2 : Form
{
    /// <summary>
    /// Every branch dereferences NavigationTree.SelectedNode, so a node must be selected when this
    /// runs. The exact category-node comparisons are tried in order, and the device-node test comes
    /// later; a device node is never one of the category nodes, so it reaches its own branch. After
    /// a successful add the new node becomes the selection. For example, adding a device selects
    /// that device's node, and the next Add click then takes the device branch and creates a signal
    /// inside it.
    /// </summary>
    private void AddNodeClick(object sender, EventArgs e) {
		// TreeNode does not override Equals, so this compares the selected node with the category
		// node object itself, not by text.
		if (this.NavigationTree.SelectedNode.Equals(this.FoldersNode))
		{
			var folder = new Folder();
			if (folder != null)
			{
				// The data project decides whether the folder is accepted, and the tree node is
				// created only after it says yes, which keeps the tree and the project in step.
				if (this.project.CementData().DataProject().addItem(folder))
				{
					TreeNode n = new TreeNode(folder.Name);
					this.NavigationTree.SelectedNode.Nodes.Add(n);
					this.NavigationTree.SelectedNode.Expand();
					this.NavigationTree.SelectedNode = n;
				}
				else
				{
					MessageBoxes.ShowMessage(this, "addFailed");
				}
			}
		}
		else if (this.NavigationTree.SelectedNode.Equals(this.SectionsNode))
		{
			var section = new GroupItem();
			if (section != null)
			{
				if (this.project.CementData().DataProject().addItem(section))
				{
					TreeNode n = new TreeNode(section.Name);
					this.NavigationTree.SelectedNode.Nodes.Add(n);
					this.NavigationTree.SelectedNode.Expand();
					this.NavigationTree.SelectedNode = n;
				}
				else
				{
					MessageBoxes.ShowMessage(this, "addFailed");
				}
			}
		}
		else if (this.NavigationTree.SelectedNode.Equals(this.ChannelsNode))
		{
			var channel = new Channel();
			if (channel != null)
			{
				// Channels are registered through addChannel rather than addItem, but the tree
				// handling is the same as for folders and sections.
				if (this.project.CementData().DataProject().addChannel(channel))
				{
					TreeNode n = new TreeNode(channel.Name);
					this.NavigationTree.SelectedNode.Nodes.Add(n);
					this.NavigationTree.SelectedNode.Expand();
					this.NavigationTree.SelectedNode = n;
				}
				else
				{
					MessageBoxes.ShowMessage(this, "addFailed");
				}
			}
		}
		else if (this.NavigationTree.SelectedNode.Equals(this.SignalsNode))
		{
			// When canAddDevice is false the click does nothing at all, not even the failure
			// message.
			if (this.project.CementData().DataProject().canAddDevice())
			{
				// createDevice may return null; a null device and a refused addDevice both end in
				// the same "addFailed" message.
				var device = this.project.CementData().DataProject().createDevice();
				if (device != null && this.project.CementData().DataProject().addDevice(device))
				{
					TreeNode n = new TreeNode(device.GetName());
					// Device nodes get the same image index here as pasted devices get in
					// PasteClick, so both paths show devices alike.
					n.ImageIndex = 9;
					n.SelectedImageIndex = 9;
					// The node is added to SignalsNode directly, which is the selected node in
					// this branch. Unlike the other branches, this one does not expand the parent.
					this.SignalsNode.Nodes.Add(n);
					this.NavigationTree.SelectedNode = n;
				}
				else
				{
					MessageBoxes.ShowMessage(this, "addFailed");
				}
			}
		}
		else if (this.NavigationTree.SelectedNode.Equals(this.GroupsNode))
		{
			// Selecting GroupsNode creates a ChannelItem through addChannelItem, not a group.
			var item = new ChannelItem();
			if (item != null)
			{
				if (this.project.CementData().DataProject().addChannelItem(item))
				{
					TreeNode n = new TreeNode(item.Name);
					this.NavigationTree.SelectedNode.Nodes.Add(n);
					this.NavigationTree.SelectedNode.Expand();
					this.NavigationTree.SelectedNode = n;
				}
				else
				{
					MessageBoxes.ShowMessage(this, "addFailed");
				}
			}
		}
        else if (this.NavigationTree.SelectedNode.Parent != null && this.NavigationTree.SelectedNode.Parent.Equals(this.SignalsNode))
        {
            // This branch runs for a device node, which is a direct child of SignalsNode. The
            // node's text is used as the key for the project's device indexer, so it must match
            // the device name given to the node when it was created.
            var node = this.NavigationTree.SelectedNode;
            var device = this.project.CementData().DataProject()[node.Text];
            if (device != null)
            {
                // Signals made here are always digital; analog ones come only from
                // SignalTypeClick.
                var signal = device.DefinedSignals().CreateNew();
                signal.SignalType = SignalTypes.Digital;
                // The new signal is bound to whichever channel and call come first, or to none
                // when the project has no channels or no calls.
                signal.ChannelId = this.GetContext().CementData().DataProject().AllChannels().Select(c => c.ID).DefaultIfEmpty(Channel.NoneId()).First();
                signal.CallId = this.GetContext().CementData().DataProject().AllCalls().Select(c => c.ID).DefaultIfEmpty(CallItem.HighestId()).First();
                // The machine checks run in order and the first match sets the width: 4 bytes for
                // GenericFirm, 3 for GenericFirmLite and 2 for SimpleFirm. Any other machine keeps
                // whatever width CreateNew gave the signal.
                if (this.GetContext().CementData().CurrentMachine().IsGenericFirm())
                {
                    signal.BytesOccupied = 4;
                } else if (this.GetContext().CementData().CurrentMachine().IsGenericFirmLite())
                {
                    signal.BytesOccupied = 3;
                } else if (this.GetContext().CementData().CurrentMachine().IsSimpleFirm())
                {
                    signal.BytesOccupied = 2;
                }
                // The device's signal list may refuse the new signal, and in that case no node is
                // created and the failure message is shown.
                if (signal != null && device.DefinedSignals().Add(signal))
                {
                    // Signal nodes come from CreateSignalNode rather than a bare TreeNode, unlike
                    // most item kinds in this method.
                    TreeNode n = this.CreateSignalNode(signal);
                    node.Nodes.Add(n);
                    node.Expand();
                    this.NavigationTree.SelectedNode = n;
                }
                else
                {
                    MessageBoxes.ShowMessage(this, "addFailed");
                }

            }
            else
            {
                // The indexer gave no device for the node's text, so there is nothing to add a
                // signal to.
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.AlarmsNode))
        {
            // From here the branches follow the folder pattern: create the item, register it with
            // its own add method, then add and select a node. The null test and the registration
            // are joined in one condition, so either one failing shows the message.
            var alarm = new Alarm();
            if (alarm != null && this.project.CementData().DataProject().addAlarm(alarm))
            {
                TreeNode n = new TreeNode(alarm.Name);
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ReportsNode))
        {
            var report = new ProductRecord2();
            if (report != null && this.project.CementData().DataProject().addReport(report))
            {
                TreeNode n = new TreeNode(report.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.SensorsNode))
        {
            var sensor = new Counter();
            if (sensor != null && this.project.CementData().DataProject().addSensor(sensor))
            {
                TreeNode n = new TreeNode(sensor.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ActuatorsNode))
        {
            var actuator = new Actuator();
            if (actuator != null && this.project.CementData().DataProject().addActuator(actuator))
            {
                TreeNode n = new TreeNode(actuator.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ControllersNode))
        {
            var controller = new Controller();
            if (controller != null && this.project.CementData().DataProject().addController(controller))
            {
                TreeNode n = new TreeNode(controller.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.MetersNode))
        {
            // The text for a meter node comes from the Name() method, and for lights it comes from
            // DisplayName(). The other kinds use GetName() or the Name member, so each branch
            // takes the text from its own type.
            var meter = new NamedItem();
            if (meter != null && this.project.CementData().DataProject().addMeter(meter))
            {
                TreeNode n = new TreeNode(meter.Name());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.RecipesNode))
        {
            var recipe = new ItemModel();
            if (recipe != null && this.project.CementData().DataProject().addRecipe(recipe))
            {
                TreeNode n = new TreeNode(recipe.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.SchedulesNode))
        {
            var schedule = new Ledger();
            if (schedule != null && this.project.CementData().DataProject().addSchedule(schedule))
            {
                TreeNode n = new TreeNode(schedule.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ValvesNode))
        {
            var valve = new ProductRecord();
            if (valve != null && this.project.CementData().DataProject().addValve(valve))
            {
                TreeNode n = new TreeNode(valve.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.PumpsNode))
        {
            var pump = new Account();
            if (pump != null && this.project.CementData().DataProject().addPump(pump))
            {
                TreeNode n = new TreeNode(pump.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.MotorsNode))
        {
            var motor = new Motor();
            if (motor != null && this.project.CementData().DataProject().addMotor(motor))
            {
                TreeNode n = new TreeNode(motor.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.FansNode))
        {
            var fan = new Fan();
            if (fan != null && this.project.CementData().DataProject().addFan(fan))
            {
                TreeNode n = new TreeNode(fan.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.HeatersNode))
        {
            var heater = new Heater();
            if (heater != null && this.project.CementData().DataProject().addHeater(heater))
            {
                TreeNode n = new TreeNode(heater.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.LightsNode))
        {
            var light = new ConfigEntry();
            if (light != null && this.project.CementData().DataProject().addLight(light))
            {
                TreeNode n = new TreeNode(light.DisplayName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.CamerasNode))
        {
            var camera = new Camera();
            if (camera != null && this.project.CementData().DataProject().addCamera(camera))
            {
                TreeNode n = new TreeNode(camera.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ProbesNode))
        {
            var probe = new Probe();
            if (probe != null && this.project.CementData().DataProject().addProbe(probe))
            {
                TreeNode n = new TreeNode(probe.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.RelaysNode))
        {
            var relay = new Relay2();
            if (relay != null && this.project.CementData().DataProject().addRelay(relay))
            {
                TreeNode n = new TreeNode(relay.GetName());
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
        else if (this.NavigationTree.SelectedNode.Equals(this.ZonesNode))
        {
            // Zones are registered through the general Add call, and their nodes are built by
            // CreateZoneNode instead of from a name.
            var zone = new Zone();
            if (zone != null && this.project.CementData().DataProject().Add(zone))
            {
                TreeNode n = this.CreateZoneNode(zone);
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }
        }
    }
    /// <summary>
    /// This handler acts only when the selected node's parent is CallTypesNode. It maps the clicked
    /// menu item to a CallTypes value, and a sender that is not a ToolStripMenuItem, or not one of
    /// the six call items, returns without change. The call is created only when the selected node
    /// is also CallsNode. Both conditions hold only if CallsNode sits directly under CallTypesNode.
    /// </summary>
    private void CallTypeClick(object sender, EventArgs e)
    {
        ToolStripMenuItem item = null;
        if (this.NavigationTree.SelectedNode.Parent.Equals(this.CallTypesNode))
        {
            // The menu item that raised the event decides the call type, so one handler serves all
            // six call menu entries.
            item = sender as ToolStripMenuItem;
            if (item == null) return;
            CallTypes type;
            if (item.Equals(this.GroupCallItem)) type = CallTypes.Group;
            else if (item.Equals(this.PrivateCallItem)) type = CallTypes.Private;
            else if (item.Equals(this.AllCallItem)) type = CallTypes.All;
            else if (item.Equals(this.DispatchCallItem)) type = CallTypes.Dispatch;
            else if (item.Equals(this.RepeaterCallItem)) type = CallTypes.Repeater;
            else if (item.Equals(this.PcCallItem)) type = CallTypes.PC;
            else return;
            // Only the selection is checked here. AddCallNode adds its node to the selected node,
            // which this test makes CallsNode.
            if (this.NavigationTree.SelectedNode.Equals(this.CallsNode))
            {
                this.AddCallNode(type);
            }
        }

    }
    /// <summary>
    /// Nothing is added, and no message is shown, unless isSSRGroupExist reports true.
    /// </summary>
    private void AddCallNode(CallTypes type)
    {
        if (this.project.CementData().DataProject().isSSRGroupExist())
        {
            CallItem call = null;
            // The listed types are the same six that CallTypeClick maps, so every type passed from
            // there creates a call through AddCall(type, false); for any other value call stays
            // null.
            if (type == CallTypes.Private || type == CallTypes.Group || type == CallTypes.All || type == CallTypes.Dispatch || type == CallTypes.PC || type == CallTypes.Repeater) call = this.project.CementData().DataProject().AddCall(type, false);
            // A call is made in two steps: the first AddCall builds it from the type, and this
            // overload registers it. Both must succeed for a node to appear, and a null call or a
            // refused registration shows the message.
            if (call != null && this.project.CementData().DataProject().AddCall(call))
            {
                // CreateCallNode builds the node, and it is placed under the current selection,
                // which the caller made CallsNode.
                var n = this.CreateCallNode(call);
                this.NavigationTree.SelectedNode.Nodes.Add(n);
                this.NavigationTree.SelectedNode.Expand();
                this.NavigationTree.SelectedNode = n;
            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }

        }
    }
    /// <summary>
    /// This path works only on a device node (parent SignalsNode) and looks up the device by the
    /// node text, as the generic add does. The Analog menu item makes an analog signal and any
    /// other item a digital one. Unlike AddNodeClick, it does not set ChannelId or CallId, so those
    /// keep the values CreateNew gave.
    /// </summary>
    private void SignalTypeClick(object sender, EventArgs e)
    {
        ToolStripMenuItem item = sender as ToolStripMenuItem;
        if (item != null && this.NavigationTree.SelectedNode.Parent != null && this.NavigationTree.SelectedNode.Parent.Equals(this.SignalsNode))
        {
            var node = this.NavigationTree.SelectedNode;
            var device = this.project.CementData().DataProject()[node.Text];
            if (device != null)
            {
                Defaults signal;
                if (item.Equals(this.AnalogMenuItem))
                {
                    signal = device.DefinedSignals().CreateNew();
                    signal.SignalType = SignalTypes.Analog;
                    // The byte width follows the same machine rule as in AddNodeClick: 4, 3 or 2
                    // bytes, or left unchanged for other machines.
                    if (this.GetContext().CementData().CurrentMachine().IsGenericFirm())
                    {
                        signal.BytesOccupied = 4;
                    }
                    else if (this.GetContext().CementData().CurrentMachine().IsGenericFirmLite())
                    {
                        signal.BytesOccupied = 3;
                    }
                    else if (this.GetContext().CementData().CurrentMachine().IsSimpleFirm())
                    {
                        signal.BytesOccupied = 2;
                    }
                }
                else
                {
                    signal = device.DefinedSignals().CreateNew();
                    signal.SignalType = SignalTypes.Digital;
                    if (this.GetContext().CementData().CurrentMachine().IsGenericFirm())
                    {
                        signal.BytesOccupied = 4;
                    }
                    else if (this.GetContext().CementData().CurrentMachine().IsGenericFirmLite())
                    {
                        signal.BytesOccupied = 3;
                    }
                    else if (this.GetContext().CementData().CurrentMachine().IsSimpleFirm())
                    {
                        signal.BytesOccupied = 2;
                    }
                }
                // A refused Add, or a missing device, ends in the same "addFailed" message.
                if (signal != null && device.DefinedSignals().Add(signal))
                {
                    TreeNode n = this.CreateSignalNode(signal);
                    node.Nodes.Add(n);
                    node.Expand();
                    this.NavigationTree.SelectedNode = n;
                }
                else
                {
                    MessageBoxes.ShowMessage(this, "addFailed");
                }

            }
            else
            {
                MessageBoxes.ShowMessage(this, "addFailed");
            }

        }

    }
    /// <summary>
    /// What is pasted depends on the runtime type of the clipboard tag. A Device becomes a new
    /// device under SignalsNode, and a Defaults signal is added to the device whose node is
    /// selected. Any other tag does nothing, and unlike the add handlers, failed pastes show no
    /// message.
    /// </summary>
    private void PasteClick(object sender, EventArgs e)
    {
        if (Clipboard.Instance().GetTag() is Device)
        {
            Device clip = Clipboard.Instance().GetTag() as Device;
            if (clip != null)
            {
                // The clipboard object is cloned again, so the pasted device is a distinct object
                // from the one the clipboard keeps and can be pasted again.
                clip = clip.Clone() as Device;
            }

            // The mode is tested before addDevice, so unless the clipboard mode is Internal the
            // device is never registered.
            if (Clipboard.Instance().GetClipboardMode() == ClipboardMode.Internal && this.project.CementData().DataProject().addDevice(clip))
            {
                TreeNode n1 = new TreeNode(clip.GetName());
                n1.ImageIndex = 9;
                n1.SelectedImageIndex = 9;
                this.SignalsNode.Nodes.Add(n1);
                // AddSignalNodes is called on the new device node before it is selected and
                // expanded.
                this.AddSignalNodes(n1);
                this.NavigationTree.SelectedNode = n1;
                this.NavigationTree.SelectedNode.Expand();
            }
        }
        else if (Clipboard.Instance().GetTag() is Defaults)
        {
            // The selected node's text is used as the device name, so a signal pastes only while a
            // device node is selected. With any other node selected, the lookup succeeds only if
            // that node's text matches some device name.
            TreeNode node = this.NavigationTree.SelectedNode;
            Device device = this.project.CementData().DataProject()[node.Text];
            if (device != null)
            {
                Defaults signal = Clipboard.Instance().GetTag() as Defaults;
                if (signal != null)
                {
                    // As with devices, the signal is cloned so each paste adds its own object.
                    signal = signal.Clone() as Defaults;
                }
                if (Clipboard.Instance().GetClipboardMode() == ClipboardMode.Internal && device.DefinedSignals().Add(signal))
                {
                    TreeNode n = this.CreateSignalNode(signal);
                    node.Nodes.Add(n);
                    node.Expand();
                    this.NavigationTree.SelectedNode = n;
                }
            }
        }
    }
    /// <summary>
    /// Copy has two cases, tried in order. A node directly under SignalsNode is a device, and a
    /// node two levels under it is a signal of that device. For any other selection the clipboard
    /// is left unchanged.
    /// </summary>
    private void CopyClick(object sender, EventArgs e)
    {
        if (this.NavigationTree.SelectedNode != null && this.NavigationTree.SelectedNode.Parent != null && this.NavigationTree.SelectedNode.Parent.Equals(this.SignalsNode))
        {
            // The device is found by the node text and cloned before binding, so later edits to
            // the device do not change what is pasted.
            Clipboard.Instance().Bind(ClipboardMode.Internal, this.project.CementData().DataProject()[this.NavigationTree.SelectedNode.Text].Clone());
        }
        else if (this.NavigationTree.SelectedNode != null && this.NavigationTree.SelectedNode.Parent != null && this.NavigationTree.SelectedNode.Parent.Parent != null && this.NavigationTree.SelectedNode.Parent.Parent.Equals(this.SignalsNode))
        {
            // For a signal, the parent node's text names the device and the node's own text is
            // looked up with GetBy in that device's signals. The result is cloned before it is
            // bound to the clipboard.
            Clipboard.Instance().Bind(ClipboardMode.Internal, this.project.CementData().DataProject()[this.NavigationTree.SelectedNode.Parent.Text].DefinedSignals().GetBy(this.NavigationTree.SelectedNode.Text).Clone());
        }
    }
}
