/*
 * Implements a WinForms user control that shows read-only device information: text boxes for
 * identifiers and versions, and check boxes for feature permissions. On Load, it applies localized
 * captions and row visibility from a feature-flag object fetched once in the constructor. It then
 * fills the values from model metadata, which is re-read from the application context's monitor on
 * every 刷新 call. Both update methods marshal themselves onto the UI thread with Invoke, and they
 * do nothing until the control's handle exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class DeviceInfoPanel : UserControl
{
	private AppContext 主窗口;
	/// <summary>
	/// Cached once, and consulted by both caption/visibility setup and value filling, so a row's
	/// visibility and its contents follow the same flag.
	/// </summary>
	private FeatureFlags2 袖标;
	private ModelMetadata 支配;

	private IContainer components;

	private TableLayoutPanel tblp本机信息;
	private Label label产品型号;
	private Label lbl激光器系列号;
	private Label label本机串号;
	private Label labelAPP版本;
	private TextBox txt激光器系列号;
	private TextBox txtAPP版本;
	private TextBox txt本机串号;
	private Label lbl主板系列号;
	private TextBox txt主板系列号;
	private CheckBox chbGPS功能;
	private CheckBox chb子母机功能;
	private CheckBox chb冲顶功能;
	private CheckBox chb单机功能;
	private Label lbl功能权限;
	private Label lbl激光器功率;
	private TextBox txt激光器功率;
	private Label label产品名称;
	private CheckBox chb漫游功能;
	private TextBox txt产品型号;

	internal DeviceInfoPanel(ref AppContext 主窗口)
	{
		this.主窗口 = 主窗口;
		袖标 = 主窗口.get监控器().get功能开关();
		InitializeComponent();
	}

	/// <summary>
	/// Load handler: sets captions first, then fills values, then hands 刷新 to the monitor's
	/// on跨线程调用; 刷新 re-invokes itself on the UI thread if called from elsewhere.
	/// </summary>
	private void 刷新的控件可用状态(object 对象, EventArgs 事件参数)
	{
		刷新控件可用状态();
		刷新();
		主窗口.get监控器().on跨线程调用(new MethodInvoker(刷新));
	}

	private void 刷新控件可用状态()
	{
		if (InvokeRequired)
		{
			MethodInvoker 新方法 = new MethodInvoker(刷新控件可用状态);
			Invoke(新方法);
			return;
		}

		// Invoke and layout need a window handle, so calls before handle creation are skipped.
		if (!IsHandleCreated) return;

		tblp本机信息.SuspendLayout();
		SuspendLayout();

		label产品名称.Text = ResourceText.GetText(1280);

		lbl主板系列号.Visible = txt主板系列号.Visible = 袖标.is显示主板系列号();
		if (袖标.is显示主板系列号())
			lbl主板系列号.Text = ResourceText.GetText(1536);

		lbl激光器系列号.Visible = txt激光器系列号.Visible = 袖标.is显示激光器系列号();
		if (袖标.is显示激光器系列号())
			lbl激光器系列号.Text = ResourceText.GetText(1537);

		// These two rows are hidden regardless of flags, although 刷新 can still write the power
		// text box when its flag is set.
		lbl激光器功率.Visible = txt激光器功率.Visible = false;

		label产品型号.Visible = txt产品型号.Visible = false;

		labelAPP版本.Visible = txtAPP版本.Visible = 袖标.is显示APP版本();
		if (袖标.is显示APP版本())
			labelAPP版本.Text = ResourceText.GetText(1540);

		label本机串号.Visible = txt本机串号.Visible = 袖标.is显示本机系列号();
		if (袖标.is显示本机系列号())
			label本机串号.Text = ResourceText.GetText(1543);

		lbl功能权限.Text = ResourceText.GetText(4612);
		chbGPS功能.Text = ResourceText.GetText(4614);
		chb子母机功能.Text = ResourceText.GetText(4615);
		chb单机功能.Text = ResourceText.GetText(4617);
		chb漫游功能.Text = ResourceText.GetText(1328);

		tblp本机信息.ResumeLayout(false);
		tblp本机信息.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	public void 刷新()
	{
		// Fetched before the thread check, so a call from a worker thread reads the metadata once
		// there and again in the marshalled call.
		支配 = 主窗口.get监控器().get机型信息();

		if (支配 == null) return;

		if (InvokeRequired)
		{
			MethodInvoker 新方法 = new MethodInvoker(刷新);
			Invoke(新方法);
			return;
		}
		if (!IsHandleCreated) return;

		if (袖标.is显示主板系列号())
			txt主板系列号.Text = 支配.GetModel().GetCode();

		if (袖标.is显示激光器系列号())
			txt激光器系列号.Text = 支配.GetRange().ToString();

		if (袖标.is显示激光器功率())
			txt激光器功率.Text = 支配.GetTitle();

		if (袖标.is显示APP版本())
			txtAPP版本.Text = 支配.GetVersion().ToString();

		if (袖标.is显示本机系列号())
			txt本机串号.Text = 支配.GetSource();

		if (支配.GetModel().HasFunctions())
		{
			// The four check boxes and their caption share one visibility value, taken from the
			// model.
			chbGPS功能.Visible = chb子母机功能.Visible = chb冲顶功能.Visible = chb单机功能.Visible = chb漫游功能.Visible = lbl功能权限.Visible = 支配.GetModel().IsFunctionsVisible();

			if (支配.GetModel().IsVariant())
			{
				chb冲顶功能.Text = ResourceText.GetText(4623);
				chb漫游功能.Visible = false;
			}
			else
			{
				chb冲顶功能.Text = ResourceText.GetText(4616);
				chb漫游功能.Visible = true;
			}

			// Drops the last Clipboard.CodeSuffixLength characters of the model code and appends
			// the functions code; e.g. "ABCD12" with suffix length 2 and "XY" gives "ABCDXY".
			// Substring throws if the code is shorter than the suffix length.
			string 机型代码 = 支配.GetModel().GetCode().Substring(0, 支配.GetModel().GetCode().Length - Clipboard.CodeSuffixLength) + 支配.GetFunctions().Code;
			ServiceProfile 功能 = DeviceCatalog.ParseDeviceType(机型代码);
			刷新功能(功能);
			return;
		}

		// A model without functions hides the whole permission group.
		chbGPS功能.Visible = chb子母机功能.Visible = chb冲顶功能.Visible = chb单机功能.Visible = chb漫游功能.Visible = lbl功能权限.Visible = false;
	}

	/// <summary>
	/// The boxes have AutoCheck off, so only this method changes their state.
	/// </summary>
	private void 刷新功能(ServiceProfile 功能)
	{
		chbGPS功能.Checked = 功能.GPSFunction;
		chb子母机功能.Checked = 功能.RecordFunction;
		chb冲顶功能.Checked = 功能.UpendFunction;
		chb单机功能.Checked = 功能.WorkAloneFunction;
		chb漫游功能.Checked = 功能.RoamFunction;
	}

	private void tblp本机信息_Click(object sender, EventArgs e)
	{
		TableLayoutPanel controlToFocus = sender as TableLayoutPanel;
		if (null != controlToFocus)
			controlToFocus.Select();
	}

	/// <summary> 
	/// 释放所有正在使用的资源。
	/// </summary>
	/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region 组件设计器生成的代码

	/// <summary> 
	/// 设计器支持所需的方法 - 不要
	/// 使用代码编辑器修改此方法的内容。
	/// </summary>
	private void InitializeComponent()
	{
		this.tblp本机信息 = new TableLayoutPanel();
		this.lbl主板系列号 = new Label();
		this.label本机串号 = new Label();
		this.txt主板系列号 = new TextBox();
		this.txt本机串号 = new TextBox();
		this.labelAPP版本 = new Label();
		this.txtAPP版本 = new TextBox();
		this.txt激光器功率 = new TextBox();
		this.txt激光器系列号 = new TextBox();
		this.lbl激光器功率 = new Label();
		this.lbl激光器系列号 = new Label();
		this.lbl功能权限 = new Label();
		this.chb子母机功能 = new CheckBox();
		this.chb冲顶功能 = new CheckBox();
		this.chb单机功能 = new CheckBox();
		this.chbGPS功能 = new CheckBox();
		this.txt产品型号 = new TextBox();
		this.label产品型号 = new Label();
		this.label产品名称 = new Label();
		this.chb漫游功能 = new CheckBox();
		this.tblp本机信息.SuspendLayout();
		this.SuspendLayout();
		// 
		// tblp本机信息
		// 
		this.tblp本机信息.AutoScroll = true;
		this.tblp本机信息.AutoSize = true;
		this.tblp本机信息.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.tblp本机信息.ColumnCount = 4;
		this.tblp本机信息.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tblp本机信息.ColumnStyles.Add(new ColumnStyle());
		this.tblp本机信息.ColumnStyles.Add(new ColumnStyle());
		this.tblp本机信息.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		this.tblp本机信息.Controls.Add(this.lbl主板系列号, 1, 1);
		this.tblp本机信息.Controls.Add(this.label本机串号, 1, 6);
		this.tblp本机信息.Controls.Add(this.txt主板系列号, 2, 1);
		this.tblp本机信息.Controls.Add(this.txt本机串号, 2, 6);
		this.tblp本机信息.Controls.Add(this.labelAPP版本, 1, 5);
		this.tblp本机信息.Controls.Add(this.txtAPP版本, 2, 5);
		this.tblp本机信息.Controls.Add(this.txt激光器功率, 2, 3);
		this.tblp本机信息.Controls.Add(this.txt激光器系列号, 2, 2);
		this.tblp本机信息.Controls.Add(this.lbl激光器功率, 1, 3);
		this.tblp本机信息.Controls.Add(this.lbl激光器系列号, 1, 2);
		this.tblp本机信息.Controls.Add(this.lbl功能权限, 1, 7);
		this.tblp本机信息.Controls.Add(this.chb子母机功能, 2, 8);
		this.tblp本机信息.Controls.Add(this.chb冲顶功能, 2, 9);
		this.tblp本机信息.Controls.Add(this.chb单机功能, 2, 10);
		this.tblp本机信息.Controls.Add(this.chbGPS功能, 2, 7);
		this.tblp本机信息.Controls.Add(this.txt产品型号, 2, 4);
		this.tblp本机信息.Controls.Add(this.label产品型号, 1, 4);
		this.tblp本机信息.Controls.Add(this.chb漫游功能, 2, 11);
		this.tblp本机信息.Dock = DockStyle.Fill;
		this.tblp本机信息.Location = new Point(0, 21);
		this.tblp本机信息.Name = "tbl本机信息";
		this.tblp本机信息.RowCount = 12;
		this.tblp本机信息.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle());
		this.tblp本机信息.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		this.tblp本机信息.Size = new Size(271, 290);
		this.tblp本机信息.TabIndex = 0;
		this.tblp本机信息.Click += new EventHandler(this.tblp本机信息_Click);
		// 
		// lbl主板系列号
		// 
		this.lbl主板系列号.Anchor = AnchorStyles.Right;
		this.lbl主板系列号.AutoSize = true;
		this.lbl主板系列号.Location = new Point(33, 27);
		this.lbl主板系列号.Name = "lbl主板系列号";
		this.lbl主板系列号.Size = new Size(29, 12);
		this.lbl主板系列号.TabIndex = 0;
		this.lbl主板系列号.Text = "主板系列号：";
		// 
		// label本机串号
		// 
		this.label本机串号.Anchor = AnchorStyles.Right;
		this.label本机串号.AutoSize = true;
		this.label本机串号.Location = new Point(33, 162);
		this.label本机串号.Name = "label本机串号";
		this.label本机串号.Size = new Size(29, 12);
		this.label本机串号.TabIndex = 4;
		this.label本机串号.Text = "本机串号：";
		// 
		// txt主板系列号
		// 
		this.txt主板系列号.BackColor = SystemColors.Info;
		this.txt主板系列号.ImeMode = ImeMode.Disable;
		this.txt主板系列号.Location = new Point(68, 23);
		this.txt主板系列号.Name = "txt主板系列号";
		this.txt主板系列号.ReadOnly = true;
		this.txt主板系列号.ShortcutsEnabled = false;
		this.txt主板系列号.Size = new Size(200, 21);
		this.txt主板系列号.TabIndex = 0;
		// 
		// txt本机串号
		// 
		this.txt本机串号.BackColor = SystemColors.Info;
		this.txt本机串号.ImeMode = ImeMode.Disable;
		this.txt本机串号.Location = new Point(68, 158);
		this.txt本机串号.Name = "txt本机串号";
		this.txt本机串号.ReadOnly = true;
		this.txt本机串号.ShortcutsEnabled = false;
		this.txt本机串号.Size = new Size(200, 21);
		this.txt本机串号.TabIndex = 7;
		// 
		// labelAPP版本
		// 
		this.labelAPP版本.Anchor = AnchorStyles.Right;
		this.labelAPP版本.AutoSize = true;
		this.labelAPP版本.Location = new Point(9, 135);
		this.labelAPP版本.Name = "labelAPP版本";
		this.labelAPP版本.Size = new Size(53, 12);
		this.labelAPP版本.TabIndex = 2;
		this.labelAPP版本.Text = "APP：";
		// 
		// txtAPP版本
		// 
		this.txtAPP版本.BackColor = SystemColors.Info;
		this.txtAPP版本.ImeMode = ImeMode.Disable;
		this.txtAPP版本.Location = new Point(68, 131);
		this.txtAPP版本.Name = "txtAPP版本";
		this.txtAPP版本.ReadOnly = true;
		this.txtAPP版本.ShortcutsEnabled = false;
		this.txtAPP版本.Size = new Size(200, 21);
		this.txtAPP版本.TabIndex = 4;
		// 
		// txt激光器功率
		// 
		this.txt激光器功率.BackColor = SystemColors.Info;
		this.txt激光器功率.ImeMode = ImeMode.Disable;
		this.txt激光器功率.Location = new Point(68, 77);
		this.txt激光器功率.Name = "txt激光器功率";
		this.txt激光器功率.ReadOnly = true;
		this.txt激光器功率.ShortcutsEnabled = false;
		this.txt激光器功率.Size = new Size(200, 21);
		this.txt激光器功率.TabIndex = 2;
		this.txt激光器功率.Text = "12345678901234567";
		// 
		// txt激光器系列号
		// 
		this.txt激光器系列号.BackColor = SystemColors.Info;
		this.txt激光器系列号.ImeMode = ImeMode.Disable;
		this.txt激光器系列号.Location = new Point(68, 50);
		this.txt激光器系列号.Name = "txt激光器系列号";
		this.txt激光器系列号.ReadOnly = true;
		this.txt激光器系列号.ShortcutsEnabled = false;
		this.txt激光器系列号.Size = new Size(200, 21);
		this.txt激光器系列号.TabIndex = 1;
		// 
		// lbl激光器功率
		// 
		this.lbl激光器功率.Anchor = AnchorStyles.Right;
		this.lbl激光器功率.AutoSize = true;
		this.lbl激光器功率.Location = new Point(21, 81);
		this.lbl激光器功率.Name = "lbl激光器功率";
		this.lbl激光器功率.Size = new Size(41, 12);
		this.lbl激光器功率.TabIndex = 1;
		this.lbl激光器功率.Text = "芯片亡：";
		// 
		// lbl激光器系列号
		// 
		this.lbl激光器系列号.Anchor = AnchorStyles.Right;
		this.lbl激光器系列号.AutoSize = true;
		this.lbl激光器系列号.Location = new Point(9, 54);
		this.lbl激光器系列号.Name = "lbl激光器系列号";
		this.lbl激光器系列号.Size = new Size(53, 12);
		this.lbl激光器系列号.TabIndex = 12;
		this.lbl激光器系列号.Text = "激光器系列号：";
		// 
		// lbl功能权限
		// 
		this.lbl功能权限.Anchor = AnchorStyles.Right;
		this.lbl功能权限.AutoSize = true;
		this.lbl功能权限.Location = new Point(9, 187);
		this.lbl功能权限.Name = "lbl功能权限";
		this.lbl功能权限.Size = new Size(53, 12);
		this.lbl功能权限.TabIndex = 13;
		this.lbl功能权限.Text = "功能配置：";
		// 
		// chb子母机功能
		// 
		this.chb子母机功能.AutoCheck = false;
		this.chb子母机功能.AutoSize = true;
		this.chb子母机功能.Location = new Point(68, 207);
		this.chb子母机功能.Name = "chb子母机功能";
		this.chb子母机功能.Size = new Size(78, 16);
		this.chb子母机功能.TabIndex = 15;
		this.chb子母机功能.Text = "子母机功能";
		this.chb子母机功能.UseVisualStyleBackColor = true;
		// 
		// chb冲顶功能
		// 
		this.chb冲顶功能.AutoCheck = false;
		this.chb冲顶功能.AutoSize = true;
		this.chb冲顶功能.Location = new Point(68, 229);
		this.chb冲顶功能.Name = "chb冲顶功能";
		this.chb冲顶功能.Size = new Size(78, 16);
		this.chb冲顶功能.TabIndex = 16;
		this.chb冲顶功能.Text = "冲顶功能";
		this.chb冲顶功能.UseVisualStyleBackColor = true;
		// 
		// chb单机功能
		// 
		this.chb单机功能.AutoCheck = false;
		this.chb单机功能.AutoSize = true;
		this.chb单机功能.Location = new Point(68, 251);
		this.chb单机功能.Name = "chb联机功能";
		this.chb单机功能.Size = new Size(78, 16);
		this.chb单机功能.TabIndex = 17;
		this.chb单机功能.Text = "单机";
		this.chb单机功能.UseVisualStyleBackColor = true;
		// 
		// chbGPS功能
		// 
		this.chbGPS功能.AutoCheck = false;
		this.chbGPS功能.AutoSize = true;
		this.chbGPS功能.Location = new Point(68, 185);
		this.chbGPS功能.Name = "chb北斗功能";
		this.chbGPS功能.Size = new Size(78, 16);
		this.chbGPS功能.TabIndex = 18;
		this.chbGPS功能.Text = "GPS功能";
		this.chbGPS功能.UseVisualStyleBackColor = true;
		// 
		// txt产品型号
		// 
		this.txt产品型号.BackColor = SystemColors.Info;
		this.txt产品型号.ImeMode = ImeMode.Disable;
		this.txt产品型号.Location = new Point(68, 104);
		this.txt产品型号.Name = "txt产品型号";
		this.txt产品型号.ReadOnly = true;
		this.txt产品型号.ShortcutsEnabled = false;
		this.txt产品型号.Size = new Size(200, 21);
		this.txt产品型号.TabIndex = 2;
		this.txt产品型号.Visible = false;
		// 
		// label产品型号
		// 
		this.label产品型号.Anchor = AnchorStyles.Right;
		this.label产品型号.AutoSize = true;
		this.label产品型号.Location = new Point(3, 108);
		this.label产品型号.Name = "label产品型号";
		this.label产品型号.Size = new Size(59, 12);
		this.label产品型号.TabIndex = 1;
		this.label产品型号.Text = "设备硬件ID：";
		this.label产品型号.Visible = false;
		// 
		// label产品名称
		// 
		this.label产品名称.BackColor = Color.Silver;
		this.label产品名称.Dock = DockStyle.Top;
		this.label产品名称.Font = new Font("微软雅黑", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
		this.label产品名称.Location = new Point(0, 0);
		this.label产品名称.Name = "label产品名称";
		this.label产品名称.Size = new Size(271, 21);
		this.label产品名称.TabIndex = 0;
		this.label产品名称.Text = "产 品 版 本";
		this.label产品名称.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// chb漫游功能
		// 
		this.chb漫游功能.AutoCheck = false;
		this.chb漫游功能.AutoSize = true;
		this.chb漫游功能.Location = new Point(68, 273);
		this.chb漫游功能.Name = "chb漫游功能";
		this.chb漫游功能.Size = new Size(78, 14);
		this.chb漫游功能.TabIndex = 17;
		this.chb漫游功能.Text = "漫游";
		this.chb漫游功能.UseVisualStyleBackColor = true;
		// 
		// 概况界面
		// 
		this.AutoScaleDimensions = new SizeF(6F, 12F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.Controls.Add(this.tblp本机信息);
		this.Controls.Add(this.label产品名称);
		this.DoubleBuffered = true;
		this.Name = "概况界面";
		this.Size = new Size(271, 311);
		this.Load += new EventHandler(this.刷新的控件可用状态);
		this.tblp本机信息.ResumeLayout(false);
		this.tblp本机信息.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}
