/*
 * Builds the form's navigation tree from the features the project reports, then brings the tree in
 * line with the form's current flags. BuildTree creates a root TreeNode titled with the model's
 * product name. It adds a child branch for each feature check that passes, keeps every node in a
 * field, and gives each one a Name key from StringTable. RefreshTree attaches that root to
 * NavigationTree and calls AddCallNode for the nodes whose checks pass. It also adds or removes
 * the history, tools and alarms branches by Name lookup, creating their panels the first time they
 * are needed. It finishes by expanding the tree, collapsing the three signal groups, selecting the
 * root and showing host.
 */
using System.Windows.Forms;

public sealed partial class MainForm2
	: Form
{
	/// <summary>
	/// Rebuilds every node on each call, and each check asks a fresh CreateDocument() result, so a
	/// branch appears only if its check is true at that moment. The root is not attached to
	/// NavigationTree here; RefreshTree attaches it, so BuildTree has to run before RefreshTree for
	/// a new root to show.
	/// </summary>
	private void BuildTree()
	{
		// Clearing the control drops the root from any earlier build. Fields whose check is
		// skipped this time still hold the node from that earlier build.
		this.NavigationTree.Nodes.Clear();
		this.rootNode = new TreeNode(this.project.GetRegistrar().GetMetadata().GetModel().ProductName);
		// RefreshTree searches root children by these Name keys when it adds or removes branches,
		// so a key changed here must also be changed wherever RefreshTree looks it up.
		this.rootNode.Name = StringTable.Get(1570236235);
		if (this.project.GetFactory().CreateDocument().__na75ed24b2bdba88e36064f01())
		{
			this.firstSectionNode = new TreeNode(ResourceText.GetText(1281));
			this.firstSectionNode.Name = StringTable.Get(1570236256);
			this.rootNode.Nodes.Add(this.firstSectionNode);
		}
		if (this.project.GetFactory().CreateDocument().__n46c00f04cb2fd35824d0e17c())
		{
			this.secondSectionNode = new TreeNode(ResourceText.GetText(1282));
			this.secondSectionNode.Name = StringTable.Get(1570236290);
			this.rootNode.Nodes.Add(this.secondSectionNode);
		}
		if (this.project.GetFactory().CreateDocument().__n52fe126176448328a4d2a7c5())
		{
			this.thirdSectionNode = new TreeNode(ResourceText.GetText(1313));
			this.thirdSectionNode.Name = StringTable.Get(1570236351);
			// Image index 2 gives this node its own icon in both the normal and the selected
			// state; most other nodes leave ImageIndex unset.
			this.thirdSectionNode.ImageIndex = 2;
			this.thirdSectionNode.SelectedImageIndex = 2;
			this.rootNode.Nodes.Add(this.thirdSectionNode);
		}
		// The tools parent depends only on SupportsEncryption, and its two children each need
		// their own IsEnabled check. The parent can therefore appear with no children when both
		// checks return false.
		if (this.project.GetFactory().CreateDocument().SupportsEncryption())
		{
			this.toolsNode = new TreeNode(ResourceText.GetText(4353));
			this.toolsNode.Name = StringTable.Get(1570236378);
			this.rootNode.Nodes.Add(this.toolsNode);
			if (this.project.GetFactory().CreateDocument().IsEnabled())
			{
				// The node text is two resource strings joined by a StringTable entry between
				// them.
				this.toolsItemNode = new TreeNode(ResourceText.GetText(3707) + StringTable.Get(1570196867) + ResourceText.GetText(3706));
				this.toolsItemNode.Name = StringTable.Get(1570236404);
				this.toolsNode.Nodes.Add(this.toolsItemNode);
			}
			if (this.project.GetFactory().CreatePageEntry().IsEnabled())
			{
				this.toolsSubItemNode = new TreeNode(ResourceText.GetText(3708) + StringTable.Get(1570196875));
				this.toolsSubItemNode.Name = StringTable.Get(1570235922);
				this.toolsNode.Nodes.Add(this.toolsSubItemNode);
			}
		}
		if (this.project.GetFactory().CreateDocument().__n0b06c8b5871711780ecb5e6d())
		{
			this.fourthSectionNode = new TreeNode(ResourceText.GetText(1283));
			this.fourthSectionNode.Name = StringTable.Get(1570235915);
			this.rootNode.Nodes.Add(this.fourthSectionNode);
		}
		// Unlike most branches, history depends on the form's showHistory flag rather than a
		// document check. RefreshTree later inserts or removes it to match the flag.
		if (this.showHistory)
		{
			this.historyNode = new TreeNode(ResourceText.GetText(1310));
			this.historyNode.Name = StringTable.Get(1570235942);
			this.rootNode.Nodes.Add(this.historyNode);
		}
		// As with tools, signalingNode is added whenever its own check passes, even if neither
		// child check does.
		if (this.project.GetFactory().CreateDocument().SupportsSignaling())
		{
			this.signalingNode = new TreeNode(ResourceText.GetText(1314));
			this.signalingNode.Name = StringTable.Get(1570235996);
			this.rootNode.Nodes.Add(this.signalingNode);
			if (this.project.GetFactory().CreateDocument().SupportsMdc())
			{
				this.FoldersNode = new TreeNode(ResourceText.GetText(1311));
				this.FoldersNode.Name = StringTable.Get(1570236025);
				this.signalingNode.Nodes.Add(this.FoldersNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDigitalRedAlert())
			{
				this.SectionsNode = new TreeNode(ResourceText.GetText(1316));
				this.SectionsNode.Name = StringTable.Get(1570236015);
				this.signalingNode.Nodes.Add(this.SectionsNode);
			}
		}
		// CallTypesNode follows the same parent-then-children scheme, with groupTwoItemNode and
		// CallsNode each guarded by their own check.
		if (this.project.GetFactory().CreateDocument().__n32715fd15922d9d48453b816())
		{
			this.CallTypesNode = new TreeNode(ResourceText.GetText(1286));
			this.CallTypesNode.Name = StringTable.Get(1570236041);
			this.rootNode.Nodes.Add(this.CallTypesNode);
			if (this.project.GetFactory().CreateDocument().__necf718aad12b86d75fbbf595())
			{
				this.groupTwoItemNode = new TreeNode(ResourceText.GetText(1318));
				this.groupTwoItemNode.Name = StringTable.Get(1570236071);
				this.CallTypesNode.Nodes.Add(this.groupTwoItemNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDigitalAddress())
			{
				this.CallsNode = new TreeNode(ResourceText.GetText(1319));
				this.CallsNode.Name = StringTable.Get(1570236099);
				this.CallTypesNode.Nodes.Add(this.CallsNode);
			}
		}
		if (this.project.GetFactory().CreateDocument().__n07681f03c184891f4ee574a3())
		{
			this.ChannelsNode = new TreeNode(ResourceText.GetText(1288));
			this.ChannelsNode.Name = StringTable.Get(1570236156);
			this.rootNode.Nodes.Add(this.ChannelsNode);
		}
		// SignalsNode needs both __n3042a54046e10f4d5dc31b84 and __nc3aaf9d224d4cca791aa7337 to be
		// true. RefreshTree tests the same pair before calling AddCallNode for it.
		if (this.project.GetFactory().CreateDocument().__n3042a54046e10f4d5dc31b84())
		{
			if (this.project.GetFactory().CreateDocument().__nc3aaf9d224d4cca791aa7337() || this.project.GetFactory().CreateDocument().__nc3aaf9d224d4cca791aa7337())
			{
				this.SignalsNode = new TreeNode(ResourceText.GetText(1290));
				this.SignalsNode.Name = StringTable.Get(1570232602);
				this.rootNode.Nodes.Add(this.SignalsNode);
			}
		}
		if (this.project.GetFactory().CreateDocument().__n13e96fa305917f8ce4310107())
		{
			this.GroupsNode = new TreeNode(ResourceText.GetText(1293));
			this.GroupsNode.Name = StringTable.Get(1570232624);
			this.rootNode.Nodes.Add(this.GroupsNode);
		}
		// Driven by the showRoaming flag; RefreshTree keeps the node in step with the flag by Name
		// lookup.
		if (this.showRoaming)
		{
			this.AlarmsNode = new TreeNode(ResourceText.GetText(1328));
			this.AlarmsNode.Name = StringTable.Get(1570232623);
			this.rootNode.Nodes.Add(this.AlarmsNode);
		}
		// The group node is added when any of its three checks passes, and each child then needs
		// its own check. For example, with only SupportsTwoToneContacts true, sectionANode is
		// created with SensorsNode as its only child.
		if (this.project.GetFactory().CreateDocument().SupportsTwoToneSystem() || this.project.GetFactory().CreateDocument().SupportsTwoToneContacts() || this.project.GetFactory().CreateDocument().SupportsTwoToneProperties())
		{
			this.sectionANode = new TreeNode(ResourceText.GetText(6494));
			this.sectionANode.Name = StringTable.Get(1570232650);
			this.rootNode.Nodes.Add(this.sectionANode);
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneSystem())
			{
				this.ReportsNode = new TreeNode(ResourceText.GetText(6401));
				this.ReportsNode.Name = StringTable.Get(1570232700);
				this.sectionANode.Nodes.Add(this.ReportsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneContacts())
			{
				this.SensorsNode = new TreeNode(ResourceText.GetText(6402));
				this.SensorsNode.Name = StringTable.Get(1570232728);
				this.sectionANode.Nodes.Add(this.SensorsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneProperties())
			{
				this.ActuatorsNode = new TreeNode(ResourceText.GetText(6403));
				this.ActuatorsNode.Name = StringTable.Get(1570232757);
				this.sectionANode.Nodes.Add(this.ActuatorsNode);
			}
		}
		// Uses the same any-of scheme over eight checks, with two middle layers.
		// fiveToneEncodeGroupNode appears if sequence or encode is supported, and
		// fiveToneDecodeGroupNode if decode or auto-reply is.
		if (this.project.GetFactory().CreateDocument().SupportsFiveToneSignal() || this.project.GetFactory().CreateDocument().SupportsFiveToneSequence() || this.project.GetFactory().CreateDocument().SupportsFiveToneEncode() || this.project.GetFactory().CreateDocument().SupportsFiveToneDecode() || this.project.GetFactory().CreateDocument().SupportsFiveToneAutoReply() || this.project.GetFactory().CreateDocument().SupportsFiveToneSystem() || this.project.GetFactory().CreateDocument().SupportsFiveToneContacts() || this.project.GetFactory().CreateDocument().SupportsFiveToneProperties())
		{
			this.fiveToneNode = new TreeNode(ResourceText.GetText(6495));
			this.fiveToneNode.Name = StringTable.Get(1570232791);
			this.rootNode.Nodes.Add(this.fiveToneNode);
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneSignal())
			{
				this.fiveToneSignalNode = new TreeNode(ResourceText.GetText(6434));
				this.fiveToneSignalNode.Name = StringTable.Get(1570232782);
				this.fiveToneNode.Nodes.Add(this.fiveToneSignalNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneSequence() || this.project.GetFactory().CreateDocument().SupportsFiveToneEncode())
			{
				this.fiveToneEncodeGroupNode = new TreeNode(ResourceText.GetText(6534));
				this.fiveToneEncodeGroupNode.Name = StringTable.Get(1570232811);
				this.fiveToneNode.Nodes.Add(this.fiveToneEncodeGroupNode);
				if (this.project.GetFactory().CreateDocument().SupportsFiveToneSequence())
				{
					this.ControllersNode = new TreeNode(ResourceText.GetText(6435));
					this.ControllersNode.Name = StringTable.Get(1570232328);
					this.fiveToneEncodeGroupNode.Nodes.Add(this.ControllersNode);
				}
				if (this.project.GetFactory().CreateDocument().SupportsFiveToneEncode())
				{
					this.MetersNode = new TreeNode(ResourceText.GetText(6436));
					this.MetersNode.Name = StringTable.Get(1570232363);
					this.fiveToneEncodeGroupNode.Nodes.Add(this.MetersNode);
				}
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneDecode() || this.project.GetFactory().CreateDocument().SupportsFiveToneAutoReply())
			{
				this.fiveToneDecodeGroupNode = new TreeNode(ResourceText.GetText(6535));
				this.fiveToneDecodeGroupNode.Name = StringTable.Get(1570232388);
				this.fiveToneNode.Nodes.Add(this.fiveToneDecodeGroupNode);
				if (this.project.GetFactory().CreateDocument().SupportsFiveToneDecode())
				{
					this.RecipesNode = new TreeNode(ResourceText.GetText(6437));
					this.RecipesNode.Name = StringTable.Get(1570232421);
					this.fiveToneDecodeGroupNode.Nodes.Add(this.RecipesNode);
				}
				if (this.project.GetFactory().CreateDocument().SupportsFiveToneAutoReply())
				{
					this.SchedulesNode = new TreeNode(ResourceText.GetText(6438));
					this.SchedulesNode.Name = StringTable.Get(1570232454);
					this.fiveToneDecodeGroupNode.Nodes.Add(this.SchedulesNode);
				}
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneSystem())
			{
				this.ValvesNode = new TreeNode(ResourceText.GetText(6439));
				this.ValvesNode.Name = StringTable.Get(1570232486);
				this.fiveToneNode.Nodes.Add(this.ValvesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneContacts())
			{
				this.PumpsNode = new TreeNode(ResourceText.GetText(6440));
				this.PumpsNode.Name = StringTable.Get(1570232515);
				this.fiveToneNode.Nodes.Add(this.PumpsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneProperties())
			{
				this.MotorsNode = new TreeNode(ResourceText.GetText(6441));
				this.MotorsNode.Name = StringTable.Get(1570232573);
				this.fiveToneNode.Nodes.Add(this.MotorsNode);
			}
		}
		if (this.project.GetFactory().CreateDocument().SupportsDtmfSignal() || this.project.GetFactory().CreateDocument().SupportsDtmfEncode() || this.project.GetFactory().CreateDocument().SupportsDtmfDecode() || this.project.GetFactory().CreateDocument().SupportsDtmfAutoReply() || this.project.GetFactory().CreateDocument().SupportsDtmfSystem() || this.project.GetFactory().CreateDocument().SupportsDtmfContacts() || this.project.GetFactory().CreateDocument().SupportsDtmfProperties())
		{
			this.dtmfNode = new TreeNode(ResourceText.GetText(6496));
			this.dtmfNode.Name = StringTable.Get(1570233116);
			this.rootNode.Nodes.Add(this.dtmfNode);
			if (this.project.GetFactory().CreateDocument().SupportsDtmfSignal())
			{
				this.dtmfSignalNode = new TreeNode(ResourceText.GetText(6504));
				this.dtmfSignalNode.Name = StringTable.Get(1570233139);
				this.dtmfNode.Nodes.Add(this.dtmfSignalNode);
			}
			// Here the encode group depends on SupportsDtmfEncode alone and always gets FansNode,
			// so this group is never added empty.
			if (this.project.GetFactory().CreateDocument().SupportsDtmfEncode())
			{
				// Uses the same resource text as fiveToneEncodeGroupNode; the two groups differ
				// only by their Name keys and parents.
				this.dtmfEncodeGroupNode = new TreeNode(ResourceText.GetText(6534));
				this.dtmfEncodeGroupNode.Name = StringTable.Get(1570233128);
				this.dtmfNode.Nodes.Add(this.dtmfEncodeGroupNode);
				this.FansNode = new TreeNode(ResourceText.GetText(6505));
				this.FansNode.Name = StringTable.Get(1570233157);
				this.dtmfEncodeGroupNode.Nodes.Add(this.FansNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfDecode() || this.project.GetFactory().CreateDocument().SupportsDtmfAutoReply())
			{
				this.dtmfDecodeGroupNode = new TreeNode(ResourceText.GetText(6535));
				this.dtmfDecodeGroupNode.Name = StringTable.Get(1570233186);
				this.dtmfNode.Nodes.Add(this.dtmfDecodeGroupNode);
				if (this.project.GetFactory().CreateDocument().SupportsDtmfDecode())
				{
					this.HeatersNode = new TreeNode(ResourceText.GetText(6506));
					this.HeatersNode.Name = StringTable.Get(1570233247);
					this.dtmfDecodeGroupNode.Nodes.Add(this.HeatersNode);
				}
				if (this.project.GetFactory().CreateDocument().SupportsDtmfAutoReply())
				{
					this.LightsNode = new TreeNode(ResourceText.GetText(6507));
					this.LightsNode.Name = StringTable.Get(1570233268);
					this.dtmfDecodeGroupNode.Nodes.Add(this.LightsNode);
				}
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfSystem())
			{
				this.CamerasNode = new TreeNode(ResourceText.GetText(6508));
				this.CamerasNode.Name = StringTable.Get(1570233296);
				this.dtmfNode.Nodes.Add(this.CamerasNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfContacts())
			{
				this.ProbesNode = new TreeNode(ResourceText.GetText(6509));
				this.ProbesNode.Name = StringTable.Get(1570233289);
				this.dtmfNode.Nodes.Add(this.ProbesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfProperties())
			{
				this.RelaysNode = new TreeNode(ResourceText.GetText(6510));
				this.RelaysNode.Name = StringTable.Get(1570233319);
				this.dtmfNode.Nodes.Add(this.RelaysNode);
			}
		}
		// Image index 13, for both normal and selected state, gives this node its own icon.
		if (this.project.GetFactory().CreateDocument().SupportsPhoneBook())
		{
			this.ZonesNode = new TreeNode(ResourceText.GetText(8194));
			this.ZonesNode.Name = StringTable.Get(1570232834);
			this.ZonesNode.ImageIndex = 13;
			this.ZonesNode.SelectedImageIndex = 13;
			this.rootNode.Nodes.Add(this.ZonesNode);
		}
		if (this.project.GetFactory().CreateDocument().__nd536d11a9d3de051531b3775())
		{
			this.trailingNodeB = new TreeNode(ResourceText.GetText(8192));
			this.trailingNodeB.Name = StringTable.Get(1570232886);
			this.rootNode.Nodes.Add(this.trailingNodeB);
		}
		if (this.project.GetFactory().CreateDocument().__n80ed640c68cd2ec1d812afb2())
		{
			this.trailingNodeC = new TreeNode(ResourceText.GetText(4133));
			this.trailingNodeC.Name = StringTable.Get(1570232878);
			this.rootNode.Nodes.Add(this.trailingNodeC);
		}
	}

	/// <summary>
	/// Does nothing while project is null, so in that case host is not shown either. Otherwise it
	/// works on the rootNode and child fields left by BuildTree.
	/// </summary>
	private void RefreshTree()
	{
		if (this.project != null)
		{
			// Clearing and re-adding the same rootNode reattaches the tree that BuildTree built.
			// All later changes edit rootNode's children while it is attached.
			this.NavigationTree.Nodes.Clear();
			this.NavigationTree.Nodes.Add(this.rootNode);
			// Each AddCallNode call is guarded by the check that decided in BuildTree whether its
			// node was created, so it receives that node as long as the check gives the same
			// answer.
			if (this.project.GetFactory().CreateDocument().SupportsMdc())
			{
				this.AddCallNode(this.FoldersNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDigitalRedAlert())
			{
				this.AddCallNode(this.SectionsNode);
			}
			if (this.project.GetFactory().CreateDocument().__necf718aad12b86d75fbbf595())
			{
				this.AddCallNode(this.groupTwoItemNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDigitalAddress())
			{
				this.AddCallNode(this.CallsNode);
			}
			if (this.project.GetFactory().CreateDocument().__n07681f03c184891f4ee574a3())
			{
				this.AddCallNode(this.ChannelsNode);
			}
			if (this.project.GetFactory().CreateDocument().__n3042a54046e10f4d5dc31b84() && (this.project.GetFactory().CreateDocument().__nc3aaf9d224d4cca791aa7337() || this.project.GetFactory().CreateDocument().__nc3aaf9d224d4cca791aa7337()))
			{
				this.AddCallNode(this.SignalsNode);
			}
			if (this.project.GetFactory().CreateDocument().__n13e96fa305917f8ce4310107())
			{
				this.AddCallNode(this.GroupsNode);
			}
			// With showHistory off, the loop removes the first root child whose Name is the
			// history key and stops there. If no child matches, nothing changes.
			if (!this.showHistory)
			{
				foreach (TreeNode treeNode in this.rootNode.Nodes)
				{
					if (treeNode.Name == StringTable.Get(1570235942))
					{
						this.rootNode.Nodes.Remove(treeNode);
						break;
					}
				}
			}
			else
			{
				// With showHistory on, the node is created only when the search finds none, so
				// repeated refreshes never add a second history node.
				bool historyFound = false;
				foreach (TreeNode treeNode2 in this.rootNode.Nodes)
				{
					if (treeNode2.Name == StringTable.Get(1570235942))
					{
						Logger.Write(StringTable.Get(1570232907));
						historyFound = true;
						break;
					}
				}
				if (!historyFound)
				{
					Logger.Write(StringTable.Get(1570232954));
					this.historyNode = new TreeNode(ResourceText.GetText(1310));
					this.historyNode.Name = StringTable.Get(1570235942);
					// The position is a fixed index among root children: 3 by default, or 4 when
					// __n0b06c8b5871711780ecb5e6d is true. That is the same check that adds
					// fourthSectionNode in BuildTree.
					int historyIndex = 3;
					if (this.project.GetFactory().CreateDocument().__n0b06c8b5871711780ecb5e6d())
					{
						historyIndex++;
					}
					this.rootNode.Nodes.Insert(historyIndex, this.historyNode);
					// The panel is created once, given the project field by ref, docked to fill
					// splitContainer.Panel1 and hidden. Later refreshes skip this step because
					// reportPanel is no longer null.
					if (this.reportPanel == null)
					{
						this.reportPanel = new ReportPanel(ref this.project);
						this.splitContainer.Panel1.Controls.Add(this.reportPanel);
						this.reportPanel.Dock = DockStyle.Fill;
						this.reportPanel.Hide();
					}
				}
			}
			// The tools branch stays only while both __nc45bafce91df889133d75f48 and
			// SupportsEncryption are true. If either is false, the else branch removes the tools
			// node, even one that BuildTree added.
			if (this.project.GetFactory().CreateDocument().__nc45bafce91df889133d75f48() && this.project.GetFactory().CreateDocument().SupportsEncryption())
			{
				bool toolsFound = false;
				foreach (TreeNode treeNode3 in this.rootNode.Nodes)
				{
					if (treeNode3.Name == StringTable.Get(1570236378))
					{
						Logger.Write(StringTable.Get(1570232932));
						toolsFound = true;
						break;
					}
				}
				if (!toolsFound)
				{
					Logger.Write(StringTable.Get(1570232987));
					this.toolsNode = new TreeNode(ResourceText.GetText(4353));
					this.toolsNode.Name = StringTable.Get(1570236378);
					// Inserted at the fixed root index 3. Unlike BuildTree, this path can also add
					// a third child, toolsExtraNode, when CreateRecord().IsEnabled() is true.
					this.rootNode.Nodes.Insert(3, this.toolsNode);
					if (this.project.GetFactory().CreateDocument().IsEnabled())
					{
						this.toolsItemNode = new TreeNode(ResourceText.GetText(3707) + StringTable.Get(1570196867) + ResourceText.GetText(3706));
						this.toolsItemNode.Name = StringTable.Get(1570236404);
						this.toolsNode.Nodes.Add(this.toolsItemNode);
					}
					if (this.project.GetFactory().CreatePageEntry().IsEnabled())
					{
						// The text suffix comes from a different StringTable entry than the one
						// BuildTree uses for this node.
						this.toolsSubItemNode = new TreeNode(ResourceText.GetText(3708) + StringTable.Get(1570232969));
						this.toolsSubItemNode.Name = StringTable.Get(1570235922);
						this.toolsNode.Nodes.Add(this.toolsSubItemNode);
					}
					if (this.project.GetFactory().CreateRecord().IsEnabled())
					{
						this.toolsExtraNode = new TreeNode(ResourceText.GetText(3708) + StringTable.Get(1570233013));
						this.toolsExtraNode.Name = StringTable.Get(1570232992);
						this.toolsNode.Nodes.Add(this.toolsExtraNode);
					}
					// scanPanel and scanResultPanel are created together under the single null
					// test on scanPanel, so after the first pass both exist and are hidden in
					// Panel1.
					if (this.scanPanel == null)
					{
						this.scanPanel = new ScanPanel(ref this.project);
						this.splitContainer.Panel1.Controls.Add(this.scanPanel);
						this.scanPanel.Dock = DockStyle.Fill;
						this.scanPanel.Hide();
						this.scanResultPanel = new ScanResultPanel(ref this.project);
						this.splitContainer.Panel1.Controls.Add(this.scanResultPanel);
						this.scanResultPanel.Dock = DockStyle.Fill;
						this.scanResultPanel.Hide();
					}
				}
			}
			else
			{
				// Removes at most one node: the first root child with the tools Name key. The loop
				// stops right after the removal.
				foreach (TreeNode treeNode4 in this.rootNode.Nodes)
				{
					if (treeNode4.Name == StringTable.Get(1570236378))
					{
						this.rootNode.Nodes.Remove(treeNode4);
						break;
					}
				}
			}
			// Alarms follow the same add-or-remove pattern as history, driven by showRoaming.
			if (!this.showRoaming)
			{
				foreach (TreeNode treeNode5 in this.rootNode.Nodes)
				{
					if (treeNode5.Name == StringTable.Get(1570232623))
					{
						this.rootNode.Nodes.Remove(treeNode5);
						break;
					}
				}
			}
			else
			{
				bool alarmsFound = false;
				foreach (TreeNode treeNode6 in this.rootNode.Nodes)
				{
					if (treeNode6.Name == StringTable.Get(1570232623))
					{
						Logger.Write(StringTable.Get(1570233049));
						alarmsFound = true;
						break;
					}
				}
				if (!alarmsFound)
				{
					Logger.Write(StringTable.Get(1570233033));
					this.AlarmsNode = new TreeNode(ResourceText.GetText(1328));
					this.AlarmsNode.Name = StringTable.Get(1570232623);
					// Fixed insert index 9, raised to 10 when __n0b06c8b5871711780ecb5e6d is true,
					// the same adjustment made for history.
					int alarmsIndex = 9;
					if (this.project.GetFactory().CreateDocument().__n0b06c8b5871711780ecb5e6d())
					{
						alarmsIndex++;
					}
					this.rootNode.Nodes.Insert(alarmsIndex, this.AlarmsNode);
					// Unlike the scan pair, settingsPanel and exportPanel each have their own null
					// test. Each is created at most once, docked to fill and hidden.
					if (this.settingsPanel == null)
					{
						this.settingsPanel = new SettingsPanel2(ref this.project);
						this.splitContainer.Panel1.Controls.Add(this.settingsPanel);
						this.settingsPanel.Dock = DockStyle.Fill;
						this.settingsPanel.Hide();
					}
					if (this.exportPanel == null)
					{
						this.exportPanel = new ExportPanel(ref this.project);
						this.splitContainer.Panel1.Controls.Add(this.exportPanel);
						this.exportPanel.Dock = DockStyle.Fill;
						this.exportPanel.Hide();
					}
				}
				// Called on every pass while showRoaming is set, whether the node was just inserted
				// or already present.
				this.AddCallNode(this.AlarmsNode);
			}
			// From here AddCallNode receives only leaf nodes. The groups sectionANode,
			// fiveToneNode and dtmfNode, and the encode and decode group nodes, are never passed
			// to it.
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneSystem())
			{
				this.AddCallNode(this.ReportsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneContacts())
			{
				this.AddCallNode(this.SensorsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsTwoToneProperties())
			{
				this.AddCallNode(this.ActuatorsNode);
			}
			// The result of this check is discarded; fiveToneSignalNode gets no AddCallNode here.
			this.project.GetFactory().CreateDocument().SupportsFiveToneSignal();
			// ControllersNode and MetersNode sit under fiveToneEncodeGroupNode, but each is passed
			// on its own check, not on the group's combined condition.
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneSequence())
			{
				this.AddCallNode(this.ControllersNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneEncode())
			{
				this.AddCallNode(this.MetersNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneDecode())
			{
				this.AddCallNode(this.RecipesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneAutoReply())
			{
				this.AddCallNode(this.SchedulesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneSystem())
			{
				this.AddCallNode(this.ValvesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneContacts())
			{
				this.AddCallNode(this.PumpsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsFiveToneProperties())
			{
				this.AddCallNode(this.MotorsNode);
			}
			// FansNode is passed under SupportsDtmfEncode, the same check that creates it in
			// BuildTree. dtmfSignalNode gets no AddCallNode call here.
			if (this.project.GetFactory().CreateDocument().SupportsDtmfEncode())
			{
				this.AddCallNode(this.FansNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfDecode())
			{
				this.AddCallNode(this.HeatersNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfAutoReply())
			{
				this.AddCallNode(this.LightsNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfSystem())
			{
				this.AddCallNode(this.CamerasNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfContacts())
			{
				this.AddCallNode(this.ProbesNode);
			}
			if (this.project.GetFactory().CreateDocument().SupportsDtmfProperties())
			{
				this.AddCallNode(this.RelaysNode);
			}
			// ZonesNode depends on SupportsPhoneBook, matching its creation in BuildTree.
			if (this.project.GetFactory().CreateDocument().SupportsPhoneBook())
			{
				this.AddCallNode(this.ZonesNode);
			}
			// ExpandAll opens every level first, and then the three signal groups are collapsed so
			// they start closed while the rest stay open. The null tests skip groups that no build
			// has created.
			this.NavigationTree.ExpandAll();
			if (this.sectionANode != null)
			{
				this.sectionANode.Collapse();
			}
			if (this.fiveToneNode != null)
			{
				this.fiveToneNode.Collapse();
			}
			if (this.dtmfNode != null)
			{
				this.dtmfNode.Collapse();
			}
			// The selection always ends on the root; it is reassigned only when another node is
			// selected.
			if (this.NavigationTree.SelectedNode != this.rootNode)
			{
				this.NavigationTree.SelectedNode = this.rootNode;
			}
			// host is shown and brought to the front only after the tree is rebuilt and selected,
			// and only when project is not null.
			this.host.Show();
			this.host.BringToFront();
		}
	}
}
