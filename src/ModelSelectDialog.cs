/// <summary>
/// Dialog form in which the user picks a product, its config source and function options through a
/// ProductSelector. With no arguments it starts blank; given a model, range and profile, it
/// preselects them on Load. OK copies the selection into fields exposed by the getters and saves
/// the chosen indices to user settings; Cancel clears model and range. Callers should check
/// DialogResult before using the getters.
/// </summary>
public sealed class ModelSelectDialog : global::System.Windows.Forms.Form
{
	private DeviceDescriptor selectedModel;

	private ConfigSource selectedRange;

	private ServiceProfile selectedFunctions;

	/// <summary>
	/// False only after the three-argument constructor; it chooses the title text and decides
	/// whether the initial values are pushed into the selector.
	/// </summary>
	private bool isNew = true;

	private DeviceDescriptor initialModel;

	private ConfigSource initialRange;

	private ServiceProfile initialFunctions;

	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.TableLayoutPanel layoutPanel;

	private global::System.Windows.Forms.Button cancelButton;

	private global::System.Windows.Forms.Button okButton;

	private ProductSelector productSelector;

	public ModelSelectDialog()
	{
		InitializeComponent();
	}

	public ModelSelectDialog(DeviceDescriptor model, ConfigSource range, ServiceProfile functions)
	{
		InitializeComponent();
		isNew = false;
		initialModel = model;
		initialRange = range;
		initialFunctions = functions;
	}

	public DeviceDescriptor GetSelectedModel()
	{
		return selectedModel;
	}

	public ConfigSource GetSelectedRange()
	{
		return selectedRange;
	}

	public ServiceProfile GetSelectedFunctions()
	{
		return selectedFunctions;
	}

	private void ModelSelectDialog_Load(object sender, global::System.EventArgs e)
	{
		ApplyFont();
		ApplyTexts();
	}

	private void ApplyFont()
	{
		try
		{
			global::System.Drawing.Font font = FontHelper.GetProgramFont();
			// Skips the work when the form already has the program font; any exception is
			// swallowed so loading goes on with the current font.
			if (font == Font)
			{
				return;
			}
			global::System.Windows.Forms.Control.ControlCollection controls = Controls;
			if (controls != null)
			{
				FontHelper.ApplyProgramFont(controls);
			}
		}
		catch
		{
		}
	}

	private void ApplyTexts()
	{
		// When called off the UI thread, re-runs itself there through Invoke and returns, so the
		// body runs once, on the right thread.
		if (InvokeRequired)
		{
			global::System.Windows.Forms.MethodInvoker method = ApplyTexts;
			Invoke(method);
			return;
		}
		if (IsHandleCreated)
		{
			SuspendLayout();
			if (isNew)
			{
				Text = ResourceText.GetText(4608);
			}
			else
			{
				Text = ResourceText.GetText(4611);
				productSelector.SelectProduct(initialModel);
				productSelector.SelectDescription(initialRange);
				productSelector.SelectVariant(initialFunctions);
			}
			okButton.Text = ResourceText.GetText(5120);
			cancelButton.Text = ResourceText.GetText(5121);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	private void OkButton_Click(object sender, global::System.EventArgs e)
	{
		// A null output name means there is no usable selection, so the dialog stays open and
		// shows a message.
		if (productSelector.GetOutputName() != null)
		{
			selectedModel = productSelector.GetSelectedProduct();
			selectedRange = productSelector.GetSelectedDescription();
			// The profile is rebuilt from the selector's option bytes, not taken from the initial
			// profile.
			selectedFunctions = new FunctionDescriptor(productSelector.GetOptionBytes());
			global::BFDX.DP015P2.Properties.Settings.Default.LastModel = productSelector.GetProductIndex();
			global::BFDX.DP015P2.Properties.Settings.Default.LastRange = productSelector.GetDescriptionIndex();
			global::BFDX.DP015P2.Properties.Settings.Default.BatchLastModel = productSelector.GetProductIndex();
			global::BFDX.DP015P2.Properties.Settings.Default.Save();
			DialogResult = global::System.Windows.Forms.DialogResult.OK;
			Close();
		}
		else
		{
			MessageBoxes.ShowMessage(this, ResourceText.GetText(5656));
		}
	}

	private void CancelButton_Click(object sender, global::System.EventArgs e)
	{
		// Only model and range are reset; selectedFunctions keeps whatever value it already had.
		selectedModel = null;
		selectedRange = null;
		DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		layoutPanel = new global::System.Windows.Forms.TableLayoutPanel();
		cancelButton = new global::System.Windows.Forms.Button();
		okButton = new global::System.Windows.Forms.Button();
		productSelector = new ProductSelector();
		layoutPanel.SuspendLayout();
		SuspendLayout();
		layoutPanel.AutoSize = true;
		layoutPanel.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		layoutPanel.ColumnCount = 5;
		layoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		layoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		layoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		layoutPanel.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.Controls.Add(cancelButton, 3, 2);
		layoutPanel.Controls.Add(okButton, 1, 2);
		layoutPanel.Controls.Add(productSelector, 1, 1);
		layoutPanel.Location = new global::System.Drawing.Point(0, 0);
		layoutPanel.Name = StringTable.Get(1570187889);
		layoutPanel.RowCount = 4;
		layoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		layoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		layoutPanel.Size = new global::System.Drawing.Size(356, 274);
		layoutPanel.TabIndex = 0;
		cancelButton.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
		cancelButton.AutoSize = true;
		cancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new global::System.Drawing.Point(258, 228);
		cancelButton.Name = StringTable.Get(1570230701);
		cancelButton.Size = new global::System.Drawing.Size(75, 23);
		cancelButton.TabIndex = 3;
		cancelButton.Text = StringTable.Get(1570229454);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += CancelButton_Click;
		okButton.AutoSize = true;
		layoutPanel.SetColumnSpan(okButton, 2);
		okButton.Location = new global::System.Drawing.Point(23, 228);
		okButton.Name = StringTable.Get(1570230635);
		okButton.Size = new global::System.Drawing.Size(75, 23);
		okButton.TabIndex = 2;
		okButton.Text = StringTable.Get(1570229501);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		layoutPanel.SetColumnSpan(productSelector, 3);
		productSelector.SetEnabled(true);
		productSelector.Location = new global::System.Drawing.Point(23, 23);
		productSelector.Name = StringTable.Get(1570230032);
		productSelector.Size = new global::System.Drawing.Size(310, 199);
		productSelector.TabIndex = 4;
		AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
		AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		AutoSize = true;
		AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		ClientSize = new global::System.Drawing.Size(362, 269);
		ControlBox = false;
		Controls.Add(layoutPanel);
		FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
		Name = StringTable.Get(1570230019);
		ShowInTaskbar = false;
		StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
		Text = StringTable.Get(1570230066);
		Load += ModelSelectDialog_Load;
		layoutPanel.ResumeLayout(false);
		layoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
