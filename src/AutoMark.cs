/*
 * Provides a control for choosing a product, plus three small support types. The control binds a
 * device list from DeviceCatalog. Each device change rebinds the page list and the option list,
 * shows or hides the option check boxes, resizes the control and notifies listeners added through
 * AddSelectionChanged. Choosing an option copies its flags into check boxes the user cannot click.
 * The BytesProvider entry instead clears the boxes and lets the user tick them. BuildOptionBytes
 * encodes the boxes as two ASCII characters, which BuildOutputName splices into the device's
 * option code; FeatureFlags3 and JobOptions hold default answers and plain fields, and PresetSizes
 * shares eight fixed ConfigSource instances.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public partial class FeatureFlags3 : ChannelOptions
{
    /// <summary>
    /// Each capability query in this part of the class returns false, so a subclass enables one
    /// only by overriding it.
    /// </summary>
    public virtual bool SupportsExport()
    {
        return false;
    }
    public virtual bool SupportsImport()
    {
        return false;
    }
    public virtual bool SupportsPrint()
    {
        return false;
    }
    public virtual bool SupportsPreview()
    {
        return false;
    }
    public virtual bool SupportsUndo()
    {
        return false;
    }
    public virtual bool SupportsRedo()
    {
        return false;
    }
    public virtual bool SupportsSearch()
    {
        return false;
    }
    public virtual bool SupportsFilter()
    {
        return false;
    }
    public virtual bool SupportsSort()
    {
        return false;
    }
    public virtual bool SupportsGroup()
    {
        return false;
    }
    public virtual bool SupportsMerge()
    {
        return false;
    }
    /// <summary>
    /// Returns true when IsPending or IsReadOnly does; IsReadOnly is consulted only when IsPending
    /// returns false.
    /// </summary>
    public bool CheckReady()
    {
        if (IsPending())
        {
            return true;
        }
        return IsReadOnly();
    }
    public virtual bool IsPending()
    {
        return false;
    }
    public virtual bool IsReadOnly()
    {
        return false;
    }
    public virtual bool AllowsCopy()
    {
        return false;
    }
    public virtual bool AllowsPaste()
    {
        return false;
    }
    public virtual bool AllowsCut()
    {
        return false;
    }
    public virtual bool AllowsDelete()
    {
        return false;
    }
    public virtual bool AllowsRename()
    {
        return false;
    }
    public virtual bool AllowsMove()
    {
        return false;
    }
    public virtual bool AllowsLink()
    {
        return false;
    }
    public virtual bool AllowsShare()
    {
        return false;
    }
    public virtual bool AllowsPrintJob()
    {
        return false;
    }
    public virtual bool AllowsEmail()
    {
        return false;
    }
    public virtual bool AllowsArchive()
    {
        return false;
    }
    public virtual bool AllowsRestore()
    {
        return false;
    }
    public virtual bool AllowsLock()
    {
        return false;
    }
    public virtual bool AllowsUnlock()
    {
        return false;
    }
    public virtual bool AllowsComment()
    {
        return false;
    }
    public virtual bool AllowsTagging()
    {
        return false;
    }
    public virtual bool AllowsFavorite()
    {
        return false;
    }
}


/// <summary>
/// Lays out labels on the left and, on the right, the device, page and option lists and five check
/// boxes. Callers read the result through GetOutputName or GetOptionBytes once a device and a page
/// are selected.
/// </summary>
public sealed class ProductSelector : UserControl
{
    /// <summary>
    /// True while the BytesProvider entry is selected and the check boxes accept clicks. The next
    /// option change resets it and makes the boxes unclickable again.
    /// </summary>
    private bool _isCustomOption = false;
    private string _deviceName;
    /// <summary>
    /// Listener list for the selection notification, changed only through AddSelectionChanged and
    /// RemoveSelectionChanged and invoked by both combo box handlers.
    /// </summary>
    private ProductSelector.SelectionChangedHandler OnSelectedProductChanged;

    //容器
    private System.ComponentModel.IContainer components = null;

    //TableLayoutPanle控件
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    //Label控件
    private System.Windows.Forms.Label labelDevice;
    private System.Windows.Forms.Label labelPage;
    private System.Windows.Forms.Label labelBatch;

    //comboBox控件
    private System.Windows.Forms.ComboBox comboBoxDevice;
    private System.Windows.Forms.ComboBox comboBoxPage;

    //CheckBoxe控件
    private System.Windows.Forms.CheckBox gpsInfo;
    private System.Windows.Forms.CheckBox checkBoxLogInformation;
    private System.Windows.Forms.CheckBox checkBoxUpend;
    private System.Windows.Forms.CheckBox checkBoxWorkAlone;
    private System.Windows.Forms.ComboBox batch;
    private System.Windows.Forms.CheckBox checkBoxTravel;

    //声明委托
    public delegate void SelectionChangedHandler(string productOption, ConfigSource config);

    /// <summary>
    /// Combines the listener into a new delegate and swaps it in with CompareExchange. If another
    /// thread replaced the field after it was read, the returned value differs from previous, and
    /// the loop retries with the newer list.
    /// </summary>
    public void AddSelectionChanged(ProductSelector.SelectionChangedHandler listener)
    {
        ProductSelector.SelectionChangedHandler handler = OnSelectedProductChanged;
        ProductSelector.SelectionChangedHandler previous;
        do
        {
            previous = handler;
            ProductSelector.SelectionChangedHandler value = (ProductSelector.SelectionChangedHandler)System.Delegate.Combine(previous, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref OnSelectedProductChanged, value, previous);
        }
        while (handler != previous);
    }
    /// <summary>
    /// Uses the same retry loop as AddSelectionChanged; Delegate.Remove takes out the last
    /// occurrence of the listener and leaves the list unchanged when the listener is absent.
    /// </summary>
    public void RemoveSelectionChanged(ProductSelector.SelectionChangedHandler listener)
    {
        ProductSelector.SelectionChangedHandler handler = OnSelectedProductChanged;
        ProductSelector.SelectionChangedHandler previous;
        do
        {
            previous = handler;
            ProductSelector.SelectionChangedHandler value = (ProductSelector.SelectionChangedHandler)System.Delegate.Remove(previous, listener);
            handler = System.Threading.Interlocked.CompareExchange(ref OnSelectedProductChanged, value, previous);
        } while (handler != previous);
    }

    //构造函数,里面的东西就是创建了一个类似蓝图之类的地方
    public ProductSelector()
    {
        this.InitializeComponent();
    }

    //获取输出名称
    public string GetOutputName()
    {
        return this.BuildOutputName();
    }

    //获取device
    public DeviceDescriptor GetSelectedProduct()
    {
        // Null when no device is selected.
        return this.comboBoxDevice.SelectedItem as DeviceDescriptor;
    }
    //设置device
    public void SelectProduct(DeviceDescriptor device)
    {
        // FindString matches the first item whose display text starts with the name, ignoring
        // case; with no match the current device stays selected. The device must not be null. A
        // new index runs comboBoxDevice_SelectedIndexChanged, which rebinds the other lists.
        int num = comboBoxDevice.FindString(device.ProductName);
        if (num != -1)
        {
            comboBoxDevice.SelectedIndex = num;
        }
    }

    //获取paper
    public ConfigSource GetSelectedDescription()
    {
        return this.comboBoxPage.SelectedItem as ConfigSource;
    }
    //设置paper
    public void SelectDescription(ConfigSource config)
    {
        // Uses the same prefix match on the page list; a new index runs
        // comboBoxPage_SelectedIndexChanged and so notifies listeners.
        int num = comboBoxPage.FindString(config.Description);
        if (num != -1)
        {
            comboBoxPage.SelectedIndex = num;
        }
    }

    //获取_newProductOption
    public byte[] GetOptionBytes()
    {
        return this.BuildOptionBytes();
    }
    //设置_newProductOption
    public void SelectVariant(ServiceProfile profile)
    {
        // Needs a selected device, since GetSelectedProduct would otherwise return null here.
        // Setting the index runs batch_SelectedIndexChanged first. OptionSelect then writes the
        // passed profile's flags, so they replace whatever that handler set, including the cleared
        // boxes of the BytesProvider entry.
        if (GetSelectedProduct().IsHasProductOptions())
        {
            int num = batch.FindString(profile.Description);
            if (num != -1)
            {
                batch.SelectedIndex = num;
                OptionSelect(profile);
            }
        }
    }

    //获取_paperIndex
    public int GetDescriptionIndex()
    {
        // -1 when no page is selected.
        return this.comboBoxPage.SelectedIndex;
    }
    //获取_deviceIndex
    public int GetProductIndex()
    {
        return this.comboBoxDevice.SelectedIndex;
    }

    public bool AllowsSelection()
    {
        return true;
    }
    //设置启用状态
    public void SetEnabled(bool enabled)
    {
        this.SetControlsEnabled(enabled);
    }

    private void ProductSelector_Load(object sender, EventArgs e)
    {
        this.labelDevice.Text = ResourceText.GetText(4609);
        this.labelPage.Text = ResourceText.GetText(4610);
        this.labelBatch.Text = ResourceText.GetText(4612) + StringTable.Get(1570187838);
        this.comboBoxDevice.DisplayMember = StringTable.Get(1570187814);
        // Binding the list already selects its first device, so the device handler runs here even
        // when the saved index is not used.
        this.comboBoxDevice.DataSource = DeviceCatalog.GetSortedEnabledDevices();
        // Setting the restored index fires comboBoxDevice_SelectedIndexChanged, which fills the
        // other lists. A saved index past the end of the list keeps the first device.
        if (BFDX.DP015P2.Properties.Settings.Default.BatchLastModel < this.comboBoxDevice.Items.Count)
        {
            this.comboBoxDevice.SelectedIndex = BFDX.DP015P2.Properties.Settings.Default.BatchLastModel;
        }
        this.gpsInfo.Text = ResourceText.GetText(4614);
        this.checkBoxLogInformation.Text = ResourceText.GetText(4615);
        this.checkBoxWorkAlone.Text = ResourceText.GetText(4617);
        this.checkBoxTravel.Text = ResourceText.GetText(1328);

        // Runs after the device and option handlers, so the check boxes leave Load unclickable
        // whatever those handlers set.
        this.setCheckAutoCheck(false);
    }

    //comboBoxDevice 产生选择变化
    private void comboBoxDevice_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Null once the device list is empty or unbound; the page list is then cleared and no
        // listener is notified.
        DeviceDescriptor device = this.comboBoxDevice.SelectedItem as DeviceDescriptor;
        if (device == null)
        {
            this.comboBoxPage.DataSource = null;
            return;
        }

        //comboBoxPage的东西就成了这台设备所有的规格
        this.comboBoxPage.DisplayMember = StringTable.Get(1570187860);
        this.comboBoxPage.DataSource = device.DeviceAllPapers();
        //如果选择不会，那我们就选中第一个
        if (this.comboBoxPage.SelectedItem == null)
        {
            // Keeps a page selected when binding left none.
            this.comboBoxPage.SelectedIndex = 0;
        }

        //如果这个东西支持选项
        if (device.IsHasProductOptions())
        {
            //显示有关选项的东西
            this.labelBatch.Visible = (this.batch.Visible = device.IsRoamOption());
            // The four option boxes and the option list appear only for roam-option devices;
            // checkBoxTravel's visibility is decided separately just below.
            this.gpsInfo.Visible = (this.checkBoxLogInformation.Visible = (this.checkBoxUpend.Visible = (this.checkBoxWorkAlone.Visible = device.IsRoamOption())));
            // For phone-option devices the upend box gets a different caption and the travel box
            // is hidden.
            if (device.voteOptionsForPhone())
            {
                this.checkBoxUpend.Text = ResourceText.GetText(4623);
                this.checkBoxTravel.Visible = false;
            }
            else
            {
                this.checkBoxUpend.Text = ResourceText.GetText(4616);
                this.checkBoxTravel.Visible = true;
            }
            //创建IO种类的列表
            List<ServiceProfile> list = new List<ServiceProfile>();
            list.AddRange(device.allOptions());
            list.Add(ProviderRegistry.BytesProvider);
            this.batch.DisplayMember = StringTable.Get(1570187860);
            this.batch.ValueMember = StringTable.Get(1570187850);
            this.batch.DataSource = list;
            this.batch.SelectedIndex = (this.batch.Items.Count - 2);
            if (device.IsHasProductOptions())
            {
                if (!device.IsRoamOption())
                {
                    // For devices without the roam option, the selection comes from the device's
                    // current option code instead of the Count - 2 default.
                    ServiceProfile option = DeviceCatalog.ParseDeviceType(device.GetNewProductOption());
                    if (option.Name == ProviderRegistry.BytesProvider.Name)
                    {
                        // Selecting the last entry runs batch_SelectedIndexChanged, which starts
                        // custom editing and clears the boxes. OptionSelect afterwards restores
                        // the flags parsed from the code, so this order matters.
                        this.batch.SelectedIndex = (this.batch.Items.Count - 1);
                        this.OptionSelect(option);
                    }
                    else
                    {
                        // Matches against the ValueMember set above. If no entry has this code and
                        // nothing stays selected, the null check below selects index 0.
                        this.batch.SelectedValue = option.Code;
                    }
                }
            }
            if (device.IsRoamOption())
            {
                // Roam-option devices show the option rows and need the taller size; otherwise
                // only the device and page rows are visible.
                base.Size = new Size(310, 190);
            }
            else
            {
                base.Size = new Size(310, 60);
            }
            if (this.batch.SelectedItem == null)
            {
                this.batch.SelectedIndex = 0;
            }
        }
        else
        {
            // Devices without options hide every option control and shrink to the two-row size.
            this.labelBatch.Visible = (this.batch.Visible = false);
            this.gpsInfo.Visible = (this.checkBoxLogInformation.Visible = (this.checkBoxUpend.Visible = (this.checkBoxWorkAlone.Visible = (this.checkBoxTravel.Visible = false))));
            base.Size = new Size(310, 60);
        }

        //选择了一个不一样的设备
        if (this.OnSelectedProductChanged != null)
        {
            // Listeners receive the device's stored option code, not the one rebuilt from the
            // check boxes, and the page may be null.
            this.OnSelectedProductChanged(device.GetNewProductOption(), this.comboBoxPage.SelectedItem as ConfigSource);
        }
    }

    //batch产生选项变化
    private void batch_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Leaving the BytesProvider entry makes the check boxes unclickable again before the new
        // profile's flags are applied.
        if (this._isCustomOption)
        {
            this._isCustomOption = false;
            this.setCheckAutoCheck(false);
        }
        this.batch.SelectedValue.ToString();
        ServiceProfile ioSelected = this.batch.SelectedItem as ServiceProfile;
        // Entries are compared by Code. The BytesProvider entry carries no flags to copy, so it
        // switches to manual editing instead.
        if (ioSelected.Code == ProviderRegistry.BytesProvider.Code)
        {
            this.BeginCustomEdit();
            return;
        }
        this.OptionSelect(ioSelected);
    }

    //选项选择的时候做什么
    private void OptionSelect(ServiceProfile profile)
    {
        // While AutoCheck is off, clicks do not toggle the boxes, so they keep showing the flags
        // set here.
        this.gpsInfo.Checked = profile.GPSFunction;
        this.checkBoxLogInformation.Checked = profile.RecordFunction;
        this.checkBoxUpend.Checked = profile.UpendFunction;
        this.checkBoxWorkAlone.Checked = profile.WorkAloneFunction;
        this.checkBoxTravel.Checked = profile.RoamFunction;
    }

    private void BeginCustomEdit()
    {
        // Set before the boxes change, so that the next option change locks them again. The four
        // option flags start cleared.
        this._isCustomOption = true;
        this.setCheckAutoCheck(true);
        this.checkBoxLogInformation.Checked = false;
        this.gpsInfo.Checked = false;
        this.checkBoxUpend.Checked = false;
        this.checkBoxWorkAlone.Checked = false;
        DeviceDescriptor device = this.comboBoxDevice.SelectedItem as DeviceDescriptor;
        if (device != null)
        {
            //看是否启动漫游并依此改变状态
            this.checkBoxTravel.Checked = device.enableRoam();
        }
    }

    /// <summary>
    /// With AutoCheck false, a click does not toggle a box, but code can still set Checked.
    /// </summary>
    private void setCheckAutoCheck(bool autoCheck)
    {
        this.checkBoxLogInformation.AutoCheck = autoCheck;
        this.gpsInfo.AutoCheck = autoCheck;
        this.checkBoxUpend.AutoCheck = autoCheck;
        this.checkBoxWorkAlone.AutoCheck = autoCheck;
        this.checkBoxTravel.AutoCheck = autoCheck;
    }

    /// <summary>
    /// Affects all three lists and all five check boxes; the labels are left as they are.
    /// </summary>
    private void SetControlsEnabled(bool enabled)
    {
        this.comboBoxDevice.Enabled = enabled;
        this.comboBoxPage.Enabled = enabled;
        this.batch.Enabled = enabled;
        this.gpsInfo.Enabled = enabled;
        this.checkBoxLogInformation.Enabled = enabled;
        this.checkBoxUpend.Enabled = enabled;
        this.checkBoxWorkAlone.Enabled = enabled;
        this.checkBoxTravel.Enabled = enabled;
    }

    /// <summary>
    /// Returns null when no page is selected; otherwise a device must be selected too.
    /// </summary>
    private string BuildOutputName()
    {
        DeviceDescriptor device = this.comboBoxDevice.SelectedItem as DeviceDescriptor;
        ConfigSource config = this.comboBoxPage.SelectedItem as ConfigSource;
        if (config != null)
        {
            if (device.IsHasProductOptions())
            {
                byte[] array = this.BuildOptionBytes();
                // Replaces the last Clipboard.CodeLength characters of the device's option code
                // with the two ASCII characters from BuildOptionBytes. If CodeLength is longer than the
                // code, Substring throws.
                return device.GetNewProductOption().Substring(0, device.GetNewProductOption().Length - Clipboard.CodeLength) + Encoding.ASCII.GetString(array);
            }
            // Devices without options use their option code unchanged.
            return device.GetNewProductOption();
        }
        return null;
    }

    private byte[] BuildOptionBytes()
    {
        // Both characters start as ASCII '0' (48). The second collects the four option boxes as
        // bits in its low nibble: ORing in '1', '2', '4' or '8' (49, 50, 52, 56) adds only 1, 2, 4
        // or 8, because they share 48's high bits. For example, GPS plus upend gives 48 | 49 | 52
        // = 53, which is '5'. Travel turns the first character into '1', so travel with GPS and
        // upend yields "15".
        byte[] optionBytes = new byte[2];
        optionBytes[0] = 48;
        optionBytes[1] = 48;
        if (this.gpsInfo.Checked)
        {
            optionBytes[1] |= 49;
        }
        if (this.checkBoxLogInformation.Checked)
        {
            optionBytes[1] |= 50;
        }
        if (this.checkBoxUpend.Checked)
        {
            optionBytes[1] |= 52;
        }
        if (this.checkBoxWorkAlone.Checked)
        {
            optionBytes[1] |= 56;
        }
        if (this.checkBoxTravel.Checked)
        {
            optionBytes[0] = 49;
        }
        return optionBytes;
    }

    private void comboBoxPage_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Page changes notify listeners only when both a device and a page are selected; a null
        // page returns without notifying.
        DeviceDescriptor device = this.comboBoxDevice.SelectedItem as DeviceDescriptor;
        if (device == null)
        {
            return;
        }
        if (this.OnSelectedProductChanged != null)
        {
            ConfigSource config = this.comboBoxPage.SelectedItem as ConfigSource;
            if (config == null)
            {
                return;
            }
            // As in the device handler, the option code passed is the device's stored one, not the
            // result of BuildOutputName.
            this.OnSelectedProductChanged(device.GetNewProductOption(), config);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the components container only when disposing and when it exists; the base call
        // disposes the control and its children.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a docked, auto-sizing table with two columns and nine rows. Labels go in column 0,
    /// and the lists and check boxes in column 1, rows 0 to 7; the last row is fixed at 20 pixels.
    /// ProductSelector_Load overwrites the captions set here, except checkBoxUpend's, which only
    /// the device handler changes.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.labelDevice = new System.Windows.Forms.Label();
        this.labelPage = new System.Windows.Forms.Label();
        this.comboBoxDevice = new System.Windows.Forms.ComboBox();
        this.comboBoxPage = new System.Windows.Forms.ComboBox();
        this.labelBatch = new System.Windows.Forms.Label();
        this.checkBoxUpend = new System.Windows.Forms.CheckBox();
        this.checkBoxLogInformation = new System.Windows.Forms.CheckBox();
        this.gpsInfo = new System.Windows.Forms.CheckBox();
        this.checkBoxWorkAlone = new System.Windows.Forms.CheckBox();
        this.batch = new System.Windows.Forms.ComboBox();
        this.checkBoxTravel = new System.Windows.Forms.CheckBox();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.labelDevice, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.labelPage, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.comboBoxDevice, 1, 0);
        this.tableLayoutPanel1.Controls.Add(this.comboBoxPage, 1, 1);
        this.tableLayoutPanel1.Controls.Add(this.labelBatch, 0, 2);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxUpend, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxLogInformation, 1, 4);
        this.tableLayoutPanel1.Controls.Add(this.gpsInfo, 1, 3);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxWorkAlone, 1, 6);
        this.tableLayoutPanel1.Controls.Add(this.batch, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.checkBoxTravel, 1, 7);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 9;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(310, 194);
        this.tableLayoutPanel1.TabIndex = 3;
        // 
        // labelDevice
        // 
        this.labelDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labelDevice.AutoSize = true;
        this.labelDevice.Location = new System.Drawing.Point(57, 7);
        this.labelDevice.Name = "labelDevice";
        this.labelDevice.Size = new System.Drawing.Size(35, 12);
        this.labelDevice.TabIndex = 0;
        this.labelDevice.Text = "label1";
        // 
        // labelPage
        // 
        this.labelPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labelPage.AutoSize = true;
        this.labelPage.Location = new System.Drawing.Point(3, 33);
        this.labelPage.Name = "labelPage";
        this.labelPage.Size = new System.Drawing.Size(89, 12);
        this.labelPage.TabIndex = 1;
        this.labelPage.Text = "规格类别(KBN)：";
        // 
        // comboBoxDevice
        // 
        this.comboBoxDevice.Dock = System.Windows.Forms.DockStyle.Fill;
        this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxDevice.FormattingEnabled = true;
        this.comboBoxDevice.Location = new System.Drawing.Point(98, 3);
        this.comboBoxDevice.Name = "comboBoxDevice";
        this.comboBoxDevice.Size = new System.Drawing.Size(209, 20);
        this.comboBoxDevice.TabIndex = 0;
        this.comboBoxDevice.SelectedIndexChanged += new System.EventHandler(this.comboBoxDevice_SelectedIndexChanged);
        // 
        // comboBoxPage
        // 
        this.comboBoxPage.Dock = System.Windows.Forms.DockStyle.Fill;
        this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBoxPage.FormattingEnabled = true;
        this.comboBoxPage.Location = new System.Drawing.Point(98, 29);
        this.comboBoxPage.Name = "comboBoxPage";
        this.comboBoxPage.Size = new System.Drawing.Size(209, 20);
        this.comboBoxPage.TabIndex = 1;
        this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage_SelectedIndexChanged);
        // 
        // labelBatch
        // 
        this.labelBatch.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.labelBatch.AutoSize = true;
        this.labelBatch.Location = new System.Drawing.Point(33, 59);
        this.labelBatch.Name = "labelBatch";
        this.labelBatch.Size = new System.Drawing.Size(59, 12);
        this.labelBatch.TabIndex = 13;
        this.labelBatch.Text = "批次类型：";
        // 
        // checkBoxUpend
        // 
        this.checkBoxUpend.AutoSize = true;
        this.checkBoxUpend.Location = new System.Drawing.Point(98, 125);
        this.checkBoxUpend.Name = "fanzhuang";
        this.checkBoxUpend.Size = new System.Drawing.Size(72, 16);
        this.checkBoxUpend.TabIndex = 17;
        this.checkBoxUpend.Text = "批次卡";
        this.checkBoxUpend.UseVisualStyleBackColor = true;
        // 
        // checkBoxLogInformation
        // 
        this.checkBoxLogInformation.AutoSize = true;
        this.checkBoxLogInformation.Location = new System.Drawing.Point(98, 103);
        this.checkBoxLogInformation.Name = "checkBoxLogInformation";
        this.checkBoxLogInformation.Size = new System.Drawing.Size(48, 16);
        this.checkBoxLogInformation.TabIndex = 17;
        this.checkBoxLogInformation.Text = "标记";
        this.checkBoxLogInformation.UseVisualStyleBackColor = true;
        // 
        // gpsInfo
        // 
        this.gpsInfo.AutoSize = true;
        this.gpsInfo.Location = new System.Drawing.Point(98, 81);
        this.gpsInfo.Name = "gpsInfo";
        this.gpsInfo.Size = new System.Drawing.Size(42, 16);
        this.gpsInfo.TabIndex = 17;
        this.gpsInfo.Text = "GPS";
        this.gpsInfo.UseVisualStyleBackColor = true;
        // 
        // checkBoxWorkAlone
        // 
        this.checkBoxWorkAlone.AutoSize = true;
        this.checkBoxWorkAlone.Location = new System.Drawing.Point(98, 147);
        this.checkBoxWorkAlone.Name = "checkBoxWorkAlone";
        this.checkBoxWorkAlone.Size = new System.Drawing.Size(96, 16);
        this.checkBoxWorkAlone.TabIndex = 18;
        this.checkBoxWorkAlone.Text = "独立操作细码";
        this.checkBoxWorkAlone.UseVisualStyleBackColor = true;
        // 
        // batch
        // 
        this.batch.Dock = System.Windows.Forms.DockStyle.Fill;
        this.batch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.batch.FormattingEnabled = true;
        this.batch.Location = new System.Drawing.Point(98, 55);
        this.batch.Name = "batch";
        this.batch.Size = new System.Drawing.Size(209, 20);
        this.batch.TabIndex = 19;
        this.batch.SelectedIndexChanged += new System.EventHandler(this.batch_SelectedIndexChanged);
        // 
        // checkBoxTravel
        // 
        this.checkBoxTravel.AutoSize = true;
        this.checkBoxTravel.Location = new System.Drawing.Point(98, 169);
        this.checkBoxTravel.Name = "checkBoxTravel";
        this.checkBoxTravel.Size = new System.Drawing.Size(48, 16);
        this.checkBoxTravel.TabIndex = 18;
        this.checkBoxTravel.Text = "漫游";
        this.checkBoxTravel.UseVisualStyleBackColor = true;
        // 
        // ProductSelector
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "AutoMark_Par_VersionControl";
        this.Size = new System.Drawing.Size(310, 194);
        this.Load += new System.EventHandler(this.ProductSelector_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}


/// <summary>
/// Holds a title, two flags, an entry array and two indices. The setters store values without
/// checks, and the array is kept by reference.
/// </summary>
internal sealed class JobOptions : Producer
{
    private string _title;
    private bool _isEnabled;
    private bool _isHidden;
    private JobEntry[] _entries;
    /// <summary>
    /// -1 stands for no selection; both indices start there.
    /// </summary>
    private int _selectedIndex = -1;
    private int _lastIndex = -1;

    public JobOptions()
    {
    }

    public string GetTitle()
    {
        return this._title;
    }
    public void SetTitle(string value)
    {
        this._title = value;
    }

    public bool GetIsEnabled()
    {
        return this._isEnabled;
    }
    public void SetIsEnabled(bool value)
    {
        this._isEnabled = value;
    }

    public bool GetIsHidden()
    {
        return this._isHidden;
    }
    public void SetIsHidden(bool value)
    {
        this._isHidden = value;
    }

    public JobEntry[] GetEntries()
    {
        return this._entries;
    }
    public void SetEntries(JobEntry[] value)
    {
        this._entries = value;
    }

    public int GetSelectedIndex()
    {
        return this._selectedIndex;
    }
    public void SetSelectedIndex(int value)
    {
        this._selectedIndex = value;
    }

    public int GetLastIndex()
    {
        return this._lastIndex;
    }
    public void SetLastIndex(int value)
    {
        this._lastIndex = value;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override ItemKind Produce()
    {
        return default(ItemKind);
    }
}


/// <summary>
/// Holds eight fixed sizes created once. Each getter returns the same shared instance on every
/// call, so all callers see one object per size.
/// </summary>
internal static class PresetSizes
{

    /// <summary>
    /// Runs before any getter is first used, so no getter returns an unassigned field.
    /// </summary>
    static PresetSizes()
    {
        _size400x480 = new ConfigSource(400, 480);
        _size400x470 = new ConfigSource(400, 470);
        _size350x390 = new ConfigSource(350, 390);
        _size350x400 = new ConfigSource(350, 400);
        _size136x174 = new ConfigSource(136, 174);
        _size400x430 = new ConfigSource(400, 430);
        _size450x520 = new ConfigSource(450, 520);
        _size430x480 = new ConfigSource(430, 480);
    }

    //400 480
    public static ConfigSource GetLargeSize()
    {
        return _size400x480;
    }

    //400 470
    public static ConfigSource GetMediumSize()
    {
        return _size400x470;
    }

    //400 430
    public static ConfigSource GetWideSize()
    {
        return _size400x430;
    }

    //350 390
    public static ConfigSource GetCompactSize()
    {
        return _size350x390;
    }

    //350 400
    public static ConfigSource GetStandardSize()
    {
        return _size350x400;
    }

    //136 174
    public static ConfigSource GetTinySize()
    {
        return _size136x174;
    }

    //450 520
    public static ConfigSource GetXlSize()
    {
        return _size450x520;
    }

    //430 480
    public static ConfigSource GetTallSize()
    {
        return _size430x480;
    }



    //规格的代码
    private static ConfigSource _size400x480;
    private static ConfigSource _size400x470;
    private static ConfigSource _size350x390;
    private static ConfigSource _size350x400;
    private static ConfigSource _size136x174;
    private static ConfigSource _size400x430;
    private static ConfigSource _size450x520;
    private static ConfigSource _size430x480;
}
