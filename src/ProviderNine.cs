/*
 * Describes one device profile and edits per-entry settings for it. SettingsPanel is a WinForms
 * control: once its handle exists, Load shows or hides each input row according to the Arena built
 * in the constructor. CurrentEntry(entry) then copies a ConfigEntry into the inputs, and the
 * Validated event writes them back; both paths use the same three Arena checks, so hidden inputs
 * are neither filled nor read. KeyCodeMap builds key-and-label lists for combo-box binding and
 * converts key strings to and from a list of literal characters and two-character codes, and that
 * list to and from bytes. Its parse, format, encode and decode methods all go through
 * ParseKeyString or FormatKeyString, so a change to the string layout there changes every
 * conversion.
 */
using System;

/// <summary>
/// Profile whose values are all set in the constructor, with the GPS, upend and roam flags all
/// true.
/// </summary>
public sealed class ProviderNine : ServiceProfile
{
    public ProviderNine()
    {
        this.Name = "H2DM-1000-B";
        this.Code = "0x46415028";
        this.GPSFunction = true;
        this.UpendFunction = true;
        this.RoamFunction = true;
        // The format string takes Name as {0} and, as {1}, three lines joined by
        // Environment.NewLine, each passed to Uil.LanguageSelect as a Chinese and an English text.
        this.Description = string.Format("skin/DM-1000-B{0}.dll{1}", this.Name,
                           Uil.LanguageSelect("通過Android App實現GPS定位:當前收發裝備支持獲取實時GPS經緯度。",
                                              "Realize GPS positioning through the Android App: The current transceiver equipment supports the acquisition of real-time GPS latitude and longitude.") +
                           Environment.NewLine +
                           Uil.LanguageSelect("倒扣標記檢測:收發器分別進入在本操作堂需作倒扣確認的裝備,系統自動校驗和配對。",
                                              "Detection of deduction mark: The transceivers respectively enter the equipment that needs to be buckled and confirmed in this operation hall, and the system automatically checks and pairs it.") +
                           Environment.NewLine +
                           Uil.LanguageSelect("倒扣標記檢測適用於雙收發器,不推薦單收發器作此專項檢測。",
                                              "Deduction mark detection is suitable for dual transceiver, single transceiver is not recommended for this special detection."));
    }
}

