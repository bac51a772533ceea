/*
 * Edits one ItemModel in a WinForms panel, showing and binding each setting only when the
 * AccessPolicy built from the AppContext's factory allows it. Load fills captions and list
 * sources; SetModel copies model values into the controls through update; the Validated event
 * copies them back through applyChanges. Both refresh methods re-run themselves on the UI thread
 * and return early before the window handle exists, and Load does not call update, so a model set
 * before the handle is created is shown only after another SetModel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BFDX.Windows.Forms;
public sealed class ItemEditor : UserControl {

	internal ItemEditor(ref AppContext context) {
		this._context = context;
		// One policy instance gates visibility, reading and writing for the control's whole life.
		this._accessPolicy = context.GetFactory().CreateAccessPolicy();
		InitializeComponent();
	}

	public ItemModel Model() {
		return this._model;
	}
	public void SetModel(ItemModel value) {
		_model = value;
		update();
	}

	void ItemEditor_Load(object sender, EventArgs e) {
		updateLanguageInControl();
	}

	void ItemEditor_Validated(object sender, EventArgs e) {
		applyChanges();
	}

	void panParamMain_Click(object sender, EventArgs e) {
		TableLayoutPanel panel = null;
		panel = sender as TableLayoutPanel;
		if(panel != null) {
			panel.Select();
		}
	}

	void updateLanguageInControl() {
		if(this.InvokeRequired) {
			this.Invoke((MethodInvoker)(updateLanguageInControl));
			return;
		}
		// Without a handle InvokeRequired is false, so this check stops work on controls not yet
		// created.
		if(!this.IsHandleCreated) {
			return;
		}
		this.panParamMain.SuspendLayout();
		this.SuspendLayout();
		// Keeps comColorMap_SelectedIndexChanged from acting while the DataSource is replaced,
		// since that handler can reset and lock comParamAVG.
		suppressEvents = true;
		labColorMapDescription.Text = ResourceText.GetText(6500);
		labParamColorMap.Visible = comColorMap.Visible = this._accessPolicy.IsOwner();
		labParamColorMap.Text = ResourceText.GetText(6457);
		comColorMap.DataSource = DataCatalog.FiveToneDecoderValues();
		comColorMap.DisplayMember = StringTable.Get(1570205239);
		comColorMap.ValueMember = StringTable.Get(1570205193);
		chkAutoExpTimeOn.Visible = this._accessPolicy.IsSuperUser();
		chkAutoExpTimeOn.Text = ResourceText.GetText(6465);
		chkAGCon.Visible = this._accessPolicy.IsDefaultGranted();
		chkAGCon.Text = ResourceText.GetText(6466);
		labParamAVG.Visible = comParamAVG.Visible = this._accessPolicy.IsAdministrator();
		labParamAVG.Text = ResourceText.GetText(6464);
		comParamAVG.DisplayMember = StringTable.Get(1570205239);
		comParamAVG.ValueMember = StringTable.Get(1570205193);
		labTitleAVG.Text = ResourceText.GetText(6501);
		radAVGFixed.AddSlotChangedHandler(new SelectorPanel.SlotChangedHandler(radAVGFixed_IndexChanged));
		suppressEvents = false;
		this.panParamMain.ResumeLayout(false);
		this.panParamMain.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Applies the chain rule from update as the selection changes: radCptrAVG is editable only
	/// when radAVGFixed passes true.
	/// </summary>
	void radAVGFixed_IndexChanged(bool a) {
		radCptrAVG.SetEditable(a);
	}

	void update() {
		if(this.InvokeRequired) {
			this.Invoke((MethodInvoker)(update));
			return;
		}
		if(!this.IsHandleCreated) {
			return;
		}
		if(_model != null) {
			labDescription.Text = _model.GetName();
			if(_accessPolicy.IsAdministrator()) {
				comParamAVG.DataSource = this._context.GetRegistrar().ays(true);
				comParamAVG.SelectedValue = _model.Settings().akq();
				// If the stored value is not among the items, SelectedValue stays null and the
				// first item is chosen instead.
				if(comParamAVG.SelectedValue == null && comParamAVG.Items.Count > 0) {
					comParamAVG.SelectedIndex = 0;
				}
			}
			if(_accessPolicy.IsOwner()) {
				comColorMap.SelectedValue = _model.Settings().akp();
				if(comColorMap.SelectedValue == null && comColorMap.Items.Count > 0) {
					comColorMap.SelectedIndex = 0;
				}
			}
			if(_accessPolicy.IsSuperUser()) {
				chkAutoExpTimeOn.Checked = Convert.ToBoolean(_model.Settings().akr());
			}
			if(_accessPolicy.IsDefaultGranted()) {
				chkAGCon.Checked = Convert.ToBoolean(_model.Settings().aks());
			}
			if(_accessPolicy.CanViewDetails()) {
				// Walks the selectors by their designer names radAVG, radAVGFixed and radCptrAVG; a
				// name that finds no selector is skipped.
				for(var i = 0;i < 3;i++) {
					string ctrlName = new[] { "radAVG", "radAVGFixed", "radCptrAVG" }[i];
					SelectorPanel rad = ArrayUtil.FirstOrDefault<Control>(panParamMain.Controls.Find(ctrlName, true)) as SelectorPanel;
					if(rad == null) {
						continue;
					}
					// The loop index is both the selector's slot and its index into Entries. Each
					// selector after the first is editable only when the previous entry's
					// GetRetries is 1; for example, Entries()[0] returning 1 unlocks radAVGFixed.
					rad.SetSlotIndex(i);
					rad.BindEntry(_model.Entries()[i]);
					if(i == 0) {
						rad.SetEditable(true);
					}
					else {
						rad.SetEditable(_model.Entries()[i - 1].GetRetries() == 1);
					}
				}
			}
		}
	}

	void applyChanges() {
		if(_model != null) {
			if(_accessPolicy.IsOwner()) {
				// The unboxing casts need a selected value; a null SelectedValue makes them throw.
				_model.Settings().akp((int)comColorMap.SelectedValue);
			}
			if(_accessPolicy.IsAdministrator()) {
				_model.Settings().akq((int)comParamAVG.SelectedValue);
			}
			if(_accessPolicy.IsSuperUser()) {
				// Checkboxes are stored as 1 or 0; update reads them back with Convert.ToBoolean,
				// where any nonzero value is true.
				_model.Settings().akr(chkAutoExpTimeOn.Checked ? 1 : 0);
			}
			if(_accessPolicy.IsDefaultGranted()) {
				_model.Settings().aks(chkAGCon.Checked ? 1 : 0);
			}
			if(_accessPolicy.HasReadAccess()) {
				for(var i = 0;i < 3;i++) {
					string ctrlName = new[] { "radAVG", "radAVGFixed", "radCptrAVG" }[i];
					SelectorPanel rad = ArrayUtil.FirstOrDefault<Control>(panParamMain.Controls.Find(ctrlName, true)) as SelectorPanel;
					if(rad == null) {
						continue;
					}
					rad.WriteEntry();
				}
			}
		}
	}


	//---------Events
	void comColorMap_SelectedIndexChanged(object sender, EventArgs e) {
		if(suppressEvents) {
			return;
		}
		if(comColorMap.SelectedValue != null) {
			int aVGAsID = (int)(comColorMap.SelectedValue);
			// Selected value 7 resets comParamAVG to its first item and disables it; any other
			// value enables it again.
			if(aVGAsID == 7) {
				if(comParamAVG.Items.Count > 0) {
					comParamAVG.SelectedIndex = 0;
				}
				comParamAVG.Enabled = false;
			}
			else {
				comParamAVG.Enabled = true;
			}
		}
	}

	//---------Dispose
	protected override void Dispose(bool disposing) {
		if(disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	void InitializeComponent() {
		this.panParamMain = new System.Windows.Forms.TableLayoutPanel();
		this.labParamColorMap = new System.Windows.Forms.Label();
		this.comColorMap = new System.Windows.Forms.ComboBox();
		this.labColorMapDescription = new System.Windows.Forms.Label();
		this.labTitleAVG = new System.Windows.Forms.Label();
		this.chkAutoExpTimeOn = new System.Windows.Forms.CheckBox();
		this.chkAGCon = new System.Windows.Forms.CheckBox();
		this.comParamAVG = new System.Windows.Forms.ComboBox();
		this.labParamAVG = new System.Windows.Forms.Label();
		this.labDescription = new System.Windows.Forms.Label();
		this.radAVG = new SelectorPanel();
		this.radAVGFixed = new SelectorPanel();
		this.radCptrAVG = new SelectorPanel();
		this.panParamMain.SuspendLayout();
		this.SuspendLayout();
		// 
		// panParamMain
		// 
		this.panParamMain.AutoScroll = true;
		this.panParamMain.AutoSize = true;
		this.panParamMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.panParamMain.ColumnCount = 4;
		this.panParamMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.panParamMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.panParamMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.panParamMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.panParamMain.Controls.Add(this.labParamColorMap, 1, 2);
		this.panParamMain.Controls.Add(this.comColorMap, 2, 2);
		this.panParamMain.Controls.Add(this.labColorMapDescription, 1, 1);
		this.panParamMain.Controls.Add(this.labTitleAVG, 1, 7);
		this.panParamMain.Controls.Add(this.chkAutoExpTimeOn, 1, 4);
		this.panParamMain.Controls.Add(this.chkAGCon, 1, 5);
		this.panParamMain.Controls.Add(this.radAVG, 1, 8);
		this.panParamMain.Controls.Add(this.radAVGFixed, 1, 9);
		this.panParamMain.Controls.Add(this.radCptrAVG, 1, 10);
		this.panParamMain.Controls.Add(this.comParamAVG, 2, 3);
		this.panParamMain.Controls.Add(this.labParamAVG, 1, 3);
		this.panParamMain.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panParamMain.Location = new System.Drawing.Point(0, 21);
		this.panParamMain.Name = "panParamMain";
		this.panParamMain.RowCount = 12;
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.panParamMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.panParamMain.Size = new System.Drawing.Size(507, 646);
		this.panParamMain.TabIndex = 4;
		this.panParamMain.Click += new System.EventHandler(this.panParamMain_Click);
		// 
		// labParamColorMap
		// 
		this.labParamColorMap.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.labParamColorMap.AutoSize = true;
		this.labParamColorMap.Location = new System.Drawing.Point(194, 46);
		this.labParamColorMap.Name = "labParamColorMap";
		this.labParamColorMap.Size = new System.Drawing.Size(29, 12);
		this.labParamColorMap.TabIndex = 6;
		this.labParamColorMap.Text = "カラーマップ";
		// 
		// comColorMap
		// 
		this.comColorMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comColorMap.FormattingEnabled = true;
		this.comColorMap.Location = new System.Drawing.Point(229, 42);
		this.comColorMap.Name = "comColorMap";
		this.comColorMap.Size = new System.Drawing.Size(139, 20);
		this.comColorMap.TabIndex = 7;
		this.comColorMap.SelectedIndexChanged += new System.EventHandler(this.comColorMap_SelectedIndexChanged);
		// 
		// labColorMapDescription
		// 
		this.labColorMapDescription.AutoSize = true;
		this.labColorMapDescription.BackColor = System.Drawing.Color.Silver;
		this.panParamMain.SetColumnSpan(this.labColorMapDescription, 2);
		this.labColorMapDescription.Dock = System.Windows.Forms.DockStyle.Fill;
		this.labColorMapDescription.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.labColorMapDescription.Location = new System.Drawing.Point(115, 20);
		this.labColorMapDescription.Name = "labColorMapDescription";
		this.labColorMapDescription.Size = new System.Drawing.Size(276, 19);
		this.labColorMapDescription.TabIndex = 37;
		this.labColorMapDescription.Text = "カラーマップ設定";
		this.labColorMapDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// labTitleAVG
		// 
		this.labTitleAVG.AutoSize = true;
		this.labTitleAVG.BackColor = System.Drawing.Color.Silver;
		this.panParamMain.SetColumnSpan(this.labTitleAVG, 2);
		this.labTitleAVG.Dock = System.Windows.Forms.DockStyle.Fill;
		this.labTitleAVG.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.labTitleAVG.Location = new System.Drawing.Point(115, 155);
		this.labTitleAVG.Name = "labTitleAVG";
		this.labTitleAVG.Size = new System.Drawing.Size(276, 19);
		this.labTitleAVG.TabIndex = 37;
		this.labTitleAVG.Text = "数値化";
		this.labTitleAVG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// chkAutoExpTimeOn
		// 
		this.chkAutoExpTimeOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkAutoExpTimeOn.AutoSize = true;
		this.chkAutoExpTimeOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chkAutoExpTimeOn.Location = new System.Drawing.Point(115, 94);
		this.chkAutoExpTimeOn.Name = "chkAutoExpTimeOn";
		this.chkAutoExpTimeOn.Size = new System.Drawing.Size(108, 16);
		this.chkAutoExpTimeOn.TabIndex = 41;
		this.chkAutoExpTimeOn.Text = "自動露光有効化";
		this.chkAutoExpTimeOn.UseVisualStyleBackColor = true;
		// 
		// chkAGCon
		// 
		this.chkAGCon.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkAGCon.AutoSize = true;
		this.chkAGCon.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chkAGCon.Location = new System.Drawing.Point(115, 116);
		this.chkAGCon.Name = "chkAGCon";
		this.chkAGCon.Size = new System.Drawing.Size(108, 16);
		this.chkAGCon.TabIndex = 41;
		this.chkAGCon.Text = "ゲイン制御有効化";
		this.chkAGCon.UseVisualStyleBackColor = true;
		// 
		// comParamAVG
		// 
		this.comParamAVG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comParamAVG.FormattingEnabled = true;
		this.comParamAVG.Location = new System.Drawing.Point(229, 68);
		this.comParamAVG.Name = "comParamAVG";
		this.comParamAVG.Size = new System.Drawing.Size(139, 20);
		this.comParamAVG.TabIndex = 7;
		// 
		// labParamAVG
		// 
		this.labParamAVG.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.labParamAVG.AutoSize = true;
		this.labParamAVG.Location = new System.Drawing.Point(170, 72);
		this.labParamAVG.Name = "labParamAVG";
		this.labParamAVG.Size = new System.Drawing.Size(53, 12);
		this.labParamAVG.TabIndex = 6;
		this.labParamAVG.Text = "現像モード";
		// 
		// labDescription
		// 
		this.labDescription.BackColor = System.Drawing.Color.Silver;
		this.labDescription.Dock = System.Windows.Forms.DockStyle.Top;
		this.labDescription.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.labDescription.Location = new System.Drawing.Point(0, 0);
		this.labDescription.Name = "labDescription";
		this.labDescription.Size = new System.Drawing.Size(507, 21);
		this.labDescription.TabIndex = 3;
		this.labDescription.Text = "パラメータ名";
		this.labDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// radAVG
		// 
		this.panParamMain.SetColumnSpan(this.radAVG, 2);
		this.radAVG.SetEditable(false);
		this.radAVG.BindEntry((ChannelOptions2)null);
		this.radAVG.Dock = System.Windows.Forms.DockStyle.Fill;
		this.radAVG.Location = new System.Drawing.Point(115, 177);
		this.radAVG.Name = "radAVG";
		this.radAVG.SetSlotIndex(0);
		this.radAVG.Size = new System.Drawing.Size(276, 200);
		this.radAVG.TabIndex = 42;
		// 
		// radAVGFixed
		// 
		this.panParamMain.SetColumnSpan(this.radAVGFixed, 2);
		this.radAVGFixed.SetEditable(false);
		this.radAVGFixed.BindEntry((ChannelOptions2)null);
		this.radAVGFixed.Dock = System.Windows.Forms.DockStyle.Fill;
		this.radAVGFixed.Location = new System.Drawing.Point(115, 383);
		this.radAVGFixed.Name = "radAVGFixed";
		this.radAVGFixed.SetSlotIndex(0);
		this.radAVGFixed.Size = new System.Drawing.Size(276, 200);
		this.radAVGFixed.TabIndex = 43;
		// 
		// radCptrAVG
		// 
		this.panParamMain.SetColumnSpan(this.radCptrAVG, 2);
		this.radCptrAVG.SetEditable(false);
		this.radCptrAVG.BindEntry((ChannelOptions2)null);
		this.radCptrAVG.Dock = System.Windows.Forms.DockStyle.Fill;
		this.radCptrAVG.Location = new System.Drawing.Point(115, 589);
		this.radCptrAVG.Name = "radCptrAVG";
		this.radCptrAVG.SetSlotIndex(0);
		this.radCptrAVG.Size = new System.Drawing.Size(276, 200);
		this.radCptrAVG.TabIndex = 44;
		// 
		// ItemEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.panParamMain);
		this.Controls.Add(this.labDescription);
		this.Name = "uParamEditor";
		this.Size = new System.Drawing.Size(507, 667);
		this.Load += new System.EventHandler(this.ItemEditor_Load);
		this.Validated += new System.EventHandler(this.ItemEditor_Validated);
		this.panParamMain.ResumeLayout(false);
		this.panParamMain.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	AppContext _context;
	/// <summary>
	/// While null, update and applyChanges do nothing.
	/// </summary>
	ItemModel _model;
	AccessPolicy _accessPolicy;
	bool suppressEvents;
	IContainer components;
	TableLayoutPanel panParamMain;
	Label labParamColorMap;
	ComboBox comColorMap;
	Label labDescription;
	Label labColorMapDescription;
	Label labTitleAVG;
	CheckBox chkAutoExpTimeOn;
	CheckBox chkAGCon;
	SelectorPanel radAVG;
	SelectorPanel radAVGFixed;
	SelectorPanel radCptrAVG;
	ComboBox comParamAVG;
	Label labParamAVG;
}
