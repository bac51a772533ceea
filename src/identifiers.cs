/*
 * Lets a user edit the text labels of one-touch call slots in a data grid, and keeps one-touch
 * call actions consistent with those labels. The control loads labels into the grid when it loads
 * and again whenever the data set reports an update. When the control is validated, it writes the
 * grid text back into the label records and repoints actions whose slot label was emptied. A
 * static catalog builds fixed device descriptors, finds a descriptor from a code by splitting it
 * into a prefix and a service suffix, and reads capability bits from single digit characters of
 * the code. A small id/enabled holder and an access policy with overridable role checks complete
 * the file.
 */
using BFDX.IO;
using BFDX.DP015P2.BaseClass.Datas;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Grup arama tuşlarına atanacak etiketleri ayarlamak için kullanıcı arayüzü
/// </summary>
public sealed class OneTouchNameEditor : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Shared context; every read goes through GetDataSet() at the time of use, so the grid always
    /// reflects the current data set rather than a snapshot taken in the constructor.
    /// </summary>
    private AppContext mDB;
    /// <summary>
    /// Label table cached by ReloadData; it stays null until ReloadData has run once, and
    /// UpdateGridData does nothing while it is null.
    /// </summary>
    private LabelTable mLabels;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label GridPanelTitle;
    private System.Windows.Forms.DataGridView LabelsListView;
    private System.Windows.Forms.DataGridViewTextBoxColumn ButtonNameColumn;
    /// <summary>
    /// Only stores the context and builds the controls; the grid is not filled until the Load event
    /// runs DataUpdated.
    /// </summary>
    internal OneTouchNameEditor(ref AppContext db)
    {
        mDB = db;
        InitializeComponent();
    }

    /// <summary>
    /// Order matters: UpdateGrid sizes the grid to the name row count before ReloadData indexes
    /// cells by that count, and ReloadData is then registered so later data set updates refill the
    /// cells without resizing the grid.
    /// </summary>
    private void DataUpdated(object sender, EventArgs e)
    {
        UpdateGrid();
        ReloadData();
        mDB.GetDataSet().AddDataUpdatedHandler(new MethodInvoker(ReloadData));
    }

    private void ControlValidated(object sender, EventArgs e)
    {
        UpdateGridData();
    }

    /// <summary>
    /// Marshals itself onto the UI thread when needed, and does nothing while the control has no
    /// window handle.
    /// </summary>
    private void UpdateGrid()
    {
        if (InvokeRequired)
        {
            MethodInvoker m = new MethodInvoker(UpdateGrid);
            Invoke(m);
        }
        else
        {
            if (IsHandleCreated)
            {
                SuspendLayout();

                GridPanelTitle.Text = ResourceText.GetText(1313);
                ButtonNameColumn.HeaderText = ResourceText.GetText(4352);

                // Row count comes from the data set, so the grid has exactly one row per name
                // slot; AllowUserToAddRows is off, so there is no extra new row.
                LabelsListView.RowCount = mDB.GetDataSet().GetNameRowCount();
                int j = 1;
                // Row headers are numbered from 1 in display order, e.g. three rows get headers
                // "1", "2" and "3"; the IsNewRow check keeps a new-row placeholder, if one
                // existed, unnumbered.
                foreach (DataGridViewRow Row in LabelsListView.Rows)
                {
                    if (Row.IsNewRow == false)
                    {
                        Row.HeaderCell.Value = j.ToString();
                        j = j + 1;
                    }
                }
                // Widens the header column to fit the longest number once all headers are set.
                LabelsListView.AutoResizeRowHeadersWidth(System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
                ResumeLayout(false);
                PerformLayout();
            }
        }
    }
    private void ReloadData()
    {
        // Assigned before the thread check, so when called from a worker thread the field is set
        // there and then again when the call is replayed on the UI thread.
        mLabels = mDB.GetDataSet().GetLabelTable();

        if (InvokeRequired)
        {
            MethodInvoker m = new MethodInvoker(ReloadData);
            Invoke(m);
        }
        else
        {
            if (IsHandleCreated)
            {
                // Cells are indexed by the data set's current name row count, so this count must
                // not exceed the row count UpdateGrid set; a data update that grows the count
                // without UpdateGrid running would index past the last row.
                for (int j = 0; j < mDB.GetDataSet().GetNameRowCount(); j++)
                {
                    TextRecord Label = mLabels.GetLabel(j);
                    if (Label != null)
                    {
                        LabelsListView[0, j].Value = Label.Text;
                    }
                    else
                    {
                        // A missing label shows as an empty cell instead of keeping text from an
                        // earlier load.
                        LabelsListView[0, j].Value = null;
                    }
                }
                // With EditOnEnter the current cell may already be in edit mode; its editor takes
                // the new value, or ending the edit would write the old text back.
                LabelsListView.RefreshEdit();
            }
        }
    }

    /// <summary>
    /// List elemanlarını kontrol ederek değişiklikleri hafızaya kaydeder.
    /// </summary>
    private void UpdateGridData()
    {
        // Null means ReloadData has not run yet, so there is nothing to save; rows are written
        // back by index, matching the order ReloadData used to fill them.
        if (mLabels != null)
        {
            TextRecord Label;
            for (int j = 0; j < mDB.GetDataSet().GetNameRowCount(); j++)
            {
                Label = mLabels.GetLabel(j);

                if (Label != null)
                {
                    // An emptied or never-filled cell holds null rather than a string, so it
                    // clears the label's text instead of throwing on the cast.
                    if (LabelsListView[0, j].Value is string)
                    {
                        Label.Text = (string)LabelsListView[0, j].Value;
                    }
                    else
                    {
                        Label.Text = null;
                    }
                }
            }
            // Action cleanup runs only after all label texts are saved, because it decides which
            // slots still have a non-empty label.
            if (mDB.GetDataSet().GetSettings().HasOneTouchCallSettings())
            {
                UpdateDefaultGroupCallKeySettings();
            }
        }
    }

    /// <summary>
    /// Resets one-touch call actions that point at a slot whose label is now empty or missing. An
    /// action whose slot equals TextRecord.GetMaxLength() is never touched while any label is
    /// non-empty. If no label has text at all, every action's slot is cleared to
    /// TextRecord.GetMaxLength(), the empty slot, whatever its current slot.
    /// </summary>
    private void UpdateDefaultGroupCallKeySettings()
    {
        // Snapshot of labels with text, taken after UpdateGridData has saved the grid; an action
        // keeps its slot only if one of these has the same ID.
        List<TextRecord> NamedLabels = mLabels.FindLabelsNotEmpty();
        bool Match = false;
        int j;
        for (j = 0; j < mDB.GetDataSet().GetLabelTable().GetOneTouchCallSettings().Length; j++)
        {
            OneTouchCallSettings Action = mDB.GetDataSet().GetLabelTable().GetOneTouchCallSettings()[j];
            // Example: labels with text have IDs 0 and 2; an action on slot 2 is kept, an action
            // on slot 1 is reset below, and an action already on GetMaxLength() is skipped.
            if (NamedLabels.Count > 0)
            {
                Match = false;
                // GetMaxLength() serves as the empty slot value, so an action already there needs
                // no lookup.
                if (Action.GetSlot() != TextRecord.GetMaxLength())
                {
                    foreach (TextRecord Label in NamedLabels)
                    {
                        if (Label.ID == Action.GetSlot())
                        {
                            Match = true;
                            break;
                        }
                    }

                    // Bu kod değiştiğinde, ayarların sıfırlanması işlemi de 
                    // slotsz one touch buton ayarları eklendiğinde, onlara göre güncellenmelidir.
                    if (Match == false)
                    {
                        // Slot reset comes first; the call type is then rebuilt from the call item
                        // the action's entry id refers to.
                        Action.SetSlot(TextRecord.GetMaxLength());
                        CallItem CallEntry = mDB.GetDataSet().GetLabelTable().FindCallItem(Action.GetEntryId());

                        if (CallEntry != null)
                        {
                            // A private or group call item keeps its call mode and only gets the
                            // matching one-touch call type; any other call item type, or none
                            // found, also gets the no-assignment call mode with the group call
                            // type.
                            if (CallEntry.GetCallType() == CallTypes.Private)
                            {
                                Action.SetCallType(OneTouchCallTypes.PrivateCall);
                            }
                            else if (CallEntry.GetCallType() == CallTypes.Group)
                            {
                                Action.SetCallType(OneTouchCallTypes.GroupCall);
                            }
                            else
                            {
                                // artık bir seçim yok.
                                Action.SetCallMode(CallItem.GetNoAssignmentMode());
                                Action.SetCallType(OneTouchCallTypes.GroupCall);
                            }
                        }
                        else
                        {
                            // artık bir seçim yok.
                            Action.SetCallMode(CallItem.GetNoAssignmentMode());
                            Action.SetCallType(OneTouchCallTypes.GroupCall);
                        }
                    }
                }
            }
            else
            {
                // With no named labels at all, only the slot is cleared; call type and call mode
                // are left as they were.
                Action.SetSlot(TextRecord.GetMaxLength());
            }
        }
    }

    /// <summary>
    /// Standard designer disposal: components are released only on explicit disposal, then the base
    /// control releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the title docks on top and the grid fills the rest; EditOnEnter lets a cell
    /// be typed into as soon as it is selected, MaxInputLength caps a label at 140 characters, and
    /// the Load and Validated handlers drive loading and saving. The title and header texts set
    /// here are replaced by localized text in UpdateGrid.
    /// </summary>
    private void InitializeComponent()
    {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        this.GridPanelTitle = new System.Windows.Forms.Label();
        this.LabelsListView = new System.Windows.Forms.DataGridView();
        this.ButtonNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        ((System.ComponentModel.ISupportInitialize)(this.LabelsListView)).BeginInit();
        this.SuspendLayout();
        // 
        // GridPanelTitle
        // 
        this.GridPanelTitle.BackColor = System.Drawing.Color.Silver;
        this.GridPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
        this.GridPanelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.GridPanelTitle.Location = new System.Drawing.Point(0, 0);
        this.GridPanelTitle.Name = "GridPanelTitle";
        this.GridPanelTitle.Size = new System.Drawing.Size(300, 21);
        this.GridPanelTitle.TabIndex = 0;
        this.GridPanelTitle.Text = "Etiket";
        this.GridPanelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // LabelsListView
        // 
        this.LabelsListView.AllowUserToAddRows = false;
        this.LabelsListView.AllowUserToDeleteRows = false;
        this.LabelsListView.AllowUserToResizeColumns = false;
        this.LabelsListView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.LabelsListView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.LabelsListView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.ButtonNameColumn});
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.LabelsListView.DefaultCellStyle = dataGridViewCellStyle1;
        this.LabelsListView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.LabelsListView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.LabelsListView.Location = new System.Drawing.Point(0, 21);
        this.LabelsListView.MultiSelect = false;
        this.LabelsListView.Name = "LabelsListView";
        this.LabelsListView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.LabelsListView.RowsDefaultCellStyle = dataGridViewCellStyle2;
        this.LabelsListView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.LabelsListView.RowTemplate.Height = 39;
        this.LabelsListView.Size = new System.Drawing.Size(300, 261);
        this.LabelsListView.TabIndex = 4;
        // 
        // ButtonNameColumn
        // 
        this.ButtonNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.ButtonNameColumn.HeaderText = "Etiket";
        this.ButtonNameColumn.MaxInputLength = 140;
        this.ButtonNameColumn.MinimumWidth = 100;
        this.ButtonNameColumn.Name = "ButtonNameColumn";
        this.ButtonNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
        // 
        // OneTouchNameEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.LabelsListView);
        this.Controls.Add(this.GridPanelTitle);
        this.DoubleBuffered = true;
        this.Name = "OneTouchNameEditor";
        this.Size = new System.Drawing.Size(300, 282);
        this.Load += new System.EventHandler(this.DataUpdated);
        this.Validated += new System.EventHandler(this.ControlValidated);
        ((System.ComponentModel.ISupportInitialize)(this.LabelsListView)).EndInit();
        this.ResumeLayout(false);

    }
}