/// <summary>
/// Holds at most one ConfigEntry at a time and changes it only in SaveEntry, so edits reach the
/// entry only after the panel is validated.
/// </summary>
public sealed class SettingsPanel : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Stored from the constructor; LoadEntry asks its registrar for the baud-rate list each time
    /// an entry is loaded.
    /// </summary>
    private AppContext appContext;
    /// <summary>
    /// Entry being edited; null until CurrentEntry(entry) is called, and LoadEntry and SaveEntry do
    /// nothing while it is null.
    /// </summary>
    private ConfigEntry currentEntry;
    /// <summary>
    /// Built once in the constructor; its HasSelection, HasLimit and HasEnabled results decide
    /// which of the three input rows are shown, loaded and saved.
    /// </summary>
    private Arena arena;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label markLevelLabel;
    private System.Windows.Forms.TableLayoutPanel layoutPanel;
    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.CheckBox coordinatesCheckBox;
    private BFDX.Windows.Forms.ExNumericUpDown markLevelUpDown;
    private System.Windows.Forms.Label baudRateLabel;
    private System.Windows.Forms.ComboBox baudRateComboBox;

    public ConfigEntry CurrentEntry()
    {
        return this.currentEntry;
    }

    /// <summary>
    /// Loading happens at once, but LoadEntry does nothing while no handle exists, so an entry set
    /// before the panel is shown is not displayed until it is set again.
    /// </summary>
    public void CurrentEntry(ConfigEntry entry)
    {
        this.currentEntry = entry;
        this.LoadEntry();
    }

    /// <summary>
    /// Load runs once the handle exists, the first moment UpdateLabels can take effect, since it
    /// also returns early without a handle.
    /// </summary>
    private void SettingsPanel_Load(object sender, System.EventArgs e)
    {
        UpdateLabels();
    }

    /// <summary>
    /// Validated fires after the control passes validation as focus leaves it, and this is the only
    /// place edits are copied back into the entry.
    /// </summary>
    private void SettingsPanel_Validated(object sender, System.EventArgs e)
    {
        this.SaveEntry();
    }

    /// <summary>
    /// Only a TableLayoutPanel sender is acted on; for any other sender the as-cast gives null and
    /// the click is ignored.
    /// </summary>
    private void layoutPanel_Click(object sender, System.EventArgs e)
    {
        System.Windows.Forms.TableLayoutPanel tableLayoutPanel = sender as System.Windows.Forms.TableLayoutPanel;
        if (tableLayoutPanel != null)
        {
            tableLayoutPanel.Select();
        }
    }

    private void UpdateLabels()
    {
        // Called off the UI thread, the method re-runs itself through Invoke, which waits for the
        // UI thread to run it, then returns so the body runs only once.
        if (base.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(UpdateLabels);
            base.Invoke(method);
            return;
        }
        if (base.IsHandleCreated)
        {
            // Layout is suspended on both the grid and the panel so the several Visible changes
            // below lead to one layout pass at the ResumeLayout and PerformLayout calls.
            this.layoutPanel.SuspendLayout();
            base.SuspendLayout();
            bool visible = this.arena.HasSelection();
            this.baudRateComboBox.Visible = visible;
            this.baudRateLabel.Visible = visible;
            this.baudRateLabel.Text = Uil.LanguageSelect("波特率︰", "Baud rate:");
            // These member names must match the Key and Value properties of KeyValuePair, which
            // GetBaudRates's list is bound as.
            this.baudRateComboBox.ValueMember = "Key";
            this.baudRateComboBox.DisplayMember = "Value";
            // The mark-level label and up-down share one visibility value through a chained
            // assignment.
            this.markLevelLabel.Visible = (this.markLevelUpDown.Visible = this.arena.HasLimit());
            this.markLevelLabel.Text = Uil.LanguageSelect("標記電平︰", "Mark level:");
            this.markLevelUpDown.MinimumText = Uil.LanguageSelect("無定義", "Undefined");
            this.coordinatesCheckBox.Visible = this.arena.HasEnabled();
            this.coordinatesCheckBox.Text = Uil.LanguageSelect("經緯度", "Latitude and longitude");
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    private void LoadEntry()
    {
        // Same thread hand-off as UpdateLabels.
        if (base.InvokeRequired)
        {
            System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(LoadEntry);
            base.Invoke(method);
            return;
        }
        if (base.IsHandleCreated && this.currentEntry != null)
        {
            this.titleLabel.Text = this.currentEntry.DisplayName();
            // The list is bound before the selection is set, because SelectedValue is matched
            // against the bound items' Key values.
            this.baudRateComboBox.DataSource = this.appContext.GetRegistrar().GetBaudRates(false, true);
            if (this.arena.HasSelection())
            {
                this.baudRateComboBox.SelectedValue = this.currentEntry.SelectedId();
                // When SelectedId matches no Key, SelectedValue reads back null; falling back to
                // index 0 keeps an item selected, which SaveEntry needs because it unboxes
                // SelectedValue to int. Example: a SelectedId found in no item selects whatever
                // item is first in the list.
                if (this.baudRateComboBox.SelectedValue == null && this.baudRateComboBox.Items.Count > 0)
                {
                    this.baudRateComboBox.SelectedIndex = 0;
                }
            }
            if (this.arena.HasLimit())
            {
                // The stored int becomes a decimal; InitializeComponent gives the up-down a
                // Maximum of 5100 and an Increment of 20.
                this.markLevelUpDown.Value = (decimal)this.currentEntry.Limit();
            }
            if (this.arena.HasEnabled())
            {
                this.coordinatesCheckBox.Checked = System.Convert.ToBoolean(this.currentEntry.GpsEnabled());
            }
        }
    }

    private void SaveEntry()
    {
        if (this.currentEntry != null)
        {
            if (this.arena.HasSelection())
            {
                // The cast unboxes SelectedValue, so a selected item with an int Key must exist
                // whenever HasSelection is true; LoadEntry's index-0 fallback provides one.
                this.currentEntry.SelectedId((int)this.baudRateComboBox.SelectedValue);
            }
            if (this.arena.HasLimit())
            {
                // The cast truncates the decimal to int; with Increment 20 the spin buttons move
                // in steps of 20, for example from 100 to 120.
                this.currentEntry.Limit((int)this.markLevelUpDown.Value);
            }
            if (this.arena.HasEnabled())
            {
                this.currentEntry.GpsEnabled(this.coordinatesCheckBox.Checked);
            }
        }
    }

    /// <summary>
    /// The arena is created before InitializeComponent so it exists when Load later calls
    /// UpdateLabels; the context passed by ref is only stored here.
    /// </summary>
    internal SettingsPanel(ref AppContext context)
    {
        this.appContext = context;
        this.arena = context.GetFactory().CreateArena();
        this.InitializeComponent();
    }

    /// <summary>
    /// The designer's component container is disposed only when disposing is true, that is on an
    /// explicit Dispose call.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a four-column grid whose two 50% outer columns center the label column and the input
    /// column, with 20-pixel empty rows above and below the three input rows; the label texts set
    /// here are replaced by UpdateLabels.
    /// </summary>
    private void InitializeComponent()
    {
        this.markLevelLabel = new System.Windows.Forms.Label();
        this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.coordinatesCheckBox = new System.Windows.Forms.CheckBox();
        this.markLevelUpDown = new BFDX.Windows.Forms.ExNumericUpDown();
        this.baudRateLabel = new System.Windows.Forms.Label();
        this.baudRateComboBox = new System.Windows.Forms.ComboBox();
        this.titleLabel = new System.Windows.Forms.Label();
        this.layoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.markLevelUpDown).BeginInit();
        this.SuspendLayout();
        // 
        // markLevelLabel
        // 
        this.markLevelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.markLevelLabel.AutoSize = true;
        this.markLevelLabel.Location = new System.Drawing.Point(80, 53);
        this.markLevelLabel.Name = "markLevelLabel";
        this.markLevelLabel.Size = new System.Drawing.Size(53, 12);
        this.markLevelLabel.TabIndex = 0;
        this.markLevelLabel.Text = "Mark level:";
        // 
        // layoutPanel
        // 
        this.layoutPanel.AutoScroll = true;
        this.layoutPanel.AutoSize = true;
        this.layoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.layoutPanel.ColumnCount = 4;
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
        this.layoutPanel.Controls.Add(this.markLevelLabel, 1, 2);
        this.layoutPanel.Controls.Add(this.coordinatesCheckBox, 1, 3);
        this.layoutPanel.Controls.Add(this.markLevelUpDown, 2, 2);
        this.layoutPanel.Controls.Add(this.baudRateLabel, 1, 1);
        this.layoutPanel.Controls.Add(this.baudRateComboBox, 2, 1);
        this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.layoutPanel.Location = new System.Drawing.Point(0, 21);
        this.layoutPanel.Name = "layoutPanel";
        this.layoutPanel.RowCount = 5;
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
        this.layoutPanel.Size = new System.Drawing.Size(321, 121);
        this.layoutPanel.TabIndex = 8;
        this.layoutPanel.Click += new System.EventHandler(this.layoutPanel_Click);
        // 
        // coordinatesCheckBox
        // 
        this.coordinatesCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.coordinatesCheckBox.AutoSize = true;
        this.coordinatesCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.coordinatesCheckBox.Location = new System.Drawing.Point(61, 76);
        this.coordinatesCheckBox.Name = "coordinatesCheckBox";
        this.coordinatesCheckBox.Size = new System.Drawing.Size(72, 16);
        this.coordinatesCheckBox.TabIndex = 9;
        this.coordinatesCheckBox.Text = "Latitude and longitude";
        this.coordinatesCheckBox.UseVisualStyleBackColor = true;
        // 
        // markLevelUpDown
        // 
        this.markLevelUpDown.Arithmetic = true;
        this.markLevelUpDown.Increment = new decimal(new int[] { 20, 0, 0, 0 });
        this.markLevelUpDown.Location = new System.Drawing.Point(139, 49);
        this.markLevelUpDown.Maximum = new decimal(new int[] { 5100, 0, 0, 0 });
        this.markLevelUpDown.MaximumText = null;
        this.markLevelUpDown.MinimumText = null;
        this.markLevelUpDown.Name = "markLevelUpDown";
        this.markLevelUpDown.Size = new System.Drawing.Size(120, 21);
        this.markLevelUpDown.TabIndex = 10;
        // 
        // baudRateLabel
        // 
        this.baudRateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.baudRateLabel.AutoSize = true;
        this.baudRateLabel.Location = new System.Drawing.Point(80, 27);
        this.baudRateLabel.Name = "baudRateLabel";
        this.baudRateLabel.Size = new System.Drawing.Size(53, 12);
        this.baudRateLabel.TabIndex = 0;
        this.baudRateLabel.Text = "Baud rate:";
        // 
        // baudRateComboBox
        // 
        this.baudRateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.baudRateComboBox.FormattingEnabled = true;
        this.baudRateComboBox.Location = new System.Drawing.Point(139, 23);
        this.baudRateComboBox.Name = "baudRateComboBox";
        this.baudRateComboBox.Size = new System.Drawing.Size(121, 20);
        this.baudRateComboBox.TabIndex = 11;
        // 
        // titleLabel
        // 
        this.titleLabel.BackColor = System.Drawing.Color.Silver;
        this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
        this.titleLabel.Font = new System.Drawing.Font("SimSun", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)134);
        this.titleLabel.Location = new System.Drawing.Point(0, 0);
        this.titleLabel.Name = "titleLabel";
        this.titleLabel.Size = new System.Drawing.Size(321, 21);
        this.titleLabel.TabIndex = 7;
        this.titleLabel.Text = "Title";
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // SettingsPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.layoutPanel);
        this.Controls.Add(this.titleLabel);
        this.Name = "SettingsPanel";
        this.Size = new System.Drawing.Size(321, 142);
        this.Load += new System.EventHandler(this.SettingsPanel_Load);
        this.Validated += new System.EventHandler(this.SettingsPanel_Validated);
        this.layoutPanel.ResumeLayout(false);
        this.layoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.markLevelUpDown).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

