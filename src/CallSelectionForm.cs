/*
 * Lets the user import a contact list into a checkbox tree of organizations and their devices,
 * tick entries, and turn the ticked ones into group and private CallItem targets for the host's
 * address book. Import fills contacts and rebuilds the tree. OK walks the tree, checks each ticked
 * node against the address book, checks total capacity, then raises the completed callback and may
 * close the dialog. SetHost must be called before OK, because validation and the capacity check
 * reach the address book through appContext. Messages go to a read-only log pane, black for
 * information and red for errors.
 */
using global::BFDX.DP015P2.BaseClass.Datas;
using global::System;
using global::System.Collections;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Windows.Forms;

#nullable disable

public sealed class CallSelectionForm : global::System.Windows.Forms.Form
{
	/// <summary>
	/// Callback list raised by OnCompleted after a successful OK; it is changed only through
	/// AddCompleted and RemoveCompleted.
	/// </summary>
	private global::System.EventHandler<global::System.EventArgs> completed;

	private AppContext appContext;

	/// <summary>
	/// A new list is built on every OK click that gets past the empty-tree check, so handlers of
	/// completed read the targets chosen by that click.
	/// </summary>
	public global::System.Collections.Generic.List<CallItem> SelectedTargets;

	/// <summary>
	/// Filled by ContactStore.LoadContacts through ref during import, and read again on OK to map
	/// node text back to organizations and devices.
	/// </summary>
	private ContactStore.Contacts contacts;

	/// <summary>
	/// Guards OnNodeMouseClick against re-entry while it changes check states.
	/// </summary>
	private bool isTogglingNode;

	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.SplitContainer splitContainer;

	private global::System.Windows.Forms.TreeView contactTree;

	private global::System.Windows.Forms.TableLayoutPanel buttonPanel;

	private global::System.Windows.Forms.RichTextBox logBox;

	private global::System.Windows.Forms.Button importButton;

	private global::System.Windows.Forms.Button okButton;

	private global::System.Windows.Forms.Button cancelButton;

	private global::System.Windows.Forms.CheckBox enforceLimitCheckBox;

	private bool bypassValidation;

	private bool acceptOnSuccess;

	/// <summary>
	/// Overwritten from enforceLimitCheckBox on each OK click, so a value set through
	/// SetEnforceLimit before then does not last.
	/// </summary>
	private bool enforceLimit;

	public CallSelectionForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Adds the handler without a lock: the combined delegate is stored only if completed still
	/// holds the value that was read, otherwise the loop retries with the newer value.
	/// </summary>
	public void AddCompleted(global::System.EventHandler<global::System.EventArgs> handler)
	{
		global::System.EventHandler<global::System.EventArgs> current = completed;
		global::System.EventHandler<global::System.EventArgs> original;
		do
		{
			original = current;
			global::System.EventHandler<global::System.EventArgs> combined = (global::System.EventHandler<System.EventArgs>)global::System.Delegate.Combine(original, handler);
			current = global::System.Threading.Interlocked.CompareExchange(ref completed, combined, original);
		}
		while (current != original);
	}

	/// <summary>
	/// Works like AddCompleted but uses Delegate.Remove; removing a handler that was never added
	/// leaves the list unchanged.
	/// </summary>
	public void RemoveCompleted(global::System.EventHandler<global::System.EventArgs> handler)
	{
		global::System.EventHandler<global::System.EventArgs> current = completed;
		global::System.EventHandler<global::System.EventArgs> original;
		do
		{
			original = current;
			global::System.EventHandler<global::System.EventArgs> remaining = (global::System.EventHandler<System.EventArgs>)global::System.Delegate.Remove(original, handler);
			current = global::System.Threading.Interlocked.CompareExchange(ref completed, remaining, original);
		}
		while (current != original);
	}

	private void OnCompleted()
	{
		if (completed != null)
		{
			// Handlers receive null EventArgs and must take the result from SelectedTargets.
			completed(this, null);
		}
	}

	public bool IsBypassValidation()
	{
		return bypassValidation;
	}

	public void SetBypassValidation(bool value)
	{
		bypassValidation = value;
	}

	public bool IsAcceptOnSuccess()
	{
		return acceptOnSuccess;
	}

	public void SetAcceptOnSuccess(bool value)
	{
		acceptOnSuccess = value;
	}

	public bool IsEnforceLimit()
	{
		return enforceLimit;
	}