/// <summary>
/// Plain holder for an integer id and an enabled flag with no validation; IsEnabled is overloaded
/// as both getter and setter.
/// </summary>
internal sealed class Counter2
{
    private int mID;
    private bool mIsEnabled;
    public int GetId()
    {
        return mID;
    }
    public void SetId(int value)
    {
        mID = value;
    }
    public bool IsEnabled()
    {
        return mIsEnabled;
    }
    public void IsEnabled(bool value)
    {
        mIsEnabled = value;
    }
}

/// <summary>
/// Holds the device descriptors built once in the static constructor, and reads service codes and
/// capability flags out of device code strings.
/// </summary>
public static class DeviceCatalog
{
    /// <summary>
    /// Lookup list used by FindDevice and the sorted getters; it holds only the base and extended
    /// descriptors, while the others are reachable only through their own getters.
    /// </summary>
    private static DeviceDescriptor[] mDevices;
    private static DeviceDescriptor mPrimaryDevice;
    private static DeviceDescriptor mSecondaryDevice;
    private static DeviceDescriptor mBaseDevice;
    private static DeviceDescriptor mExtendedDevice;
    private static DeviceDescriptor mThirdDevice;
    private static DeviceDescriptor mQuaternaryDevice;
    private static DeviceDescriptor mFifthDevice;