/// <summary>
/// Subclasses supply the boxed value through the Value pair and decide matching in MatchesOption,
/// while the value's Type is kept in a field written only through ValueType(type).
/// </summary>
internal abstract class OptionBase : ValueHolderBase
{
    private System.Type valueType;

    public abstract object Value();

    public abstract void Value(object value);

    public abstract bool MatchesOption(OptionBase option);

    public System.Type ValueType()
    {
        return this.valueType;
    }

    public void ValueType(System.Type type)
    {
        this.valueType = type;
    }
}

/// <summary>
/// Plain record with paired get and set methods and no checks; sorting compares display names.
/// </summary>
public sealed class ConfigEntry : System.IComparable
{
    private int number;

    private string displayName;

    private int selectedId;

    private int limit;

    private bool gpsEnabled;

    public int Number()
    {
        return this.number;
    }

    public void Number(int value)
    {
        this.number = value;
    }

    public string DisplayName()
    {
        return this.displayName;
    }

    public void DisplayName(string value)
    {
        this.displayName = value;
    }

    public int SelectedId()
    {
        return this.selectedId;
    }

    public void SelectedId(int value)
    {
        this.selectedId = value;
    }

    public int Limit()
    {
        return this.limit;
    }

    public void Limit(int value)
    {
        this.limit = value;
    }