	public void SetEnforceLimit(bool value)
	{
		enforceLimit = value;
	}

	private void OnFormLoad(object sender, global::System.EventArgs e)
	{
		ApplyLanguage();
		LogInfo(ResourceText.GetText(5703));
		LogInfo(ResourceText.GetText(5704));
		LogInfo(ResourceText.GetText(5705));
		LogInfo(StringTable.Get(1570231296));
	}

	public void SetHost(AppContext context)
	{
		appContext = context;
	}

	private void ApplyLanguage()
	{
		// Calls from another thread are passed to the UI thread; before the window handle exists,
		// nothing is relabelled.
		if (InvokeRequired)
		{
			global::System.Windows.Forms.MethodInvoker invoker = delegate
			{
				ApplyLanguage();
			};
			Invoke(invoker);
		}
		else if (IsHandleCreated)
		{
			SuspendLayout();
			Text = ResourceText.GetText(4928);
			enforceLimitCheckBox.Text = ResourceText.GetText(4929);
			importButton.Text = ResourceText.GetText(4931);
			okButton.Text = ResourceText.GetText(5120);
			cancelButton.Text = ResourceText.GetText(5128);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	private void OnImportClick(object sender, global::System.EventArgs e)
	{
		// Only Success rebuilds the tree. ProgressStop is passed over silently, and any other
		// result logs an error and leaves the previous tree in place.
		ContactStore.ImportResult result = ContactStore.LoadContacts(ref contacts);
		if (result == ContactStore.ImportResult.Success)
		{
			// The tree is cleared before it is rebuilt, so a successful import with no valid
			// organizations leaves it empty and OK then refuses.
			contactTree.Nodes.Clear();
			global::System.Windows.Forms.TreeNode rootNode = new global::System.Windows.Forms.TreeNode(ResourceText.GetText(4930));
			foreach (ContactStore.Organization organization in contacts.Organizations)
			{
				if (!IsValidEntry(BFDX.DP015P2.BaseClass.Datas.CallTypes.Group, organization.Name, organization.Number))
				{
					// Skipping an invalid organization also skips all of its devices.
					continue;
				}
				global::System.Windows.Forms.TreeNode organizationNode = new global::System.Windows.Forms.TreeNode(organization.Name);
				rootNode.Nodes.Add(organizationNode);
				// Devices are joined to their organization by DmrID, not by name.
				ContactStore.DeviceCollection devices = contacts.Devices.FindByOrganizationDmrID(organization.DmrID);
				foreach (ContactStore.Device device in devices)
				{
					if (IsValidEntry(BFDX.DP015P2.BaseClass.Datas.CallTypes.Private, device.Name, device.Number))
					{
						global::System.Windows.Forms.TreeNode deviceNode = new global::System.Windows.Forms.TreeNode(device.Name);
						organizationNode.Nodes.Add(deviceNode);
					}
				}
			}
			// The root is shown only when at least one organization passed validation.
			if (rootNode.Nodes.Count > 0)
			{
				contactTree.Nodes.Add(rootNode);
				contactTree.ExpandAll();
				rootNode.EnsureVisible();
				LogInfo(ResourceText.GetText(5690));
				LogInfo(string.Format(StringTable.Get(1570231335), contacts.Supplier, contacts.Time));
			}
		}
		else if (result != ContactStore.ImportResult.ProgressStop)
		{
			LogError(ResourceText.GetText(5718));
		}
	}

	/// <summary>
	/// Checks one imported entry before it enters the tree. A blank name, or a number outside
	/// IsValidNumber's range, logs an error naming the call type and returns false. For example, an
	/// entry with number 0 and a proper name fails the number check.
	/// </summary>
	private bool IsValidEntry(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, string name, int number)
	{
		string typeText = ((callType == BFDX.DP015P2.BaseClass.Datas.CallTypes.Group) ? ResourceText.GetText(2817) : ResourceText.GetText(2818));
		if (string.IsNullOrWhiteSpace(name))
		{
			LogError(string.Format(ResourceText.GetText(5714), typeText, name, number));
			return false;
		}
		if (!IsValidNumber(number))
		{
			LogError(string.Format(ResourceText.GetText(5715), typeText, name, number));
			return false;
		}
		return true;
	}

	/// <summary>
	/// Rejects an entry whose name, or whose number within the same call type, already exists in
	/// the call list, unless validation is bypassed. With the limit enforced, a clash with an
	/// existing entry that passes IsPlaceholder() is allowed.
	/// </summary>
	private bool CanAddTarget(BFDX.DP015P2.BaseClass.Datas.CallTypes callType, string name, int number)
	{
		string typeText = ((callType == BFDX.DP015P2.BaseClass.Datas.CallTypes.Group) ? ResourceText.GetText(2817) : ResourceText.GetText(2818));
		if (IsBypassValidation())
		{
			return true;
		}
		if (appContext.GetRegistrar().GetAddressBook().ContainsName(name))
		{
			if (IsEnforceLimit())
			{
				CallItem existingByName = appContext.GetRegistrar().GetAddressBook().FindByName(name);
				if (existingByName != null && existingByName.IsPlaceholder())
				{
					return true;
				}
			}
			LogError(string.Format(ResourceText.GetText(5716), typeText, name, number));
			return false;
		}
		if (appContext.GetRegistrar().GetAddressBook().HasChannel(callType, number))
		{
			if (IsEnforceLimit())
			{
				CallItem existingByNumber = appContext.GetRegistrar().GetAddressBook().FindByTypeAndId(callType, number);
				if (existingByNumber != null && existingByNumber.IsPlaceholder())
				{
					return true;
				}
			}
			LogError(string.Format(ResourceText.GetText(5717), typeText, name, number));
			return false;
		}
		return true;
	}

	private void OnOkClick(object sender, global::System.EventArgs e)
	{
		// Without an imported root there is nothing to walk, and the loop below reads Nodes[0].
		if (contactTree.Nodes.Count <= 0)
		{
			LogError(ResourceText.GetText(5720));
			return;
		}
		SelectedTargets = new global::System.Collections.Generic.List<CallItem>();
		if (enforceLimitCheckBox.Checked)
		{
			SetEnforceLimit(true);
			LogInfo(ResourceText.GetText(5707));
			LogInfo(ResourceText.GetText(5708));
		}
		else
		{
			SetEnforceLimit(false);
			LogInfo(ResourceText.GetText(5709));
		}
		// Each organization and each of its devices is judged on its own, so a ticked device is
		// added even when its organization is unticked. Targets rejected by CanAddTarget are
		// logged and left out, and the rest still go ahead.
		foreach (global::System.Windows.Forms.TreeNode node in contactTree.Nodes[0].Nodes)
		{
			AddGroupTarget(node);
			if (node.Nodes.Count <= 0)
			{
				continue;
			}
			foreach (global::System.Windows.Forms.TreeNode deviceNode in node.Nodes)
			{
				AddPrivateTarget(deviceNode);
			}
		}
		// Capacity check: new entries plus the existing count, less the CountEmpty() count when the limit
		// is enforced. For example 10 new + 95 existing − 5 = 100, which passes only if capacity
		// is at least 100.
		int total = SelectedTargets.Count + appContext.GetRegistrar().GetAddressBook().GetChannelCount();
		if (IsEnforceLimit())
		{
			total -= appContext.GetRegistrar().GetAddressBook().CountEmpty();
		}
		// Exceeding capacity is logged and stops completion; the dialog stays open.
		if (total > appContext.GetRegistrar().GetAddressBook().GetCapacity())
		{
			LogError(ResourceText.GetText(5719));
			return;
		}
		OnCompleted();
		// Closing is left to the caller unless acceptOnSuccess was set; otherwise the dialog stays
		// open after handlers are notified.
		if (IsAcceptOnSuccess())
		{
			DialogResult = DialogResult.OK;
		}
	}

	private void OnCancelClick(object sender, global::System.EventArgs e)
	{
		DialogResult = DialogResult.Cancel;
	}

	/// <summary>
	/// Turns a ticked organization node into a group CallItem, finding the organization by the
	/// node's text. It returns false for an unticked node, an organization that is not found, or a
	/// target rejected by CanAddTarget.
	/// </summary>
	private bool AddGroupTarget(global::System.Windows.Forms.TreeNode node)
	{
		if (node.Checked)
		{
			ContactStore.Organization organization = contacts.Organizations.FindByName(node.Text);
			if (organization == null)
			{
				LogError(string.Format(ResourceText.GetText(5712), node.Text));
				return false;
			}
			if (CanAddTarget(BFDX.DP015P2.BaseClass.Datas.CallTypes.Group, organization.Name, organization.Number))
			{
				CallItem item = new CallItem(BFDX.DP015P2.BaseClass.Datas.CallTypes.Group, true, false);
				item.Name = organization.Name;
				item.GetNumber().SetValue(organization.Number);
				SelectedTargets.Add(item);
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Same as AddGroupTarget for a device node, producing a private CallItem.
	/// </summary>
	private bool AddPrivateTarget(global::System.Windows.Forms.TreeNode node)
	{
		if (node.Checked)
		{
			ContactStore.Device device = contacts.Devices.FindByName(node.Text);
			if (device == null)
			{
				LogError(string.Format(ResourceText.GetText(5713), node.Text));
				return false;
			}
			if (CanAddTarget(BFDX.DP015P2.BaseClass.Datas.CallTypes.Private, device.Name, device.Number))
			{
				CallItem item = new CallItem(BFDX.DP015P2.BaseClass.Datas.CallTypes.Private, true, false);
				item.Name = device.Name;
				item.GetNumber().SetValue(device.Number);
				SelectedTargets.Add(item);
				return true;
			}
			return false;
		}
		return false;
	}

	private bool IsValidNumber(int number)
	{
		// Valid numbers run from 1 to Bits.MaxNumber inclusive; zero and negatives are rejected.
		return number > 0 && number <= Bits.MaxNumber;
	}

	/// <summary>
	/// A click on a node toggles its check state here. A right click also pushes the new state to
	/// every descendant.
	/// </summary>
	private void OnNodeMouseClick(object sender, global::System.Windows.Forms.TreeNodeMouseClickEventArgs e)
	{
		if (!isTogglingNode)
		{
			isTogglingNode = true;
			if (e.Node != null)
			{
				global::System.Windows.Forms.TreeNode node = e.Node;
				node.Checked = !node.Checked;
				if (e.Button == global::System.Windows.Forms.MouseButtons.Right)
				{
					SetChildrenChecked(node, node.Checked);
				}
			}
			isTogglingNode = false;
		}
	}

	/// <summary>
	/// Check changes made by the mouse are cancelled, so a checkbox click is not toggled twice.
	/// Changes made in code arrive with another action and go through.
	/// </summary>
	private void OnBeforeCheck(object sender, global::System.Windows.Forms.TreeViewCancelEventArgs e)
	{
		if (e.Action == global::System.Windows.Forms.TreeViewAction.ByMouse)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Recursive and depth-first; it returns at once for a null parent or a node with no children.
	/// </summary>
	private static void SetChildrenChecked(global::System.Windows.Forms.TreeNode parent, bool isChecked)
	{
		if (parent == null || parent.Nodes.Count <= 0)
		{
			return;
		}
		foreach (global::System.Windows.Forms.TreeNode item in parent.Nodes)
		{
			item.Checked = isChecked;
			SetChildrenChecked(item, isChecked);
		}
	}

	private void LogInfo(string message)
	{
		// SelectionColor is set before appending so that the new text takes that color.
		logBox.SelectionColor = global::System.Drawing.Color.Black;
		logBox.AppendText(message);
		logBox.AppendText(global::System.Environment.NewLine);
		logBox.ScrollToCaret();
	}

	private void LogError(string message)
	{
		logBox.SelectionColor = global::System.Drawing.Color.Red;
		logBox.AppendText(message);
		logBox.AppendText(global::System.Environment.NewLine);
		logBox.ScrollToCaret();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The enforce-limit box starts ticked, and the tree's BeforeCheck and NodeMouseClick handlers
	/// are wired here.
	/// </summary>
	private void InitializeComponent()
	{
		splitContainer = new global::System.Windows.Forms.SplitContainer();
		contactTree = new global::System.Windows.Forms.TreeView();
		logBox = new global::System.Windows.Forms.RichTextBox();
		buttonPanel = new global::System.Windows.Forms.TableLayoutPanel();
		importButton = new global::System.Windows.Forms.Button();
		okButton = new global::System.Windows.Forms.Button();
		cancelButton = new global::System.Windows.Forms.Button();
		enforceLimitCheckBox = new global::System.Windows.Forms.CheckBox();
		((global::System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
		splitContainer.Panel1.SuspendLayout();
		splitContainer.Panel2.SuspendLayout();
		splitContainer.SuspendLayout();
		buttonPanel.SuspendLayout();
		SuspendLayout();
		splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
		splitContainer.Location = new System.Drawing.Point(0, 0);
		splitContainer.Name = StringTable.Get(1570233080);
		splitContainer.Panel1.Controls.Add(contactTree);
		splitContainer.Panel2.Controls.Add(logBox);
		splitContainer.Size = new System.Drawing.Size(684, 400);
		splitContainer.SplitterDistance = 430;
		splitContainer.TabIndex = 0;
		contactTree.CheckBoxes = true;
		contactTree.Dock = System.Windows.Forms.DockStyle.Fill;
		contactTree.Font = new System.Drawing.Font(StringTable.Get(1570204471), 12f);
		contactTree.ItemHeight = 18;
		contactTree.Location = new System.Drawing.Point(0, 0);
		contactTree.Name = StringTable.Get(1570231380);
		contactTree.Size = new System.Drawing.Size(430, 400);
		contactTree.TabIndex = 0;
		contactTree.BeforeCheck += OnBeforeCheck;
		contactTree.NodeMouseClick += OnNodeMouseClick;
		logBox.BackColor = System.Drawing.SystemColors.Info;
		logBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
		logBox.Dock = System.Windows.Forms.DockStyle.Fill;
		logBox.Location = new System.Drawing.Point(0, 0);
		logBox.Name = StringTable.Get(1570231364);
		logBox.ReadOnly = true;
		logBox.Size = new System.Drawing.Size(250, 400);
		logBox.TabIndex = 0;
		logBox.Text = string.Empty;
		buttonPanel.BackColor = System.Drawing.Color.WhiteSmoke;
		buttonPanel.ColumnCount = 6;
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		buttonPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		buttonPanel.Controls.Add(importButton, 1, 1);
		buttonPanel.Controls.Add(okButton, 3, 1);
		buttonPanel.Controls.Add(cancelButton, 4, 1);
		buttonPanel.Controls.Add(enforceLimitCheckBox, 3, 0);
		buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		buttonPanel.Location = new System.Drawing.Point(0, 400);
		buttonPanel.Name = StringTable.Get(1570203819);
		buttonPanel.RowCount = 2;
		buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
		buttonPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
		buttonPanel.Size = new System.Drawing.Size(684, 62);
		buttonPanel.TabIndex = 0;
		importButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		importButton.Location = new System.Drawing.Point(213, 25);
		importButton.Name = StringTable.Get(1570231419);
		importButton.Size = new System.Drawing.Size(75, 34);
		importButton.TabIndex = 2;
		importButton.Text = StringTable.Get(1570231403);
		importButton.UseVisualStyleBackColor = true;
		importButton.Click += OnImportClick;
		okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		okButton.Location = new System.Drawing.Point(314, 25);
		okButton.Name = StringTable.Get(1570230635);
		okButton.Size = new System.Drawing.Size(75, 34);
		okButton.TabIndex = 0;
		okButton.Text = StringTable.Get(1570230694);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OnOkClick;
		cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		cancelButton.Location = new System.Drawing.Point(395, 25);
		cancelButton.Name = StringTable.Get(1570231446);
		cancelButton.Size = new System.Drawing.Size(75, 34);
		cancelButton.TabIndex = 1;
		cancelButton.Text = StringTable.Get(1570231424);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += OnCancelClick;
		enforceLimitCheckBox.AutoSize = true;
		enforceLimitCheckBox.Checked = true;
		enforceLimitCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		enforceLimitCheckBox.Location = new System.Drawing.Point(314, 3);
		enforceLimitCheckBox.Name = StringTable.Get(1570231439);
		enforceLimitCheckBox.Size = new System.Drawing.Size(72, 16);
		enforceLimitCheckBox.TabIndex = 3;
		enforceLimitCheckBox.Text = StringTable.Get(1570231458);
		enforceLimitCheckBox.UseVisualStyleBackColor = true;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(684, 462);
		base.Controls.Add(splitContainer);
		base.Controls.Add(buttonPanel);
		base.Name = StringTable.Get(1570231469);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.Get(1570231489);
		base.Load += OnFormLoad;
		splitContainer.Panel1.ResumeLayout(false);
		splitContainer.Panel2.ResumeLayout(false);
		((global::System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
		splitContainer.ResumeLayout(false);
		buttonPanel.ResumeLayout(false);
		buttonPanel.PerformLayout();
		ResumeLayout(false);
	}
}