    /// <summary>
    /// Builds each descriptor in turn, reusing the same locals; descriptors passed as arguments to
    /// later ones (primary and base) must be built first, otherwise null would be passed.
    /// </summary>
    static DeviceCatalog()
    {
        // Each descriptor gets its own DeviceInfo instance from CreateDeviceInfo, so changing one
        // descriptor's info does not affect another's.
        BFDX.IO.USB.DeviceInfo UsbInfo = CreateDeviceInfo();
        string Identifier = "DF|DX";
        string NameInUSBList = "ST-DX2 HID USB PC";
        string VendorCodes = "85";
        ConfigSource[] Configs = { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(),
                                   PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        bool SupportsOutgoing = true;
        ServiceProfile[] Profiles = { ProviderRegistry.Provider01, ProviderRegistry.Provider02, ProviderRegistry.Provider03,
                                      ProviderRegistry.Provider04, ProviderRegistry.Provider05, ProviderRegistry.Provider06,
                                      ProviderRegistry.Provider07 };

        mPrimaryDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                              Profiles, string.Empty, PaletteIndex.Unknown, false, false, null, true, true, false);

        UsbInfo = CreateDeviceInfo();
        Identifier = "DP|DPX";
        NameInUSBList = "DPX200 PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetStandardSize(),
                                       PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider01, ProviderRegistry.Provider02, ProviderRegistry.Provider03,
                                          ProviderRegistry.Provider04, ProviderRegistry.Provider05, ProviderRegistry.Provider06,
                                          ProviderRegistry.Provider07 };

        mSecondaryDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                                Profiles, string.Empty, PaletteIndex.Unknown, false, false, null, true, true, false);

        UsbInfo = CreateDeviceInfo();
        Identifier = "DY";
        NameInUSBList = "DY41U PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(),
                                       PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider08, ProviderRegistry.Provider09, ProviderRegistry.Provider10,
                                          ProviderRegistry.Provider11, ProviderRegistry.Provider07 };

        mBaseDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                           Profiles, string.Empty, PaletteIndex.Unknown, true, true, null, true, true, false);

        UsbInfo = CreateDeviceInfo();
        Identifier = "DY";
        NameInUSBList = "DY41L 2(Japon) PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(), PresetSizes.GetStandardSize(),
                                       PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider08, ProviderRegistry.Provider09, ProviderRegistry.Provider10,
                                          ProviderRegistry.Provider11, ProviderRegistry.Provider07 };

        // Unlike the other descriptors, this one passes its identifier instead of an empty string
        // in the eighth argument, and differs in the last two flags.
        mExtendedDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                               Profiles, Identifier, PaletteIndex.Unknown, true, true, null, true, false, true);

        UsbInfo = CreateDeviceInfo();
        Identifier = "KW";
        NameInUSBList = "KW62 PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetMediumSize(), PresetSizes.GetStandardSize(), PresetSizes.GetTinySize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider01, ProviderRegistry.Provider12, ProviderRegistry.Provider03,
                                          ProviderRegistry.Provider13, ProviderRegistry.Provider14 };

        // Relies on mBaseDevice having been built above; the same holds for mFifthDevice, and
        // mQuaternaryDevice relies on mPrimaryDevice.
        mThirdDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                            Profiles, string.Empty, PaletteIndex.Unknown, true, false, mBaseDevice, false, true, false);

        UsbInfo = CreateDeviceInfo();
        Identifier = "DP|DPX|DM";
        NameInUSBList = "DP015P2 PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(),
                                       PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider01, ProviderRegistry.Provider02, ProviderRegistry.Provider03,
                                          ProviderRegistry.Provider04, ProviderRegistry.Provider05, ProviderRegistry.Provider06,
                                          ProviderRegistry.Provider07 };

        mQuaternaryDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                                 Profiles, string.Empty, PaletteIndex.Unknown, false, false, mPrimaryDevice, true, true, false);

        UsbInfo = CreateDeviceInfo();
        Identifier = "DP015P";
        NameInUSBList = "DP015P PC";
        VendorCodes = "85";
        Configs = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(),
                                       PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        SupportsOutgoing = true;
        Profiles = new ServiceProfile[] { ProviderRegistry.Provider08, ProviderRegistry.Provider09, ProviderRegistry.Provider10,
                                          ProviderRegistry.Provider11, ProviderRegistry.Provider07 };

        mFifthDevice = new DeviceDescriptor(UsbInfo, Identifier, NameInUSBList, VendorCodes, Configs, SupportsOutgoing,
                                            Profiles, string.Empty, PaletteIndex.Unknown, true, true, mBaseDevice, true, true, false);

        mDevices = new DeviceDescriptor[] { mBaseDevice, mExtendedDevice };
    }

    /// <summary>
    /// Sorts the shared array in place and returns it, so callers get the catalog's own array and
    /// the new order also changes which entry FindDevice meets first.
    /// </summary>
    public static DeviceDescriptor[] GetSortedDevices()
    {
        Array.Sort(mDevices, new DeviceComparer());
        return mDevices;
    }

    /// <summary>
    /// Filters into a new array before sorting, so the shared array's order is left untouched.
    /// </summary>
    public static DeviceDescriptor[] GetSortedEnabledDevices()
    {
        List<DeviceDescriptor> Enabled = new List<DeviceDescriptor>();
        foreach (DeviceDescriptor Device in mDevices)
        {
            if (Device.IsEnabled())
            {
                Enabled.Add(Device);
            }
        }
        DeviceDescriptor[] Result = Enabled.ToArray();
        Array.Sort(Result, new DeviceComparer());
        return Result;
    }

    public static DeviceDescriptor GetPrimaryDevice()
    {
        return mPrimaryDevice;
    }

    public static DeviceDescriptor GetSecondaryDevice()
    {
        return mSecondaryDevice;
    }

    public static DeviceDescriptor GetBaseDevice()
    {
        return mBaseDevice;
    }

    public static DeviceDescriptor GetExtendedDevice()
    {
        return mExtendedDevice;
    }

    public static DeviceDescriptor GetThirdDevice()
    {
        return mThirdDevice;
    }

    public static DeviceDescriptor GetQuaternaryDevice()
    {
        return mQuaternaryDevice;
    }

    public static DeviceDescriptor GetFifthDevice()
    {
        return mFifthDevice;
    }

    /// <summary>
    /// Every call returns a new DeviceInfo with the same class GUIDs and device id.
    /// </summary>
    public static BFDX.IO.USB.DeviceInfo CreateDeviceInfo()
    {
        Guid ClassGuid = new Guid("00000000-0000-0000-0000-000000000001");
        Guid InterfaceClassGuid = new Guid("00000000-0000-0000-0000-000000000002");
        BFDX.IO.USB.DeviceInfo Info = new BFDX.IO.USB.DeviceInfo();
        Info.ClassGuid = ClassGuid;
        Info.InterfaceClassGuid = InterfaceClassGuid;
        Info.DeviceID = "DEVICE_ID";
        return Info;
    }

    /// <summary>
    /// A code is a prefix followed by a service suffix of Clipboard.CodeLength characters; for
    /// example, with a CodeLength of 2, "ABCD12" has prefix "ABCD". The first matching descriptor
    /// in array order wins, and null means no match.
    /// </summary>
    internal static DeviceDescriptor FindDevice(string code)
    {
        // Substring throws ArgumentOutOfRangeException when the code is shorter than
        // Clipboard.CodeLength, and a null code throws before any device is checked.
        string Prefix = code.Substring(0, code.Length - Clipboard.CodeLength);
        foreach (DeviceDescriptor Device in mDevices)
        {
            // Prefix-matching descriptors accept any service suffix; others require the whole code
            // to be equal.
            if (Device.MatchesByPrefix())
            {
                string DevicePrefix = Device.GetCode().Substring(0, Device.GetCode().Length - Clipboard.CodeLength);
                if (Prefix == DevicePrefix)
                {
                    return Device;
                }
            }
            else if (code == Device.GetCode())
            {
                return Device;
            }
        }
        return null;
    }

    internal static bool HasDevice(string code)
    {
        return FindDevice(code) != null;
    }

    /// <summary>
    /// Compares the suffix against each registry code in turn and returns the first equal one, so
    /// with duplicate codes the earlier entry wins.
    /// </summary>
    internal static ServiceProfile ParseDeviceType(string code)
    {
        string ServiceCode = code.Substring(code.Length - Clipboard.CodeLength, Clipboard.CodeLength);
        if (ServiceCode == ProviderRegistry.Provider01.Code)
        {
            return ProviderRegistry.Provider01;
        }
        if (ServiceCode == ProviderRegistry.Provider02.Code)
        {
            return ProviderRegistry.Provider02;
        }
        if (ServiceCode == ProviderRegistry.Provider03.Code)
        {
            return ProviderRegistry.Provider03;
        }
        if (ServiceCode == ProviderRegistry.Provider04.Code)
        {
            return ProviderRegistry.Provider04;
        }
        if (ServiceCode == ProviderRegistry.Provider05.Code)
        {
            return ProviderRegistry.Provider05;
        }
        if (ServiceCode == ProviderRegistry.Provider06.Code)
        {
            return ProviderRegistry.Provider06;
        }
        if (ServiceCode == ProviderRegistry.Provider07.Code)
        {
            return ProviderRegistry.Provider07;
        }
        if (ServiceCode == ProviderRegistry.Provider08.Code)
        {
            return ProviderRegistry.Provider08;
        }
        if (ServiceCode == ProviderRegistry.Provider09.Code)
        {
            return ProviderRegistry.Provider09;
        }
        if (ServiceCode == ProviderRegistry.Provider10.Code)
        {
            return ProviderRegistry.Provider10;
        }
        if (ServiceCode == ProviderRegistry.Provider11.Code)
        {
            return ProviderRegistry.Provider11;
        }
        if (ServiceCode == ProviderRegistry.Provider12.Code)
        {
            return ProviderRegistry.Provider12;
        }
        if (ServiceCode == ProviderRegistry.Provider13.Code)
        {
            return ProviderRegistry.Provider13;
        }
        if (ServiceCode == ProviderRegistry.Provider14.Code)
        {
            return ProviderRegistry.Provider14;
        }
        // An unknown suffix still yields a profile built from its ASCII bytes instead of null.
        return CreateProfile(ServiceCode);
    }

    private static ServiceProfile CreateProfile(string serviceCode)
    {
        return new FunctionDescriptor(System.Text.Encoding.ASCII.GetBytes(serviceCode));
    }

    /// <summary>
    /// Capability flags are single digits: the character at index 7 minus 48 ('0') gives its value,
    /// and each bit is one capability. For example, '5' gives 5 = 1 + 4, so scan and fax are true
    /// while print and copy are false.
    /// </summary>
    internal static bool HasScanCapability(string code)
    {
        byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(code);
        // Codes shorter than eight characters throw IndexOutOfRangeException; characters past '9'
        // give values above 9 whose low bits are still tested, and non-ASCII characters become '?'
        // (63) under ASCII encoding.
        int Flags = Bytes[7] - 48;
        return (Flags & 1) == 1;
    }

    internal static bool HasPrintCapability(string code)
    {
        byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(code);
        int Flags = Bytes[7] - 48;
        return (Flags & 2) == 2;
    }

    internal static bool HasCopyCapability(string code)
    {
        byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(code);
        int Flags = Bytes[7] - 48;
        return (Flags & 8) == 8;
    }

    internal static bool HasFaxCapability(string code)
    {
        byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(code);
        int Flags = Bytes[7] - 48;
        return (Flags & 4) == 4;
    }

    /// <summary>
    /// Duplex uses bit 1 of the character at index 6 rather than index 7, so a code needs at least
    /// seven characters here.
    /// </summary>
    internal static bool HasDuplexCapability(string code)
    {
        byte[] Bytes = System.Text.Encoding.ASCII.GetBytes(code);
        int Flags = Bytes[6] - 48;
        return (Flags & 1) == 1;
    }

    /// <summary>
    /// Maps only some service profiles to localized text; Provider05, the profiles from Provider08
    /// up and unknown codes all yield "-".
    /// </summary>
    internal static string GetDeviceDescription(string code)
    {
        string Description = "-";
        ServiceProfile Profile = ParseDeviceType(code);
        if (Profile.Code == ProviderRegistry.Provider01.Code)
        {
            Description = ResourceText.GetText(4613);
        }
        else if (Profile.Code == ProviderRegistry.Provider02.Code)
        {
            Description = ResourceText.GetText(4614);
        }
        else if (Profile.Code == ProviderRegistry.Provider03.Code)
        {
            Description = ResourceText.GetText(4615);
        }
        else if (Profile.Code == ProviderRegistry.Provider04.Code)
        {
            Description = ResourceText.GetText(4619);
        }
        else if (Profile.Code == ProviderRegistry.Provider06.Code)
        {
            Description = ResourceText.GetText(1328);
        }
        else if (Profile.Code == ProviderRegistry.Provider07.Code)
        {
            Description = ResourceText.GetText(4618);
        }
        return Description;
    }
}

