/*
 * Lets the user enter a password and move a configuration between the active editor window and a
 * radio on USB, in Read or Write mode chosen through SetMode before the form loads. Load sets the
 * texts, finds the owning main window and opens or scans for the device, and OK is enabled only
 * while the device validates. OK hands the password to a BackgroundWorker whose DoWork logs in,
 * checks the model, then runs ReadFromRadio or WriteToRadio. On completion the controls are
 * restored, and a successful read either raises the session-ready handlers with a new MainForm2 or
 * applies the data to the existing window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using BFDX.IO;
using BFDX.IO.USB;
using BFDX.Windows.Forms;

public sealed class UsbLoginForm : Form
{
	public delegate void SessionReadyHandler(MainForm2 form);

	/// <summary>
	/// The owner's active MDI child when the device was set up; replaced by a new MainForm2 after a
	/// read that needs its own window.
	/// </summary>
	private MainForm2 targetForm;

	/// <summary>
	/// Stays null until a device is found or opened; WndProc keeps scanning in Read mode while it
	/// is null.
	/// </summary>
	private ProUSB usb;

	private string connectedText;

	private string disconnectedText;

	private BackgroundWorker worker;

	/// <summary>
	/// Multicast handlers, called with the new window only after a successful read that set
	/// openNewWindow.
	/// </summary>
	private SessionReadyHandler sessionReady;

	/// <summary>
	/// Set by ReadFromRadio on the worker thread and read in worker_RunWorkerCompleted on the UI
	/// thread.
	/// </summary>
	private bool openNewWindow;

	/// <summary>
	/// Context built by ReadFromRadio for the data read from the radio; applied or wrapped in a new
	/// window on completion.
	/// </summary>
	private AppContext readContext;

	private NumberingControl numberingControl;

	/// <summary>
	/// Copied from the password box on the UI thread before the worker starts, so DoWork never
	/// reads the control.
	/// </summary>
	private string password;

	private IContainer components;

	private TableLayoutPanel tableLayoutPanel;

	private Label passwordLabel;

	private PasswordBox passwordBox;

	private Button okButton;

	private Button cancelButton;

	private ProgressBar progressBar;

	private Label statusLabel;

	private ConnectionMode mode;

	/// <summary>
	/// When set, the next successful read opens a new window even if the model matches, and the
	/// flag is then cleared.
	/// </summary>
	private bool pendingSave;

	/// <summary>
	/// The numbering control is created here rather than in InitializeComponent and placed in
	/// column 1, row 2, beside the buttons.
	/// </summary>
	public UsbLoginForm()
	{
		InitializeComponent();
		numberingControl = new NumberingControl();
		tableLayoutPanel.Controls.Add(numberingControl, 1, 2);
	}

	public ConnectionMode GetMode()
	{
		return mode;
	}

	public void SetMode(ConnectionMode value)
	{
		mode = value;
	}

	/// <summary>
	/// Lock-free add: the combined delegate is stored only if the field still holds the value it
	/// was built from; otherwise the loop rebuilds from the newer value and retries.
	/// </summary>
	public void AddSessionReady(SessionReadyHandler handler)
	{
		SessionReadyHandler current = sessionReady;
		SessionReadyHandler original;
		do
		{
			original = current;
			SessionReadyHandler value = (SessionReadyHandler)Delegate.Combine(original, handler);
			current = Interlocked.CompareExchange(ref sessionReady, value, original);
		}
		while ((object)current != original);
	}

	/// <summary>
	/// Same retry loop as AddSessionReady, using Delegate.Remove.
	/// </summary>
	public void RemoveSessionReady(SessionReadyHandler handler)
	{
		SessionReadyHandler current = sessionReady;
		SessionReadyHandler original;
		do
		{
			original = current;
			SessionReadyHandler value = (SessionReadyHandler)Delegate.Remove(original, handler);
			current = Interlocked.CompareExchange(ref sessionReady, value, original);
		}
		while ((object)current != original);
	}

	public void SetPendingSave(bool value)
	{
		pendingSave = value;
	}

	public bool IsPendingSave()
	{
		return pendingSave;
	}

	/// <summary>
	/// UpdateTexts must run before InitDevice, because InitDevice calls UpdateStatus, which copies
	/// connectedText or disconnectedText into the status label.
	/// </summary>
	private void UsbLoginForm_Load(object sender, EventArgs e)
	{
		ApplyFont();
		UpdateTexts();
		InitDevice();
		worker = new BackgroundWorker();
		worker.WorkerReportsProgress = true;
		worker.DoWork += new DoWorkEventHandler(worker_DoWork);
		worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
		if (GetMode() == ConnectionMode.Write)
		{
			numberingControl.CommitItem();
		}
	}

	/// <summary>
	/// Skips the work when the form already uses the program font; any exception is swallowed,
	/// leaving the designer fonts.
	/// </summary>
	private void ApplyFont()
	{
		try
		{
			Font appFont = FontHelper.GetProgramFont();
			if (appFont == Font)
			{
				return;
			}
			FontHelper.ApplyProgramFont(Controls);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Refuses to close while a transfer runs, because FormClosed disposes the USB object the
	/// worker is using.
	/// </summary>
	private void UsbLoginForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (worker != null && worker.IsBusy)
		{
			Console.Beep();
			e.Cancel = true;
		}
	}

	private void UsbLoginForm_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (usb != null)
		{
			usb.DeviceChange -= new EventHandler(usb_DeviceChange);
			usb.Dispose();
		}
	}

	/// <summary>
	/// Called from another thread, it re-enters itself through Invoke; before the handle exists it
	/// does nothing.
	/// </summary>
	private void UpdateTexts()
	{
		if (InvokeRequired)
		{
			MethodInvoker invoker = new MethodInvoker(UpdateTexts);
			Invoke(invoker);
		}
		else
		{
			if (!IsHandleCreated)
			{
				return;
			}
			SuspendLayout();
			switch (GetMode())
			{
			case ConnectionMode.Write:
				Text = ResourceText.GetText(4864);
				numberingControl.Visible = true;
				break;
			case ConnectionMode.Read:
				Text = ResourceText.GetText(4865);
				numberingControl.Visible = false;
				break;
			// Any mode other than Write or Read closes the form.
			default:
				Close();
				break;
			}
			passwordLabel.Text = ResourceText.GetText(4866);
			connectedText = ResourceText.GetText(4867);
			disconnectedText = ResourceText.GetText(4868);
			okButton.Text = ResourceText.GetText(5120);
			cancelButton.Text = ResourceText.GetText(5121);
			ResumeLayout(false);
			PerformLayout();
		}
	}

	/// <summary>
	/// The form must be shown with a MainForm owner or it closes at once. Read mode scans for any
	/// device and may leave usb null; Write mode needs an active MainForm2 and opens the device
	/// described by that window's model.
	/// </summary>
	private void InitDevice()
	{
		MainForm owner = Owner as MainForm;
		if (owner == null)
		{
			Close();
			return;
		}
		passwordBox.Text = string.Empty;
		targetForm = owner.ActiveMdiChild as MainForm2;
		if (GetMode() == ConnectionMode.Read)
		{
			RadioUsbLink.ScanForDevice(Handle, out usb);
		}
		else if (GetMode() == ConnectionMode.Write)
		{
			if (targetForm != null)
			{
				targetForm.GetContext().GetRegistrar().GetMetadata();
				numberingControl.Attach(targetForm.GetContext());
				numberingControl.Show();
			}
			else
			{
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5648));
				Close();
				return;
			}
			usb = new ProUSB(Handle, targetForm.GetContext().GetRegistrar().GetMetadata().GetModel().GetUsbInfo(), Clipboard.ReportLength, 0, false);
		}
		UpdateStatus();
		if (usb != null)
		{
			usb.DeviceChange += new EventHandler(usb_DeviceChange);
		}
	}

	/// <summary>
	/// Three checks in turn: AccessGuard.czs, device validation, then an idle worker. Each failure
	/// shows its own message and re-enables the buttons. Passing all three locks the inputs, starts
	/// the marquee, resets the pipe and starts the worker.
	/// </summary>
	private void okButton_Click(object sender, EventArgs e)
	{
		if (!okButton.Enabled)
		{
			return;
		}
		if (AccessGuard.czs())
		{
			if (ProUSB.Validation(usb))
			{
				if (worker != null && !worker.IsBusy)
				{
					Logger.ClearLog();
					Logger.StartTransfer();
					Cursor = Cursors.WaitCursor;
					passwordBox.Enabled = false;
					cancelButton.Enabled = false;
					okButton.Enabled = false;
					progressBar.Style = ProgressBarStyle.Marquee;
					password = passwordBox.Text;
					usb.ResetPipe();
					worker.RunWorkerAsync();
				}
				else
				{
					MessageBoxes.ShowMessage(this, ResourceText.GetText(5657));
					cancelButton.Enabled = true;
					okButton.Enabled = true;
				}
			}
			else
			{
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5659));
				cancelButton.Enabled = true;
				okButton.Enabled = true;
			}
		}
		else
		{
			MessageBoxes.ShowMessage(this, ResourceText.GetText(5662));
			cancelButton.Enabled = true;
			okButton.Enabled = true;
		}
	}

	private void cancelButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Keeps the status label and OK button in step with the device: green with the connected text
	/// and OK enabled, or the form's colour with the disconnected text and OK disabled.
	/// </summary>
	private void UpdateStatus()
	{
		if (ProUSB.Validation(usb))
		{
			statusLabel.Text = connectedText;
			statusLabel.BackColor = Color.LimeGreen;
			okButton.Enabled = true;
		}
		else
		{
			statusLabel.Text = disconnectedText;
			statusLabel.BackColor = BackColor;
			okButton.Enabled = false;
		}
	}

	/// <summary>
	/// Result starts as false, so every early return, failed step or caught exception reports
	/// failure to worker_RunWorkerCompleted.
	/// </summary>
	private void worker_DoWork(object sender, DoWorkEventArgs e)
	{
		e.Result = false;
		try
		{
			if (!AccessGuard.czs(this, usb))
			{
				return;
			}
			// The key is derived from the password before any command is sent.
			RadioUsbLink.SetKeyFromPassword(password);
			// Write mode sends the status command and Read mode the identify command; any other
			// mode counts as not connected.
			bool connected = (GetMode() == ConnectionMode.Write && RadioUsbLink.SendStatusCommand(usb)) || (GetMode() == ConnectionMode.Read && RadioUsbLink.SendIdentifyCommand(usb));
			if (!connected)
			{
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5637));
				return;
			}
			ModelMetadata radioModel = RadioUsbLink.LoginWithKey(usb);
			if (radioModel == null)
			{
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5638));
				return;
			}
			// A model code the catalog does not know gets a stop frame and a message naming the
			// code.
			if (!DeviceCatalog.HasDevice(radioModel.GetModel().GetCode()))
			{
				RadioUsbLink.SendStopFrame(usb);
				string message = string.Format(StringTable.Get(1570230097), ResourceText.GetText(5668), radioModel.GetModel().GetCode());
				MessageBoxes.ShowMessage(this, message);
				return;
			}
			if (GetMode() == ConnectionMode.Read)
			{
				e.Result = ReadFromRadio(radioModel);
			}
			else if (GetMode() == ConnectionMode.Write)
			{
				if (WriteToRadio(radioModel))
				{
					e.Result = true;
				}
				else
				{
					RadioUsbLink.SendStopFrame(usb);
				}
			}
		}
		catch
		{
			MessageBoxes.ShowMessageWithTitle(this, ResourceText.GetText(5673), ResourceText.GetText(5674));
		}
	}

	/// <summary>
	/// Decides compatibility before writing. For a base-device editor, the document flag matters.
	/// With the flag set, the radio may be a base device with the flag set, or the extended device.
	/// With it clear, the radio must also have it clear and be a base device. Both cases convert
	/// the model. Any other editor model needs an exact device match, without conversion. Example:
	/// base editor with the flag set and an extended radio gives convertModel and deviceMatches
	/// true; a base editor with the flag clear and a radio with it set fails with message 5697.
	/// </summary>
	private bool WriteToRadio(ModelMetadata radioModel)
	{
		try
		{
			bool deviceMatches = false;
			bool convertModel = false;
			AppContext radioContext = AppContext.CreateContext(radioModel.GetModel(), radioModel.GetRange(), radioModel.GetFunctions(), true, radioModel.GetVersion());
			ModelMetadata current = targetForm.GetContext().GetRegistrar().GetMetadata();
			DeviceDescriptor currentDevice = current.GetModel();
			DeviceDescriptor radioDevice = radioModel.GetModel();
			bool currentFlag = targetForm.GetContext().GetFactory().CreateDocument().__nc45bafce91df889133d75f48();
			bool radioFlag = radioContext.GetFactory().CreateDocument().__nc45bafce91df889133d75f48();
			if (currentDevice.Equals(DeviceCatalog.GetBaseDevice()))
			{
				if (currentFlag)
				{
					if (radioDevice.Equals(DeviceCatalog.GetBaseDevice()))
					{
						if (!radioFlag)
						{
							MessageBoxes.ShowMessage(this, ResourceText.GetText(5697));
							return false;
						}
						convertModel = true;
						deviceMatches = true;
					}
					else if (radioDevice.Equals(DeviceCatalog.GetExtendedDevice()))
					{
						convertModel = true;
						deviceMatches = true;
					}
				}
				else
				{
					if (currentFlag != radioFlag)
					{
						MessageBoxes.ShowMessage(this, ResourceText.GetText(5697));
						return false;
					}
					if (radioDevice.Equals(DeviceCatalog.GetBaseDevice()))
					{
						convertModel = true;
						deviceMatches = true;
					}
				}
			}
			else
			{
				deviceMatches = currentDevice.Equals(radioDevice);
			}
			if (!deviceMatches)
			{
				RadioUsbLink.SendStopFrame(usb);
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5668));
				return false;
			}
			// Even a matching device is refused when its frequency range differs from the
			// editor's.
			if (!current.GetRange().Equals(radioModel.GetRange()))
			{
				RadioUsbLink.SendStopFrame(usb);
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5665));
				return false;
			}
			if (current.GetModel().IsHasProductOptions())
			{
				ServiceProfile functions = current.GetFunctions();
				// The comparison is strict for the base device or any model sharing the third
				// catalog device's code.
				bool strict = current.GetModel().Equals(DeviceCatalog.GetBaseDevice()) || current.GetModel().GetCode().Equals(DeviceCatalog.GetThirdDevice().GetCode());
				string error;
				if (!RadioUsbLink.CompareRadioCodes(functions, radioModel.GetFunctions(), current.GetModel().voteOptionsForPhone(), strict, out error))
				{
					MessageBoxes.ShowMessage(this, error);
					return false;
				}
			}
			// convertModel from the matrix above tells the writer whether to convert the
			// configuration for the radio's model.
			if (!RadioUsbLink.WriteFullConfig(this, targetForm.GetContext(), radioContext.GetOptions(), radioContext.GetFactory(), usb, false, convertModel))
			{
				MessageBoxes.ShowMessage(this, ResourceText.GetText(5633));
				return false;
			}
			string message = ResourceText.GetText(5632);
			// The success message is extended with the functions the editor enables but the radio
			// lacks, when there are any.
			if (current.GetModel().IsHasProductOptions())
			{
				string missing = GetMissingFunctions(current.GetFunctions(), radioModel.GetFunctions(), current.GetModel().voteOptionsForPhone());
				if (!string.IsNullOrEmpty(missing))
				{
					string format = StringTable.Get(1570230132);
					object[] array = new object[4];
					array[0] = ResourceText.GetText(5632);
					array[1] = ResourceText.GetText(5688);
					array[2] = missing;
					array[3] = ResourceText.GetText(5689);
					message = string.Format(format, array);
				}
			}
			MessageBoxes.ShowMessage(this, message);
			return true;
		}
		catch
		{
			MessageBoxes.ShowMessageWithTitle(this, ResourceText.GetText(5673), ResourceText.GetText(5675));
		}
		return false;
	}

	/// <summary>
	/// Appends a name and the same StringTable separator for each function enabled in current but
	/// not in radio, then trims trailing '、' characters. Example: GPS and record missing gives text
	/// 4614 and text 4615, each followed by the separator. With nothing missing the result is
	/// empty. alternateText picks text 4623 instead of 4616 for the upend entry.
	/// </summary>
	private string GetMissingFunctions(ServiceProfile current, ServiceProfile radio, bool alternateText)
	{
		string text = string.Empty;
		if (current.GPSFunction && !radio.GPSFunction)
		{
			text = text + ResourceText.GetText(4614) + StringTable.Get(1570235516);
		}
		if (current.RecordFunction && !radio.RecordFunction)
		{
			text = text + ResourceText.GetText(4615) + StringTable.Get(1570235516);
		}
		if (current.UpendFunction && !radio.UpendFunction)
		{
			text = ((!alternateText) ? (text + ResourceText.GetText(4616) + StringTable.Get(1570235516)) : (text + ResourceText.GetText(4623) + StringTable.Get(1570235516)));
		}
		if (current.WorkAloneFunction && !radio.WorkAloneFunction)
		{
			text = text + ResourceText.GetText(4617) + StringTable.Get(1570235516);
		}
		return text.TrimEnd('、');
	}

	private bool ReadFromRadio(ModelMetadata radioModel)
	{
		// Built before the try, so every failure message below can append the model, range,
		// version and product name.
		object[] array = new object[4];
		array[0] = radioModel.GetModel().GetCode();
		array[1] = radioModel.GetRange().ToString();
		array[2] = radioModel.GetVersion().ToString();
		array[3] = radioModel.GetModel().ProductName;
		string info = string.Format(StringTable.Get(1570230163), array);
		try
		{
			DeviceDescriptor device = DeviceCatalog.FindDevice(radioModel.GetModel().GetCode());
			// The range the radio reports must be a band that the catalog's entry for its model
			// supports.
			if (!device.HasBand(radioModel.GetRange().GetLow(), radioModel.GetRange().GetHigh()))
			{
				RadioUsbLink.SendStopFrame(usb);
				MessageBoxes.ShowMessage(this, string.Concat(ResourceText.GetText(5665), info));
				return false;
			}
			// A new window is needed when there is no editor, a save is pending, the model code
			// differs, or version support differs.
			if (targetForm == null)
			{
				openNewWindow = true;
			}
			else
			{
				ModelMetadata current = targetForm.GetContext().GetRegistrar().GetMetadata();
				if (IsPendingSave() || radioModel.GetModel().GetCode() != current.GetModel().GetCode() || IsVersionMismatch(current.GetModel(), current.GetVersion(), radioModel.GetVersion()))
				{
					openNewWindow = true;
					SetPendingSave(false);
				}
			}
			// The context uses the catalog's descriptor for the model, not the one the radio
			// reported.
			readContext = AppContext.CreateContext(device, radioModel.GetRange(), radioModel.GetFunctions(), true, radioModel.GetVersion());
			DeviceReport report = readContext.CreateReport(radioModel.GetRange(), radioModel.GetFunctions());
			report.GetMetadata().SetPassword(password);
			report.GetMetadata().SetVersion(radioModel.GetVersion());
			report.GetMetadata().SetFunctions(radioModel.GetFunctions());
			string radioName;
			// The title comes from the radio name; if the name can't be read, no settings are
			// read.
			if (RadioUsbLink.ReadRadioName(usb, out radioName, true))
			{
				report.GetMetadata().SetTitle(radioName);
				return RadioUsbLink.ReadAllSettings(this, readContext, report, usb);
			}
			MessageBoxes.ShowMessage(this, string.Concat(ResourceText.GetText(5667), info));
			return false;
		}
		catch
		{
			MessageBoxes.ShowMessageWithTitle(this, string.Concat(ResourceText.GetText(5673), info), ResourceText.GetText(5676));
			return false;
		}
	}

	/// <summary>
	/// Only the base device is checked: a mismatch means exactly one of the two versions is
	/// supported. Example: editor version supported and radio version not gives true, so the read
	/// opens a new window.
	/// </summary>
	private bool IsVersionMismatch(DeviceDescriptor device, Version currentVersion, Version radioVersion)
	{
		if (device.Equals(DeviceCatalog.GetBaseDevice()))
		{
			bool radioSupported = RadioUsbLink.IsSupportedVersion(radioVersion);
			bool currentSupported = RadioUsbLink.IsSupportedVersion(currentVersion);
			return radioSupported != currentSupported;
		}
		return false;
	}

	/// <summary>
	/// Runs on the UI thread after DoWork, whose Result is always a bool. A successful write
	/// advances the numbering control and keeps the form open for the next radio. A failed read
	/// also leaves it open for a retry.
	/// </summary>
	private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		passwordBox.Enabled = true;
		cancelButton.Enabled = true;
		okButton.Enabled = true;
		Cursor = Cursors.Default;
		progressBar.Style = ProgressBarStyle.Blocks;
		if (GetMode() == ConnectionMode.Write)
		{
			if ((bool)e.Result)
			{
				numberingControl.Advance();
			}
		}
		else if ((bool)e.Result)
		{
			if (openNewWindow)
			{
				targetForm = new MainForm2(readContext);
				sessionReady.Invoke(targetForm);
			}
			else
			{
				targetForm.GetContext().Apply(readContext.GetRegistrar());
			}
			Close();
		}
	}

	/// <summary>
	/// With a device present, each message goes to it first so it can raise DeviceChange. Without
	/// one in Read mode, message 537 triggers a rescan and, if a device turns up, hooks its change
	/// event.
	/// </summary>
	protected override void WndProc(ref Message m)
	{
		if (usb != null)
		{
			usb.UsbWndProc(ref m);
		}
		else if (m.Msg == 537 && GetMode() == ConnectionMode.Read)
		{
			RadioUsbLink.ScanForDevice(Handle, out usb);
			UpdateStatus();
			if (usb != null)
			{
				usb.DeviceChange += new EventHandler(usb_DeviceChange);
			}
		}
		base.WndProc(ref m);
	}

	private void usb_DeviceChange(object sender, EventArgs e)
	{
		UpdateStatus();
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
	/// Five columns with fixed 20-pixel outer margins; column 1 stretches and holds the status
	/// label. The progress bar spans all five columns in row 3. The password is limited to 8
	/// characters with clipboard shortcuts off, and Enter and Escape map to OK and Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		tableLayoutPanel = new TableLayoutPanel();
		progressBar = new ProgressBar();
		passwordBox = new PasswordBox();
		passwordLabel = new Label();
		statusLabel = new Label();
		okButton = new Button();
		cancelButton = new Button();
		tableLayoutPanel.SuspendLayout();
		SuspendLayout();
		tableLayoutPanel.AutoSize = true;
		tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutPanel.BackgroundImageLayout = ImageLayout.None;
		tableLayoutPanel.ColumnCount = 5;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Controls.Add(progressBar, 0, 3);
		tableLayoutPanel.Controls.Add(passwordBox, 3, 1);
		tableLayoutPanel.Controls.Add(passwordLabel, 2, 1);
		tableLayoutPanel.Controls.Add(statusLabel, 1, 1);
		tableLayoutPanel.Controls.Add(okButton, 2, 2);
		tableLayoutPanel.Controls.Add(cancelButton, 3, 2);
		tableLayoutPanel.Location = new Point(2, 1);
		tableLayoutPanel.Name = StringTable.Get(1570203819);
		tableLayoutPanel.RowCount = 4;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle());
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutPanel.Size = new Size(506, 105);
		tableLayoutPanel.TabIndex = 0;
		tableLayoutPanel.SetColumnSpan(progressBar, 5);
		progressBar.Dock = DockStyle.Bottom;
		progressBar.Location = new Point(3, 79);
		progressBar.Name = StringTable.Get(1570230644);
		progressBar.Size = new Size(500, 23);
		progressBar.TabIndex = 1;
		passwordBox.ImeMode = ImeMode.Disable;
		passwordBox.Location = new Point(383, 23);
		passwordBox.MaxLength = 8;
		passwordBox.Name = StringTable.Get(1570191636);
		passwordBox.PasswordFixedLength = false;
		passwordBox.PasswordType = (PasswordTypes)1;
		passwordBox.ShortcutsEnabled = false;
		passwordBox.Size = new Size(100, 21);
		passwordBox.TabIndex = 0;
		passwordBox.UseSystemPasswordChar = true;
		passwordLabel.Anchor = AnchorStyles.Right;
		passwordLabel.AutoSize = true;
		passwordLabel.Location = new Point(318, 27);
		passwordLabel.Name = StringTable.Get(1570191626);
		passwordLabel.Size = new Size(59, 12);
		passwordLabel.TabIndex = 0;
		passwordLabel.Text = StringTable.Get(1570230256);
		statusLabel.Anchor = AnchorStyles.None;
		statusLabel.AutoSize = true;
		statusLabel.BackColor = SystemColors.Control;
		statusLabel.Font = new Font(StringTable.Get(1570204471), 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
		statusLabel.Location = new Point(121, 23);
		statusLabel.Name = StringTable.Get(1570230241);
		statusLabel.Size = new Size(76, 21);
		statusLabel.TabIndex = 5;
		statusLabel.Text = StringTable.Get(1570231792);
		okButton.Anchor = AnchorStyles.Left;
		okButton.Location = new Point(302, 50);
		okButton.Name = StringTable.Get(1570230635);
		okButton.Size = new Size(75, 23);
		okButton.TabIndex = 1;
		okButton.Text = StringTable.Get(1570230694);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += new EventHandler(okButton_Click);
		cancelButton.Anchor = AnchorStyles.Right;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(408, 50);
		cancelButton.Name = StringTable.Get(1570230701);
		cancelButton.Size = new Size(75, 23);
		cancelButton.TabIndex = 2;
		cancelButton.Text = StringTable.Get(1570230749);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += new EventHandler(cancelButton_Click);
		AcceptButton = okButton;
		AutoScaleDimensions = new SizeF(6f, 12f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		CancelButton = cancelButton;
		ClientSize = new Size(519, 218);
		Controls.Add(tableLayoutPanel);
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.Get(1570229787);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.Get(1570229768);
		FormClosing += new FormClosingEventHandler(UsbLoginForm_FormClosing);
		FormClosed += new FormClosedEventHandler(UsbLoginForm_FormClosed);
		Load += new EventHandler(UsbLoginForm_Load);
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
