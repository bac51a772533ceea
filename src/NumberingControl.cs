/*
 * A WinForms panel that chooses how a call name and number are assigned on each step and writes
 * each result into the project defaults. Attach stores the context and snapshots the current
 * defaults. The Load event then fills the localized texts and selects the starting mode, which
 * lays the panel out and seeds its state. Each Advance moves one step in the chosen mode: counting
 * up through a range, drawing unused random numbers, or walking a list of entries, while updating
 * the defaults and the status label. CommitItem writes the snapshot back, restoring the defaults
 * captured at Attach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.Windows.Forms;

public sealed class NumberingControl : UserControl
{
    /// <summary>
    /// Values match cmb_Method item positions, since applySelectedMode casts SelectedIndex
    /// straight to this enum; reordering the combo items or the enum breaks the mapping.
    /// </summary>
    public enum NumberingMode
    {
        None = 0,
        Pick = 1,
        List = 2,
        Sequential = 3,
        Random = 4
    }

    private AppContext context;
    private NumberingMode method;
    /// <summary>
    /// True from the snapshot taken at Attach until CommitItem; while it is true, further Attach
    /// calls keep the older snapshot.
    /// </summary>
    public bool itemAttached;
    private CallItem snapshotItem;
    private List<CallItem> callList;
    /// <summary>
    /// Index into callList of the entry last applied; -1 when the list combo shows nothing.
    /// </summary>
    private int nIndex;
    private bool blnRename;
    private int nNow;
    /// <summary>
    /// Inclusive bounds for Sequential and Random, read from the two numeric boxes.
    /// </summary>
    private int nRandomMin;
    private int nRandomMax;
    private int initialModeIndex;
    private Random rnd;
    /// <summary>
    /// Numbers already drawn in Random mode; its count limits how many draws remain.
    /// </summary>
    private List<int> drawnNumbers;
    private string strMainName;
    private string strName;
    /// <summary>
    /// Re-entry guard shared by advanceList and combo_ListHandler.
    /// </summary>
    private bool isChange;
    private IContainer components;
    private GroupBox grpBtnMain;
    private TableLayoutPanel tmainBtn;
    private Label lbl_Name;
    private ComboBox cmb_Method;
    private TextBox tbx_Name;
    private Label lbl_RandomMin;
    private ExNumericUpDown upDown_RandomMin;
    private ExNumericUpDown upDown_RandomMax;
    private Label lbl_HandCodeSave;
    private Button btn_Generate;
    private Label label1;
    private ComboBox cmb_List;
    private Label lbl_OrderMode;
    /// <summary>
    /// Working number for Sequential and Random; Attach and LoadItemFields replace it with a fresh
    /// Bits.
    /// </summary>
    private Bits callNumber = new Bits(1);

    public NumberingControl()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Number most recently written by a step or a reset; it is 0 before Attach.
    /// </summary>
    public int GetCurrentValue()
    {
        return this.nNow;
    }

    public string GetName()
    {
        return this.strName;
    }

    /// <summary>
    /// Returns -1 until the Load event has filled the mode combo.
    /// </summary>
    public int GetModeIndex()
    {
        return this.cmb_Method.SelectedIndex;
    }

    /// <summary>
    /// Takes effect only if called before the Load event, because initLocal reads it once when it
    /// selects the starting mode.
    /// </summary>
    public void SetStartValue(int modeIndex)
    {
        this.initialModeIndex = modeIndex;
    }

    private void updateText(object sender, EventArgs e)
    {
        this.initLocal();
    }

    /// <summary>
    /// Runs on the UI thread: a call from another thread re-invokes itself through Invoke, and
    /// without a window handle it does nothing. It must follow Attach whenever the starting mode is
    /// not None, because selecting the mode reads the context and the snapshot.
    /// </summary>
    private void initLocal()
    {
        if (this.InvokeRequired)
        {
            MethodInvoker method = new MethodInvoker(this.initLocal);
            this.Invoke(method);
        }
        else if (this.IsHandleCreated)
        {
            this.grpBtnMain.SuspendLayout();
            // The designer's maximum is replaced by CallItem.MaxNumber; Maximum is set before
            // Value so the new value fits the new range.
            this.upDown_RandomMax.Maximum = CallItem.MaxNumber;
            this.upDown_RandomMax.Value = CallItem.MaxNumber;
            this.grpBtnMain.Text = ResourceText.GetText(4869);
            this.lbl_Name.Text = ResourceText.GetText(4870);
            this.label1.Text = ResourceText.GetText(4917);
            this.lbl_RandomMin.Text = ResourceText.GetText(4918);
            this.lbl_OrderMode.Text = ResourceText.GetText(4871);
            // strMainName takes the same text as lbl_OrderMode and becomes the prefix of the
            // status line written by storeNameAndNumber.
            this.strMainName = ResourceText.GetText(4871);
            this.btn_Generate.Text = ResourceText.GetText(4872);
            // Clearing first keeps the combo at exactly five entries matching NumberingMode, even
            // if initLocal runs more than once.
            this.cmb_Method.Items.Clear();
            this.cmb_Method.Items.AddRange(new object[]
            {
                ResourceText.GetText(4919),
                ResourceText.GetText(4920),
                ResourceText.GetText(4921),
                ResourceText.GetText(4922),
                ResourceText.GetText(4923)
            });
            // Setting SelectedIndex raises combo_MethodHandler, which lays the panel out for the
            // mode once; initialModeIndex must be 0..4 or this throws.
            this.cmb_Method.SelectedIndex = this.initialModeIndex;
            this.grpBtnMain.ResumeLayout(false);
            this.grpBtnMain.PerformLayout();
        }
    }

    /// <summary>
    /// blnRename is true only when the default name differs from the device's product name; only
    /// then do Sequential and Random steps bump the trailing digits of the name. callNumber is a
    /// new Bits built from the current value, so stepping it reaches the defaults only through
    /// storeNameAndNumber.
    /// </summary>
    public void Attach(AppContext context)
    {
        this.context = context;
        this.blnRename = context.GetProject().GetDefaults().GetCallName() != context.GetProject().GetDefaults().GetDeviceInfo().ProductName;
        this.nNow = context.GetProject().GetDefaults().GetCallNumber().GetValue();
        this.callNumber = new Bits(context.GetProject().GetDefaults().GetCallNumber().GetValue());
        this.snapshotDefaults();
    }

    /// <summary>
    /// Snapshots the current defaults once into snapshotItem; later calls keep the first snapshot
    /// until CommitItem clears itemAttached.
    /// </summary>
    private void snapshotDefaults()
    {
        if (!this.itemAttached)
        {
            this.snapshotItem = new CallItem(CallTypes.Private);
            this.snapshotItem.Name = this.context.GetProject().GetDefaults().GetCallName();
            this.snapshotItem.GetNumber().SetValue(this.context.GetProject().GetDefaults().GetCallNumber().GetValue());
            this.itemAttached = true;
        }
    }

    /// <summary>
    /// Writes the name and number captured at Attach back into the defaults, undoing what the steps
    /// stored there, and re-arms snapshotDefaults; a second call without a new snapshot does
    /// nothing.
    /// </summary>
    public void CommitItem()
    {
        if (this.itemAttached)
        {
            this.context.GetProject().GetDefaults().SetCallName(this.snapshotItem.Name);
            this.context.GetProject().GetDefaults().GetCallNumber().SetValue(this.snapshotItem.GetNumber().GetValue());
            this.itemAttached = false;
        }
    }

    /// <summary>
    /// Fires on every mode change, including the one initLocal makes when the control loads.
    /// </summary>
    private void combo_MethodHandler(object sender, EventArgs e)
    {
        this.applySelectedMode();
    }

    /// <summary>
    /// Shows the controls the selected mode needs and resets its state; for Sequential and Random
    /// this also stores the snapshot name and number into the defaults through storeNameAndNumber.
    /// </summary>
    private void applySelectedMode()
    {
        this.method = (NumberingMode)this.cmb_Method.SelectedIndex;
        if (this.method == NumberingMode.None)
        {
            this.btn_Generate.Visible = false;
            this.lbl_OrderMode.Visible = false;
            this.cmb_List.Visible = false;
            this.label1.Visible = false;
            this.tbx_Name.Visible = false;
            this.lbl_RandomMin.Visible = false;
            this.upDown_RandomMin.Visible = false;
            this.upDown_RandomMax.Visible = false;
            this.lbl_HandCodeSave.Visible = false;
            return;
        }
        this.btn_Generate.Visible = true;
        // Sequential and Random show identical inputs and differ only in how Advance steps;
        // LoadItemFields reseeds both from the snapshot.
        if (this.method == NumberingMode.Sequential)
        {
            this.lbl_OrderMode.Visible = false;
            this.cmb_List.Visible = false;
            this.label1.Visible = true;
            this.tbx_Name.Visible = true;
            this.lbl_RandomMin.Visible = true;
            this.upDown_RandomMin.Visible = true;
            this.upDown_RandomMax.Visible = true;
            this.lbl_HandCodeSave.Visible = true;
            this.LoadItemFields();
            return;
        }
        if (this.method == NumberingMode.Random)
        {
            this.lbl_OrderMode.Visible = false;
            this.cmb_List.Visible = false;
            this.label1.Visible = true;
            this.tbx_Name.Visible = true;
            this.lbl_RandomMin.Visible = true;
            this.upDown_RandomMin.Visible = true;
            this.upDown_RandomMax.Visible = true;
            this.lbl_HandCodeSave.Visible = true;
            this.LoadItemFields();
            return;
        }
        if (this.method == NumberingMode.List)
        {
            this.label1.Visible = false;
            this.tbx_Name.Visible = false;
            this.lbl_RandomMin.Visible = false;
            this.upDown_RandomMin.Visible = false;
            this.upDown_RandomMax.Visible = false;
            this.lbl_HandCodeSave.Visible = false;
            this.lbl_OrderMode.Visible = true;
            this.cmb_List.Visible = true;
            this.callList = this.context.GetProject().GetDefaults().GetCallList();
            // Binding the list sets SelectedIndex, which fires combo_ListHandler, so the first
            // entry is already written to the defaults here; prepareMode then keeps nIndex on it
            // so the next Advance moves to the entry after it.
            this.cmb_List.DataSource = this.callList;
            this.cmb_List.DisplayMember = "Name";
            this.prepareMode();
            return;
        }
        // Pick opens the selection dialog each time this mode is chosen; on cancel the previous
        // list and index stay as they were.
        if (this.method == NumberingMode.Pick)
        {
            this.label1.Visible = false;
            this.tbx_Name.Visible = false;
            this.lbl_RandomMin.Visible = false;
            this.upDown_RandomMin.Visible = false;
            this.upDown_RandomMax.Visible = false;
            this.lbl_HandCodeSave.Visible = false;
            this.lbl_OrderMode.Visible = true;
            this.cmb_List.Visible = true;
            CallSelectionForm selector = new CallSelectionForm();
            selector.SetBypassValidation(true);
            selector.SetAcceptOnSuccess(true);
            selector.SetHost(this.context);
            if (selector.ShowDialog(this) == DialogResult.OK)
            {
                // The existing list is kept and appended to, unless the dialog enforces its limit,
                // in which case only the new selection is used.
                if (selector.IsEnforceLimit() || this.callList == null)
                {
                    this.callList = new List<CallItem>();
                }
                foreach (CallItem tmp in selector.SelectedTargets)
                {
                    // Only Private calls are added; other call types in the selection are skipped.
                    if (tmp.GetCallType() != CallTypes.Private)
                    {
                        continue;
                    }
                    this.callList.Add(tmp);
                }
                // Clearing the binding before rebinding makes the combo reload, since callList may
                // be the same list object that was already bound.
                this.cmb_List.DataSource = null;
                this.cmb_List.Items.Clear();
                this.cmb_List.DataSource = this.callList;
                this.cmb_List.DisplayMember = "Name";
                this.prepareMode();
            }
        }
    }

    /// <summary>
    /// Generate resets the panel to the snapshot, discarding the range and the name typed so far.
    /// </summary>
    private void btnGenerateHandler(object sender, EventArgs e)
    {
        this.LoadItemFields();
    }

    /// <summary>
    /// Resets Sequential and Random state from the snapshot: the range becomes the snapshot number
    /// up to CallItem.MaxNumber, and the name becomes the snapshot name. The snapshot number must
    /// lie within upDown_RandomMin's range, or setting its Value throws. Example: a snapshot number
    /// of 12 gives a range of 12..MaxNumber, and the first Sequential Advance yields 13, because
    /// callNumber already equals the minimum.
    /// </summary>
    public void LoadItemFields()
    {
        this.callNumber = new Bits(this.snapshotItem.GetNumber().GetValue());
        this.nNow = this.snapshotItem.GetNumber().GetValue();
        this.tbx_Name.Text = this.snapshotItem.Name;
        this.strName = this.snapshotItem.Name;
        this.upDown_RandomMin.Value = this.snapshotItem.GetNumber().GetValue();
        this.upDown_RandomMax.Value = CallItem.MaxNumber;
        this.nRandomMin = (int)this.upDown_RandomMin.Value;
        this.nRandomMax = (int)this.upDown_RandomMax.Value;
        this.prepareMode();
    }

    /// <summary>
    /// Random starts with a fresh generator and an empty used list, so earlier draws may repeat
    /// after a reset; List and Pick continue from the entry the list shows.
    /// </summary>
    private void prepareMode()
    {
        if (this.method == NumberingMode.Sequential)
        {
            // For Sequential, and for Random below, the unchanged name and the current number go
            // straight into the defaults and the status label.
            this.storeNameAndNumber(false);
            return;
        }
        if (this.method == NumberingMode.Random)
        {
            this.rnd = new Random();
            this.drawnNumbers = new List<int>();
            this.storeNameAndNumber(false);
            return;
        }
        // List and Pick: nIndex follows the combo and is -1 when the combo shows nothing, so the
        // first Advance then lands on entry 0.
        this.nIndex = this.cmb_List.SelectedIndex;
    }

    /// <summary>
    /// Moves one step in the current mode. At the end of a range or list, each mode shows a message
    /// and sets the status label instead of writing anything.
    /// </summary>
    public void Advance()
    {
        switch (this.method)
        {
            case NumberingMode.Sequential:
                this.advanceSequential();
                break;
            case NumberingMode.Random:
                this.advanceRandom();
                break;
            case NumberingMode.List:
            case NumberingMode.Pick:
                this.advanceList();
                break;
        }
    }

    private void advanceSequential()
    {
        // Counts up within nRandomMin..nRandomMax inclusive, jumping to the minimum first if the
        // number is below it. Example with range 5..8 and current number 3: successive calls give
        // 5, 6, 7 and 8, then the end-of-range message, since 8 is not below the maximum.
        if (this.callNumber.GetValue() < this.nRandomMax)
        {
            if (this.callNumber.GetValue() < this.nRandomMin)
            {
                this.callNumber.SetValue(this.nRandomMin);
            }
            else
            {
                this.callNumber.SetValue(this.callNumber.GetValue() + 1);
            }
            this.nNow = this.callNumber.GetValue();
            this.storeNameAndNumber(this.blnRename);
            return;
        }
        MessageBox.Show(ResourceText.GetText(5702));
        this.lbl_HandCodeSave.Text = StringTable.Get(1570190090);
    }

    private void advanceRandom()
    {
        // Precondition: prepareMode has run in Random mode, otherwise drawnNumbers and rnd are null.
        if (this.drawnNumbers.Count < this.nRandomMax - this.nRandomMin + 1)
        {
            // With range 5..8, exactly four distinct numbers come out in random order; the fifth
            // call shows the end message.
            int nSelector;
            do
            {
                // The upper bound of Next is exclusive, hence the +1 so nRandomMax can be drawn.
                // The loop redraws until it finds an unused number, and the outer count check
                // guarantees that one exists.
                nSelector = this.rnd.Next(this.nRandomMin, this.nRandomMax + 1);
            }
            while (this.drawnNumbers.Contains(nSelector));
            this.drawnNumbers.Add(nSelector);
            this.callNumber.SetValue(nSelector);
            this.nNow = this.callNumber.GetValue();
            this.storeNameAndNumber(this.blnRename);
            return;
        }
        MessageBox.Show(ResourceText.GetText(5702));
        this.lbl_HandCodeSave.Text = StringTable.Get(1570190090);
    }

    /// <summary>
    /// Writes the name and callNumber into the defaults and the status label, and keeps the name
    /// for the next step. With blnName set, trailing digits are incremented: "Unit09" becomes
    /// "Unit10", losing the leading zero. A name without trailing digits gets "0" appended, and an
    /// empty or blank name falls back to the defaults' current name.
    /// </summary>
    private void storeNameAndNumber(bool blnName)
    {
        string strInputT = this.strName;
        if (blnName)
        {
            if (!string.IsNullOrWhiteSpace(strInputT))
            {
                Match matchT = Regex.Match(strInputT, "[0-9]+$");
                if (matchT.Success)
                {
                    string strNum = matchT.Value;
                    int trailingNumber;
                    if (int.TryParse(strNum, out trailingNumber))
                    {
                        // TrimEnd with the matched digits removes exactly that trailing run,
                        // because the character before the run is not a digit.
                        strInputT = strInputT.TrimEnd(strNum.ToCharArray()) + (trailingNumber + 1);
                    }
                    else
                    {
                        // TryParse fails only when the digit run is too large for an int; the name
                        // then just gains a trailing 0.
                        strInputT += "0";
                    }
                }
                else
                {
                    strInputT += "0";
                }
            }
            else
            {
                strInputT = this.context.GetProject().GetDefaults().GetCallName();
            }
        }
        this.lbl_HandCodeSave.Text = string.Format(StringTable.Get(1570190122), this.strMainName, strInputT, this.callNumber.GetValue());
        this.context.GetProject().GetDefaults().SetCallName(strInputT);
        this.context.GetProject().GetDefaults().GetCallNumber().SetValue(this.callNumber.GetValue());
        this.strName = strInputT;
    }

    /// <summary>
    /// isChange suppresses combo_ListHandler while SelectedIndex is set from code, so applyListEntry runs
    /// once per step.
    /// </summary>
    private void advanceList()
    {
        // A null or empty list does nothing; on the last entry the method shows the end message
        // instead of stepping.
        if (this.callList != null && this.callList.Count > 0)
        {
            if (this.nIndex < this.callList.Count - 1)
            {
                this.isChange = true;
                this.nIndex++;
                this.cmb_List.SelectedIndex = this.nIndex;
                this.applyListEntry();
                this.isChange = false;
                return;
            }
            MessageBox.Show(ResourceText.GetText(5702));
            this.lbl_HandCodeSave.Text = StringTable.Get(1570190090);
        }
    }

    private void applyListEntry()
    {
        // The bounds check skips the -1 index the combo reports when nothing is selected.
        if (this.callList != null && this.callList.Count > 0 && this.nIndex < this.callList.Count && this.nIndex >= 0)
        {
            DefaultsBase defaults = this.context.GetProject().GetDefaults();
            string strNameT = this.callList[this.nIndex].Name;
            defaults.SetCallName(strNameT);
            this.strName = strNameT;
            // The number object held by the defaults is updated in place rather than replaced.
            Bits numberT = this.context.GetProject().GetDefaults().GetCallNumber();
            int nNowT = this.callList[this.nIndex].GetNumber().GetValue();
            numberT.SetValue(nNowT);
            this.nNow = nNowT;
        }
    }

    /// <summary>
    /// Runs after the name box or either bound has validated. A minimum above the maximum is pulled
    /// down to it, so min 10 with max 7 becomes 7 and 7. callNumber is set to the minimum, so the
    /// next Sequential step gives min+1, and in Random mode prepareMode restarts the draws.
    /// </summary>
    private void inputValidatedHandler(object sender, EventArgs e)
    {
        this.nRandomMax = (int)this.upDown_RandomMax.Value;
        this.nRandomMin = (int)this.upDown_RandomMin.Value;
        if (this.nRandomMin > this.nRandomMax)
        {
            this.nRandomMin = this.nRandomMax;
            this.upDown_RandomMin.Value = this.nRandomMin;
        }
        this.strName = this.tbx_Name.Text;
        this.callNumber.SetValue(this.nRandomMin);
        this.prepareMode();
    }

    /// <summary>
    /// Handles user selection and the selection raised by binding; isChange stops it from reacting
    /// to advanceList's own index change and from nesting.
    /// </summary>
    private void combo_ListHandler(object sender, EventArgs e)
    {
        if (!this.isChange)
        {
            this.isChange = true;
            this.nIndex = this.cmb_List.SelectedIndex;
            this.applyListEntry();
            this.isChange = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a four-column, six-row table inside a docked group box, with row 4 as a
    /// fixed 10-pixel spacer. The name box and both numeric boxes route Validated to
    /// inputValidatedHandler, and Load runs updateText, which fills the localized texts.
    /// </summary>
    private void InitializeComponent()
    {
        this.grpBtnMain = new GroupBox();
        this.tmainBtn = new TableLayoutPanel();
        this.lbl_Name = new Label();
        this.cmb_Method = new ComboBox();
        this.tbx_Name = new TextBox();
        this.lbl_RandomMin = new Label();
        this.upDown_RandomMin = new ExNumericUpDown();
        this.upDown_RandomMax = new ExNumericUpDown();
        this.lbl_HandCodeSave = new Label();
        this.label1 = new Label();
        this.btn_Generate = new Button();
        this.cmb_List = new ComboBox();
        this.lbl_OrderMode = new Label();
        this.grpBtnMain.SuspendLayout();
        this.tmainBtn.SuspendLayout();
        ((ISupportInitialize)this.upDown_RandomMin).BeginInit();
        ((ISupportInitialize)this.upDown_RandomMax).BeginInit();
        this.SuspendLayout();
        this.grpBtnMain.AutoSize = true;
        this.grpBtnMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.grpBtnMain.Controls.Add(this.tmainBtn);
        this.grpBtnMain.Dock = DockStyle.Fill;
        this.grpBtnMain.Location = new Point(0, 0);
        this.grpBtnMain.Name = StringTable.Get(1570190169);
        this.grpBtnMain.Size = new Size(249, 170);
        this.grpBtnMain.TabIndex = 0;
        this.grpBtnMain.TabStop = false;
        this.grpBtnMain.Text = StringTable.Get(1570190156);
        this.tmainBtn.AutoSize = true;
        this.tmainBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tmainBtn.ColumnCount = 4;
        this.tmainBtn.ColumnStyles.Add(new ColumnStyle());
        this.tmainBtn.ColumnStyles.Add(new ColumnStyle());
        this.tmainBtn.ColumnStyles.Add(new ColumnStyle());
        this.tmainBtn.ColumnStyles.Add(new ColumnStyle());
        this.tmainBtn.Controls.Add(this.lbl_Name, 0, 0);
        this.tmainBtn.Controls.Add(this.cmb_Method, 1, 0);
        this.tmainBtn.Controls.Add(this.tbx_Name, 1, 2);
        this.tmainBtn.Controls.Add(this.lbl_RandomMin, 0, 3);
        this.tmainBtn.Controls.Add(this.upDown_RandomMin, 1, 3);
        this.tmainBtn.Controls.Add(this.upDown_RandomMax, 2, 3);
        this.tmainBtn.Controls.Add(this.lbl_HandCodeSave, 0, 5);
        this.tmainBtn.Controls.Add(this.label1, 0, 2);
        this.tmainBtn.Controls.Add(this.btn_Generate, 3, 0);
        this.tmainBtn.Controls.Add(this.cmb_List, 1, 1);
        this.tmainBtn.Controls.Add(this.lbl_OrderMode, 0, 1);
        this.tmainBtn.Location = new Point(6, 20);
        this.tmainBtn.Name = StringTable.Get(1570190179);
        this.tmainBtn.RowCount = 6;
        this.tmainBtn.RowStyles.Add(new RowStyle());
        this.tmainBtn.RowStyles.Add(new RowStyle());
        this.tmainBtn.RowStyles.Add(new RowStyle());
        this.tmainBtn.RowStyles.Add(new RowStyle());
        this.tmainBtn.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
        this.tmainBtn.RowStyles.Add(new RowStyle());
        this.tmainBtn.Size = new Size(237, 130);
        this.tmainBtn.TabIndex = 0;
        this.lbl_Name.Anchor = AnchorStyles.Right;
        this.lbl_Name.AutoSize = true;
        this.lbl_Name.Location = new Point(27, 8);
        this.lbl_Name.Name = StringTable.Get(1570198485);
        this.lbl_Name.Size = new Size(35, 12);
        this.lbl_Name.TabIndex = 0;
        this.lbl_Name.Text = StringTable.Get(1570190230);
        this.tmainBtn.SetColumnSpan(this.cmb_Method, 2);
        this.cmb_Method.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmb_Method.FormattingEnabled = true;
        this.cmb_Method.Location = new Point(68, 3);
        this.cmb_Method.Name = StringTable.Get(1570198158);
        this.cmb_Method.Size = new Size(121, 20);
        this.cmb_Method.TabIndex = 1;
        this.cmb_Method.SelectedIndexChanged += new EventHandler(this.combo_MethodHandler);
        this.tmainBtn.SetColumnSpan(this.tbx_Name, 2);
        this.tbx_Name.Location = new Point(68, 57);
        this.tbx_Name.MaxLength = 16;
        this.tbx_Name.Name = StringTable.Get(1570191731);
        this.tbx_Name.ShortcutsEnabled = false;
        this.tbx_Name.Size = new Size(100, 21);
        this.tbx_Name.TabIndex = 3;
        this.tbx_Name.Validated += new EventHandler(this.inputValidatedHandler);
        this.lbl_RandomMin.Anchor = AnchorStyles.Right;
        this.lbl_RandomMin.AutoSize = true;
        this.lbl_RandomMin.Location = new Point(15, 88);
        this.lbl_RandomMin.Name = StringTable.Get(1570197630);
        this.lbl_RandomMin.Size = new Size(47, 12);
        this.lbl_RandomMin.TabIndex = 0;
        this.lbl_RandomMin.Text = StringTable.Get(1570190211);
        this.upDown_RandomMin.Arithmetic = true;
        this.upDown_RandomMin.Location = new Point(68, 84);
        this.upDown_RandomMin.Maximum = new decimal(new int[] { 16776415, 0, 0, 0 });
        this.upDown_RandomMin.MaximumText = null;
        this.upDown_RandomMin.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.upDown_RandomMin.MinimumText = null;
        this.upDown_RandomMin.Name = StringTable.Get(1570190256);
        this.upDown_RandomMin.Size = new Size(80, 21);
        this.upDown_RandomMin.TabIndex = 4;
        this.upDown_RandomMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
        this.upDown_RandomMin.Validated += new EventHandler(this.inputValidatedHandler);
        this.upDown_RandomMax.Arithmetic = true;
        this.tmainBtn.SetColumnSpan(this.upDown_RandomMax, 2);
        this.upDown_RandomMax.Location = new Point(154, 84);
        this.upDown_RandomMax.Maximum = new decimal(new int[] { 475, 0, 0, 0 });
        this.upDown_RandomMax.MaximumText = null;
        this.upDown_RandomMax.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.upDown_RandomMax.MinimumText = null;
        this.upDown_RandomMax.Name = StringTable.Get(1570190243);
        this.upDown_RandomMax.Size = new Size(80, 21);
        this.upDown_RandomMax.TabIndex = 5;
        this.upDown_RandomMax.Value = new decimal(new int[] { 475, 0, 0, 0 });
        this.upDown_RandomMax.Validated += new EventHandler(this.inputValidatedHandler);
        this.lbl_HandCodeSave.Anchor = AnchorStyles.Bottom;
        this.lbl_HandCodeSave.AutoSize = true;
        this.tmainBtn.SetColumnSpan(this.lbl_HandCodeSave, 4);
        this.lbl_HandCodeSave.Font = new Font(StringTable.Get(1570204471), 9f);
        this.lbl_HandCodeSave.Location = new Point(71, 118);
        this.lbl_HandCodeSave.Name = StringTable.Get(1570190252);
        this.lbl_HandCodeSave.Size = new Size(95, 12);
        this.lbl_HandCodeSave.TabIndex = 21;
        this.lbl_HandCodeSave.Text = StringTable.Get(1570190303);
        this.label1.Anchor = AnchorStyles.Right;
        this.label1.AutoSize = true;
        this.label1.Location = new Point(3, 61);
        this.label1.Name = StringTable.Get(1570191588);
        this.label1.Size = new Size(59, 12);
        this.label1.TabIndex = 0;
        this.label1.Text = StringTable.Get(1570190334);
        this.btn_Generate.AutoSize = true;
        this.btn_Generate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btn_Generate.Font = new Font(StringTable.Get(1570204471), 9f);
        this.btn_Generate.Location = new Point(195, 3);
        this.btn_Generate.Name = StringTable.Get(1570190319);
        this.btn_Generate.Size = new Size(39, 22);
        this.btn_Generate.TabIndex = 0;
        this.btn_Generate.Text = StringTable.Get(1570189854);
        this.btn_Generate.UseVisualStyleBackColor = true;
        this.btn_Generate.Click += new EventHandler(this.btnGenerateHandler);
        this.tmainBtn.SetColumnSpan(this.cmb_List, 2);
        this.cmb_List.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cmb_List.FormattingEnabled = true;
        this.cmb_List.Location = new Point(68, 31);
        this.cmb_List.Name = StringTable.Get(1570189829);
        this.cmb_List.Size = new Size(121, 20);
        this.cmb_List.TabIndex = 2;
        this.cmb_List.SelectedIndexChanged += new EventHandler(this.combo_ListHandler);
        this.lbl_OrderMode.Anchor = AnchorStyles.Right;
        this.lbl_OrderMode.AutoSize = true;
        this.lbl_OrderMode.Location = new Point(15, 35);
        this.lbl_OrderMode.Name = StringTable.Get(1570189886);
        this.lbl_OrderMode.Size = new Size(47, 12);
        this.lbl_OrderMode.TabIndex = 0;
        this.lbl_OrderMode.Text = StringTable.Get(1570189865);
        this.AutoScaleDimensions = new SizeF(6f, 12f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.grpBtnMain);
        this.Name = StringTable.Get(1570189912);
        this.Size = new Size(249, 170);
        this.Load += new EventHandler(this.updateText);
        this.grpBtnMain.ResumeLayout(false);
        this.grpBtnMain.PerformLayout();
        this.tmainBtn.ResumeLayout(false);
        this.tmainBtn.PerformLayout();
        ((ISupportInitialize)this.upDown_RandomMin).EndInit();
        ((ISupportInitialize)this.upDown_RandomMax).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