public partial class AccessPolicy
{
    /// <summary>
    /// Base defaults: every role check returns false except IsSuperUser, so unless a subclass
    /// overrides them the access results follow IsFeatureEnabledQj04 alone.
    /// </summary>
    public virtual bool IsAvailable()
    {
        return false;
    }

    /// <summary>
    /// Any one of the three roles grants full access; IsDefaultGranted is consulted only when all
    /// three fail.
    /// </summary>
    public virtual bool HasFullAccess()
    {
        if (IsOwner() || IsAdministrator() || IsSuperUser())
        {
            return true;
        }
        return IsDefaultGranted();
    }

    public virtual bool IsOwner()
    {
        return false;
    }

    public virtual bool IsAdministrator()
    {
        return false;
    }

    public virtual bool IsSuperUser()
    {
        return IsFeatureEnabledQj04;
    }

    public virtual bool IsDefaultGranted()
    {
        return false;
    }

    /// <summary>
    /// With the base implementations, IsViewer and HasReadAccess are both false, so details are
    /// visible only when a subclass overrides one of them.
    /// </summary>
    public virtual bool CanViewDetails()
    {
        if (IsViewer())
        {
            return true;
        }
        return HasReadAccess();
    }

    public virtual bool IsViewer()
    {
        return false;
    }

    public virtual bool HasReadAccess()
    {
        return false;
    }
}