    public bool GpsEnabled()
    {
        return this.gpsEnabled;
    }

    public void GpsEnabled(bool value)
    {
        this.gpsEnabled = value;
    }

    /// <summary>
    /// SetId writes Number, not SelectedId.
    /// </summary>
    public void SetId(int value)
    {
        this.Number(value);
    }

    /// <summary>
    /// SetEnabled does the same as GpsEnabled(value).
    /// </summary>
    public void SetEnabled(bool value)
    {
        this.GpsEnabled(value);
    }

    /// <summary>
    /// Orders entries by display name with string.CompareTo, a culture-aware comparison; the
    /// receiving entry's name must be non-null since the call is made on it. Any other object, null
    /// included, gives 1, placing this entry after it.
    /// </summary>
    public int CompareTo(object obj)
    {
        ConfigEntry other = obj as ConfigEntry;
        if (other != null)
        {
            return this.DisplayName().CompareTo(other.DisplayName());
        }
        return 1;
    }
}

/// <summary>
/// Static helpers; a key string holds literal characters and runs of two-character codes, each run
/// written as "0x", then the codes, then a closing comma.
/// </summary>
public sealed class KeyCodeMap
{
    /// <summary>
    /// Key 0 with the "No" text is always first; each flag then appends its fixed block in the
    /// order a, b or b2, b, b2, a2, so the list order depends on which flags are set.
    /// </summary>
    public static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> BuildKeyList(bool a, bool b, bool b2, bool a2)
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(0, Uil.LanguageSelect("無", "No")));
        if (a)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(65, "4800 bps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(66, "9600 bps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(67, "192 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(68, "384 kbps"));
        }
        if (b || b2)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(48, "2 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(49, "3 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(50, "6 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(51, "8 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(52, "12 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(53, "24 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(54, "48 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(55, "96 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(56, "192 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(57, "384 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(65, "4800 bps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(66, "9600 bps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(67, "192 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(68, "384 kbps"));
        }
        if (b)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(69, "25 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(70, "48 kbps"));
        }
        if (b2)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(42, "50 kbps"));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(35, "512 kbps"));
        }
        if (a2)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(82, Uil.LanguageSelect("自定義", "User defined")));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(71, Uil.LanguageSelect("接收調整", "Receive adjust")));
            // Labels are num plus an offset: keys 74 to 81 get "1" to "8", key 82 already holds
            // the user-defined entry, and keys 83 to 90 get "9" to "16". Keys 74 to 81 are the
            // bytes EncodeKeyString writes for codes "01" to "08".
            int num = 1;
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(74, num.ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(75, (num + 1).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(76, (num + 2).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(77, (num + 3).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(78, (num + 4).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(79, (num + 5).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(80, (num + 6).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(81, (num + 7).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(83, (num + 8).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(84, (num + 9).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(85, (num + 10).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(86, (num + 11).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(87, (num + 12).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(88, (num + 13).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(89, (num + 14).ToString()));
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(90, (num + 15).ToString()));
        }
        return list;
    }

    /// <summary>
    /// The "No" entry uses key 255 rather than 0, which here labels mark high; with all flags false
    /// the list holds only that entry.
    /// </summary>
    public static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> BuildBasicKeyList(bool includeMarkHigh, bool includeMarkLow, bool includeUndefined)
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(255, Uil.LanguageSelect("無", "No")));
        if (includeMarkHigh)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(0, Uil.LanguageSelect("高電平標記", "Mark high")));
        }
        if (includeMarkLow)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(1, Uil.LanguageSelect("低電平標記", "Mark low")));
        }
        if (includeUndefined)
        {
            list.Add(new System.Collections.Generic.KeyValuePair<int, string>(2, "Undefined"));
        }
        return list;
    }

    /// <summary>
    /// Always sixteen entries with keys 0 to 15 in list order, so each key equals its index; 15 is
    /// the user-defined entry.
    /// </summary>
    public static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> GetDefaultKeyList()
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, string>>();
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(0, "1200 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(1, "2400 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(2, "3600 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(3, "4800 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(4, "7200 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(5, "9600 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(6, "14400 bps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(7, "16 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(8, "19.2 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(9, "24 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(10, "28.8 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(11, "32 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(12, "38.4 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(13, "48 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(14, "56 kbps"));
        list.Add(new System.Collections.Generic.KeyValuePair<int, string>(15, Uil.LanguageSelect("自定義", "User defined")));
        return list;
    }

    /// <summary>
    /// Each character outside a code group becomes its own item with Key false, and each accepted
    /// two-character slice inside a group becomes an item with Key true. Example: "AB0x0102,C"
    /// gives A, B, 01, 02, C, with only 01 and 02 marked true.
    /// </summary>
    public static System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> ParseKeyString(string keyText)
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>>();
        int start = 0;
        int num = 0;
        // flag never changes, so !flag marks literal items false and flag marks code items true.
        bool flag = true;
        while (true)
        {
            int groupStart = keyText.IndexOf("0x", start);
            if (groupStart == -1)
            {
                break;
            }
            // Characters between the previous group's comma and this "0x" are literals, added one
            // per item.
            int literalCount = groupStart - start;
            num = 0;
            while (num < literalCount)
            {
                list.Add(new System.Collections.Generic.KeyValuePair<bool, string>(!flag, keyText.Substring(start + num, 1)));
                num++;
            }
            int groupEnd = keyText.IndexOf(",", groupStart);
            // A group with no closing comma ends parsing, and clearing keyText makes the tail
            // check below add nothing, so "A0x01" yields only A.
            if (groupEnd == -1)
            {
                keyText = string.Empty;
                break;
            }
            // The group is read as two-character slices, and their count is the distance from the
            // end of "0x" to the comma halved. An odd distance drops the last character.
            int codeCount = (groupEnd - groupStart - 2) / 2;
            num = 0;
            while (num < codeCount)
            {
                string text = keyText.Substring(groupStart + num * 2 + 2, 2);
                if (text.Length >= 2)
                {
                    // Only slices "01" to "08" are kept; any other slice, such as "09" or "0A",
                    // adds no item.
                    bool prefixMatches = text.Substring(0, 1) == "0";
                    bool digitMatches = false;
                    int digit;
                    if (int.TryParse(text.Substring(1, 1), out digit) && digit >= 1 && digit <= 8)
                    {
                        digitMatches = true;
                    }
                    if (prefixMatches && digitMatches)
                    {
                        list.Add(new System.Collections.Generic.KeyValuePair<bool, string>(flag, text));
                    }
                }
                num++;
            }
            // Scanning resumes just after the comma.
            start = groupEnd + 1;
        }
        // Text after the last group's comma, with no further "0x", becomes literal items.
        if (start != keyText.Length)
        {
            int tailLength = keyText.Length - start;
            num = 0;
            while (num < tailLength)
            {
                list.Add(new System.Collections.Generic.KeyValuePair<bool, string>(!flag, keyText.Substring(start + num, 1)));
                num++;
            }
        }
        return list;
    }

    /// <summary>
    /// Reverses ParseKeyString for the first count items, writing "0x" when a run of code items
    /// starts and a comma when it ends, including at the end of the list. Example: A, B, 01, 02, C
    /// gives "AB0x0102,C"; with count 3 it gives "AB0x01,".
    /// </summary>
    public static string FormatKeyString(System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> keys, int count)
    {
        // A count above the list size is clamped; a zero or negative count gives an empty string.
        if (keys.Count < count)
        {
            count = keys.Count;
        }
        string text = string.Empty;
        bool inCodeRun = false;
        for (int i = 0; i < count; i++)
        {
            if (keys[i].Key && !inCodeRun)
            {
                text += "0x";
            }
            else
            {
                if (!keys[i].Key && inCodeRun)
                {
                    text += ",";
                }
            }
            inCodeRun = keys[i].Key;
            text += keys[i].Value;
        }
        if (inCodeRun)
        {
            text += ",";
        }
        return text;
    }

    /// <summary>
    /// count receives the smaller of the item count and 16, and the returned text is rebuilt from
    /// the first 16 items. Example: a string of 20 items gives count 16 and loses its last four
    /// items.
    /// </summary>
    public static string ParseKeyStringLimited(string keyText, ref int count)
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> list = KeyCodeMap.ParseKeyString(keyText);
        if (list.Count > 16)
        {
            count = 16;
        }
        else
        {
            count = list.Count;
        }
        return KeyCodeMap.FormatKeyString(list, 16);
    }

    /// <summary>
    /// One byte per parsed item, in order. Example: "AB0x0102,C" gives 65, 66, 74, 75, 67.
    /// </summary>
    public static byte[] EncodeKeyString(string keyText)
    {
        int i = 0;
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> list = KeyCodeMap.ParseKeyString(keyText);
        byte[] array = new byte[list.Count];
        while (i < list.Count)
        {
            if (list[i].Key)
            {
                string text;
                if ((text = list[i].Value) != null)
                {
                    int codeIndex;
                    // CodeTables.NameToCode is a shared static table filled on the first call and
                    // reused afterwards; it maps "01" to "08" to indexes 0 to 7, which the switch
                    // turns into bytes 74 to 81.
                    if (CodeTables.NameToCode == null)
                    {
                        System.Collections.Generic.Dictionary<string, int> dictionary = new System.Collections.Generic.Dictionary<string, int>(8);
                        dictionary.Add("01", 0);
                        dictionary.Add("02", 1);
                        dictionary.Add("03", 2);
                        dictionary.Add("04", 3);
                        dictionary.Add("05", 4);
                        dictionary.Add("06", 5);
                        dictionary.Add("07", 6);
                        dictionary.Add("08", 7);
                        CodeTables.NameToCode = dictionary;
                    }
                    if (CodeTables.NameToCode.TryGetValue(text, out codeIndex))
                    {
                        switch (codeIndex)
                        {
                            case 0:
                                array[i] = 74;
                                i++;
                                continue;
                            case 1:
                                array[i] = 75;
                                i++;
                                continue;
                            case 2:
                                array[i] = 76;
                                i++;
                                continue;
                            case 3:
                                array[i] = 77;
                                i++;
                                continue;
                            case 4:
                                array[i] = 78;
                                i++;
                                continue;
                            case 5:
                                array[i] = 79;
                                i++;
                                continue;
                            case 6:
                                array[i] = 80;
                                i++;
                                continue;
                            case 7:
                                array[i] = 81;
                                i++;
                                continue;
                        }
                    }
                }
                // A code item not found in the table is written as 0, the byte DecodeKeyBytes
                // treats as the end of the data.
                array[i] = 0;
                i++;
            }
            else
            {
                // A literal item holds one character and its first ASCII byte is stored;
                // Encoding.ASCII writes '?' for a character outside ASCII.
                array[i] = System.Linq.Enumerable.First(System.Text.Encoding.ASCII.GetBytes(list[i].Value));
                i++;
            }
        }
        return array;
    }

    /// <summary>
    /// Reverses EncodeKeyString, then formats at most count items through FormatKeyString.
    /// </summary>
    public static string DecodeKeyBytes(byte[] bytes, int count)
    {
        System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>> list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<bool, string>>();
        for (int i = 0; i < bytes.Length; i++)
        {
            // A zero byte ends the data and later bytes are ignored.
            if (bytes[i] == 0)
            {
                break;
            }
            if (bytes[i] >= 74 && bytes[i] <= 81)
            {
                // Bytes 74 to 81 become codes by subtracting 73 and prefixing "0": 74 gives "01"
                // and 81 gives "08".
                string value = string.Format("0{0}", bytes[i] - 73);
                list.Add(new System.Collections.Generic.KeyValuePair<bool, string>(true, value));
            }
            else if ((bytes[i] >= 48 && bytes[i] <= 57) || (bytes[i] >= 65 && bytes[i] <= 71) || bytes[i] == 82 || bytes[i] == 35 || bytes[i] == 42)
            {
                // Other bytes are kept as literal characters only if they are ASCII digits, A to
                // G, R, # or *; any other byte is skipped without adding an item.
                list.Add(new System.Collections.Generic.KeyValuePair<bool, string>(false, System.Text.Encoding.ASCII.GetString(new byte[]
                {
                    bytes[i]
                })));
            }
        }
        return KeyCodeMap.FormatKeyString(list, count);
    }
}
