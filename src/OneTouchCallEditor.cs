/*
 * Edits the one-touch dial settings held in the project's shared BoundedIntList: a hold time, a
 * 32-character hex ID, a call type picked from the project's calls, and an ordered set of member
 * IDs. On Load it sets localized captions, then LoadSettings copies the values into the controls
 * and builds two RangeItem lists. Add and Remove move items between the pool and the chosen list.
 * When the control is validated, SaveSettings writes every control back into the same settings
 * object. The list and save code depend on settings and defaultCallItem, which LoadSettings sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.Windows.Forms;

/// <summary>
/// 表示“1タッチダイアル設定”画面的用户空间。
/// </summary>
public sealed class OneTouchCallEditor : UserControl
{
    #region 字段

    private AppContext context;
    /// <summary>
    /// Set by LoadSettings; SaveSettings does nothing while it is null, and the Add button reads
    /// its Capacity().
    /// </summary>
    private BoundedIntList settings;
    private Document document;
    /// <summary>
    /// Placeholder call put first in the call-type list; it is chosen when the stored value matches
    /// no call.
    /// </summary>
    private CallItem defaultCallItem;
    private List<RangeItem> availableItems;
    /// <summary>
    /// Chosen IDs bound to _available, with the RangeItem.Blank() placeholder at index 0 and the
    /// rest kept sorted.
    /// </summary>
    private List<RangeItem> selectedItems;
    private IContainer components;

    #endregion

    #region 构造函数

    /// <summary>
    /// 构造函数。
    /// </summary>
    internal OneTouchCallEditor(ref AppContext appContext)
    {
        availableItems = new List<RangeItem>();
        selectedItems = new List<RangeItem>();
        context = appContext;
        document = appContext.Project().GetFeatureDocument();
        InitializeComponent();
    }

    #endregion

    #region 事件处理程序

    /// <summary>
    /// Captions come first, then values. LoadSettings is also queued through the project's PostToUI
    /// for a second run, which rebuilds the controls from the settings again.
    /// </summary>
    private void OnControlLoad(object sender, EventArgs e)
    {
        ApplyTexts();
        LoadSettings();
        context.Project().PostToUI(new MethodInvoker(LoadSettings));
    }

    private void OnControlValidated(object sender, EventArgs e)
    {
        SaveSettings();
    }

    #endregion

    #region 方法

    private void ApplyTexts()
    {
        // Off the UI thread the method calls itself again through Invoke; on the UI thread, texts
        // are set only once the window handle exists.
        if (InvokeRequired)
        {
            MethodInvoker invoker = new MethodInvoker(ApplyTexts);
            Invoke(invoker);
        }
        else
        {
            if (IsHandleCreated)
            {
                _table.SuspendLayout();
                SuspendLayout();

                _title.Text = ResourceText.GetText(4133);
                _idmLabel.Text = ResourceText.GetText(4129);
                _callTypeLabel.Text = ResourceText.GetText(4131);
                _holdTimeLabel.Text = ResourceText.GetText(4102);

                _unselectedLabel.Text = ResourceText.GetText(4098);
                _selectedLabel.Text = ResourceText.GetText(4099);
                _commandAdd.Text = ResourceText.GetText(4100);
                _commandRemove.Text = ResourceText.GetText(4101);

                _table.ResumeLayout(false);
                _table.PerformLayout();
                ResumeLayout(false);
                PerformLayout();
            }
        }
    }

    private void LoadSettings()
    {
        // Settings are fetched before the thread check, so a marshalled call fetches them twice; a
        // null result leaves every control untouched.
        settings = context.Project().UniversalVariables();
        if (settings != null)
        {
            if (InvokeRequired)
            {
                MethodInvoker invoker = new MethodInvoker(LoadSettings);
                Invoke(invoker);
            }
            else
            {
                if (IsHandleCreated)
                {
                    // The spinner shows the stored timeout negated, within -120 to -80.
                    // SaveSettings undoes this with Math.Abs, so a timeout of 100 shows as -100
                    // and saves as 100.
                    _delaytime.Value = -1 * settings.Timeout();
                    _idm.Text = settings.Tag();
                    // Display and value members are set before RefreshLists assigns the data
                    // sources, so SelectedValue maps to each item's value property.
                    _available.DisplayMember = StringTable.Get(1570203831);
                    _available.ValueMember = StringTable.Get(1570203810);
                    _ids.DisplayMember = StringTable.Get(1570203831);
                    _ids.ValueMember = StringTable.Get(1570203810);

                    // Each run creates a new default call item with CallItem.DefaultId() and a
                    // localized name; it heads the call-type list.
                    defaultCallItem = context.Project().DataProject().AddCall(CallTypes.None, false);
                    defaultCallItem.ID = CallItem.DefaultId();
                    defaultCallItem.Name = ResourceText.GetText(3609);

                    _callTypes.DisplayMember = StringTable.Get(1570203831);
                    _callTypes.ValueMember = StringTable.Get(1570203810);
                    RefreshLists();
                }
            }
        }
    }

    /// <summary>
    /// 更新下拉列表框的数据源。
    /// </summary>
    public void RefreshLists()
    {
        RefreshCallTypes();
        RefreshIdLists();
    }

    private void RefreshCallTypes()
    {
        List<CallItem> ls = new List<CallItem>();

        ls.Add(defaultCallItem);
        ls.AddRange(context.Project().DataProject().AllCalls());

        _callTypes.DataSource = ls;
        // Selects the call whose value equals the stored Delay(); if nothing matches, the null
        // check falls back to index 0, the default item.
        _callTypes.SelectedValue = settings.Delay();
        if (_callTypes.SelectedValue == null)
        {
            if (_callTypes.Items.Count > 0)
            {
                _callTypes.SelectedIndex = 0;
            }
        }
    }

    private void RefreshIdLists()
    {
        // Starts from the project's member list and moves each stored ID into the chosen list, so
        // the two lists never share an ID.
        availableItems = context.Project().DataProject().Conventionalmembers();
        selectedItems.Clear();
        selectedItems.Add(RangeItem.Blank());

        for (int i = 0; i < settings.Count(); i++)
        {
            Logger.Write(string.Format("selectedIds[{1}] = {0}", settings[i], i));
            // NoneValue entries, including the one SaveSettings writes first, are skipped; an ID
            // with no Defaults entry, or one missing from the pool, is dropped.
            if (settings[i] != Defaults.NoneValue())
            {
                Defaults entry = context.Project().DataProject().FindDefaults(settings[i]);
                if (entry != null)
                {
                    RangeItem rangeItem = new RangeItem(entry.GetId(), entry.GetId());
                    if (availableItems.Contains(rangeItem))
                    {
                        selectedItems.Add(rangeItem);
                        availableItems.Remove(rangeItem);
                    }
                }
            }
        }

        _available.DataSource = selectedItems;
        _ids.DataSource = availableItems;
        RefreshListSelection();
    }

    /// <summary>
    /// CurrencyManager.Refresh makes the list boxes show in-place changes to the plain
    /// List&lt;RangeItem&gt; sources, which raise no change events.
    /// </summary>
    private void RefreshListSelection()
    {
        ((CurrencyManager)_ids.BindingContext[_ids.DataSource]).Refresh();
        ((CurrencyManager)_available.BindingContext[_available.DataSource]).Refresh();

        if (_ids.Items.Count > 0)
        {
            _ids.SelectedIndex = 0;
            _commandAdd.Enabled = true;
        }
        else
        {
            _commandAdd.Enabled = false;
        }

        // When a real ID is present, the selection skips index 0 if that item is the Blank()
        // object by reference; when only the placeholder is left, Remove is disabled.
        if (_available.Items.Count > 1)
        {
            if (_available.Items[0] == (object)RangeItem.Blank())
            {
                _available.SelectedIndex = 1;
            }
            else
            {
                _available.SelectedIndex = 0;
            }
            _commandRemove.Enabled = true;
        }
        else
        {
            _available.SelectedIndex = 0;
            _commandRemove.Enabled = false;
        }
    }

    /// <summary>
    /// Writes the controls back in order: timeout, hex ID, call type, then the ID list rebuilt from
    /// scratch.
    /// </summary>
    private void SaveSettings()
    {
        if (settings != null)
        {
            settings.SetTimeout(Math.Abs((int)_delaytime.Value));
            settings.SetTag(_idm.Text);

            if (_callTypes.SelectedValue is int)
            {
                settings.SetDelay((int)_callTypes.SelectedValue);
                Logger.Write(string.Format("save calltype id: {0}", settings.Delay()));
            }

            // The list is cleared and seeded with one NoneValue, then each chosen ID follows in
            // list order; for example, chosen 3 and 7 save as None, 3, 7.
            settings.Clear2();
            settings.Add2(Defaults.NoneValue());

            foreach (RangeItem rangeItem in selectedItems)
            {
                Logger.Write(string.Format("all calltype id: {0}", rangeItem.ID));
                if (rangeItem.ID == Defaults.NoneValue())
                {
                    continue;
                }

                settings.Add2(rangeItem.ID);
            }
        }
    }

    #endregion

    #region 用户界面事件处理程序

    private void _table_Click(object sender, EventArgs e)
    {
        TableLayoutPanel c = sender as TableLayoutPanel;
        if (c != null)
        {
            c.Select();
        }
    }

    /// <summary>
    /// The count includes the placeholder. With Capacity() 5 the check passes at counts 1 to 4, so
    /// the list ends as the placeholder plus four IDs; past that a localized warning is shown.
    /// </summary>
    private void _commandAdd_Click(object sender, EventArgs e)
    {
        Logger.Write(string.Format("when select: selected sound {0}, available sound {1}", selectedItems.Count, settings.Capacity()));
        if (selectedItems.Count < settings.Capacity())
        {
            RangeItem rangeItem = _ids.SelectedItem as RangeItem;
            if (rangeItem != null)
            {
                availableItems.Remove(rangeItem);
                selectedItems.Add(rangeItem);
                availableItems.Sort();
                selectedItems.Sort(1, selectedItems.Count - 1, null);
                RefreshListSelection();
            }
        }
        else
        {
            MessageBoxes.ShowMessage(ParentForm, ResourceText.GetText(5647));
        }
    }

    private void _commandRemove_Click(object sender, EventArgs e)
    {
        // The placeholder is refused by reference, so index 0 stays put; a removed item is put
        // back into the pool and sorted.
        RangeItem rangeItem = _available.SelectedItem as RangeItem;

        if (rangeItem != null && !ReferenceEquals(rangeItem, RangeItem.Blank()))
        {
            availableItems.Add(rangeItem);
            selectedItems.Remove(rangeItem);
            availableItems.Sort();
            selectedItems.Sort(1, selectedItems.Count - 1, null);
            RefreshListSelection();
        }
    }

    /// <summary>
    /// Lets Alt combos, navigation/edit keys and the dialog keys Tab, Enter and Escape through; in
    /// the ID box only 0-9 and A-F get in, all other keys are swallowed.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message message, Keys keys)
    {
        // Returning true marks a key as handled, which keeps non-hex keys out of the ID box; base
        // handling lets the key through.
        TextBox activeTextBox = null;

        // 获取组合键。
        KeyEventArgs args = new KeyEventArgs(keys);

        // 按条件，透传全局按键“Alt+x”。
        if (Control.ModifierKeys == Keys.Alt)
        {
            return base.ProcessCmdKey(ref message, keys);
        }
        // 按条件，透传特定按键。
        if (args.KeyCode >= Keys.End && args.KeyCode <= Keys.Down || args.KeyCode == Keys.Delete || args.KeyCode == Keys.Back || args.KeyCode == Keys.Tab || args.KeyCode == Keys.Enter || args.KeyCode == Keys.Escape)
        {
            return base.ProcessCmdKey(ref message, keys);
        }

        // 如果当前控件是文本框，
        if (ActiveControl is TextBox)
        {
            activeTextBox = ActiveControl as TextBox;
            // 确定当前文本框的身份是“涉及数值的文本框”，于是，
            if (activeTextBox != null && activeTextBox == _idm)
            {
                // 按条件，只允许输入数字。使用“小键盘（带数字锁定）”和“数字键”输入数字。
                if (args.KeyCode >= Keys.NumPad0 && args.KeyCode <= Keys.NumPad9 || args.KeyCode >= Keys.D0 && args.KeyCode <= Keys.D9)
                {
                    return base.ProcessCmdKey(ref message, keys);
                }
                // 按条件，允许输入从“A”到“F”的字母，屏蔽其他按键。
                if (args.KeyCode >= Keys.A && args.KeyCode <= Keys.F)
                {
                    return base.ProcessCmdKey(ref message, keys);
                }
                return true;
            }
        }

        return base.ProcessCmdKey(ref message, keys);
    }

    /// <summary>
    /// When focus leaves the box, shorter input is padded with F up to 32 characters (also
    /// MaxLength); for example, "12AB" becomes "12AB" followed by 28 F's.
    /// </summary>
    private void _idm_Validated(object sender, EventArgs e)
    {
        string s = _idm.Text;

        if (s.Length < 32)
        {
            _idm.Text =
               s.PadRight(32, 'F');
        }
    }

    #endregion

    #region 声明&构造

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a seven-column grid: pool list, Add/Remove buttons and chosen list side by side, with
    /// rows for call type, hold time and ID below. The spinner's decimal bits set a range of -120
    /// to -80 with a default of -80. It also wires Load, Validated, both button clicks and the ID
    /// box's Validated.
    /// </summary>
    private void InitializeComponent()
    {
        _table = new TableLayoutPanel();
        _unselectedLabel = new Label();
        _commandAdd = new Button();
        _commandRemove = new Button();
        _ids = new ListBox();
        _selectedLabel = new Label();
        _available = new ListBox();
        _callTypeLabel = new Label();
        _callTypes = new ComboBox();
        _holdTimeLabel = new Label();
        _delaytime = new ExNumericUpDown();
        _idm = new TextBox();
        _idmLabel = new Label();
        _title = new Label();
        _table.SuspendLayout();
        ((ISupportInitialize)_delaytime).BeginInit();
        SuspendLayout();

        _table.AutoScroll = true;
        _table.ColumnCount = 7;
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        _table.ColumnStyles.Add(new ColumnStyle());
        _table.ColumnStyles.Add(new ColumnStyle());
        _table.ColumnStyles.Add(new ColumnStyle());
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
        _table.Controls.Add(_unselectedLabel, 2, 1);
        _table.Controls.Add(_commandAdd, 3, 2);
        _table.Controls.Add(_commandRemove, 3, 3);
        _table.Controls.Add(_ids, 2, 2);
        _table.Controls.Add(_selectedLabel, 4, 1);
        _table.Controls.Add(_available, 4, 2);
        _table.Controls.Add(_callTypeLabel, 3, 6);
        _table.Controls.Add(_callTypes, 4, 6);
        _table.Controls.Add(_holdTimeLabel, 3, 7);
        _table.Controls.Add(_delaytime, 4, 7);
        _table.Controls.Add(_idm, 4, 8);
        _table.Controls.Add(_idmLabel, 2, 8);
        _table.Dock = DockStyle.Fill;
        _table.Location = new Point(0, 21);
        _table.Name = "table";
        _table.RowCount = 10;
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle());
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        _table.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        _table.Size = new Size(570, 397);
        _table.TabIndex = 0;
        _table.Click += _table_Click;

        _unselectedLabel.AutoSize = true;
        _unselectedLabel.BackColor = Color.Silver;
        _unselectedLabel.Dock = DockStyle.Fill;
        _unselectedLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        _unselectedLabel.Location = new Point(39, 20);
        _unselectedLabel.Name = "data";
        _unselectedLabel.Size = new Size(200, 19);
        _unselectedLabel.TabIndex = 14;
        _unselectedLabel.Text = "未选中";
        _unselectedLabel.TextAlign = ContentAlignment.TopCenter;

        _commandAdd.Location = new Point(245, 42);
        _commandAdd.Name = "select";
        _commandAdd.Size = new Size(75, 23);
        _commandAdd.TabIndex = 16;
        _commandAdd.Text = "选中";
        _commandAdd.UseVisualStyleBackColor = true;
        _commandAdd.Click += _commandAdd_Click;

        _commandRemove.Location = new Point(245, 71);
        _commandRemove.Name = "decide";
        _commandRemove.Size = new Size(75, 23);
        _commandRemove.TabIndex = 17;
        _commandRemove.Text = "取消";
        _commandRemove.UseVisualStyleBackColor = true;
        _commandRemove.Click += _commandRemove_Click;

        _ids.Dock = DockStyle.Fill;
        _ids.FormattingEnabled = true;
        _ids.ItemHeight = 12;
        _ids.Location = new Point(39, 42);
        _ids.Name = "availableIds";
        _table.SetRowSpan(_ids, 3);
        _ids.Size = new Size(200, 220);
        _ids.TabIndex = 18;

        _selectedLabel.AutoSize = true;
        _selectedLabel.BackColor = Color.Silver;
        _selectedLabel.Dock = DockStyle.Fill;
        _selectedLabel.Font = new Font("MS UI Gothic", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        _selectedLabel.Location = new Point(326, 20);
        _selectedLabel.Name = "lable";
        _selectedLabel.Size = new Size(200, 19);
        _selectedLabel.TabIndex = 15;
        _selectedLabel.Text = "已选中";
        _selectedLabel.TextAlign = ContentAlignment.TopCenter;

        _available.Dock = DockStyle.Fill;
        _available.FormattingEnabled = true;
        _available.ItemHeight = 12;
        _available.Location = new Point(326, 42);
        _available.Name = "available";
        _table.SetRowSpan(_available, 3);
        _available.Size = new Size(200, 220);
        _available.TabIndex = 19;

        _callTypeLabel.Anchor = AnchorStyles.Right;
        _callTypeLabel.AutoSize = true;
        _callTypeLabel.Location = new Point(255, 292);
        _callTypeLabel.Name = "hookwaittime";
        _callTypeLabel.Size = new Size(65, 12);
        _callTypeLabel.TabIndex = 7;
        _callTypeLabel.Text = "区间呼出";

        _callTypes.DropDownStyle = ComboBoxStyle.DropDownList;
        _callTypes.FormattingEnabled = true;
        _callTypes.Location = new Point(326, 288);
        _callTypes.Name = "mail";
        _callTypes.Size = new Size(153, 20);
        _callTypes.TabIndex = 12;

        _holdTimeLabel.Anchor = AnchorStyles.Right;
        _holdTimeLabel.AutoSize = true;
        _holdTimeLabel.Location = new Point(267, 318);
        _holdTimeLabel.Name = "delaytime";
        _holdTimeLabel.Size = new Size(53, 12);
        _holdTimeLabel.TabIndex = 8;
        _holdTimeLabel.Text = "保持时间";

        _delaytime.Arithmetic = false;
        _delaytime.Location = new Point(326, 314);
        _delaytime.Maximum = new decimal(new int[4] { 80, 0, 0, int.MinValue });
        _delaytime.MaximumText = "";
        _delaytime.Minimum = new decimal(new int[4] { 120, 0, 0, int.MinValue });
        _delaytime.MinimumText = null;
        _delaytime.Name = "duration";
        _delaytime.Size = new Size(120, 21);
        _delaytime.TabIndex = 2;
        _delaytime.Value = new decimal(new int[4] { 80, 0, 0, int.MinValue });

        _idm.CharacterCasing = CharacterCasing.Upper;
        _idm.ImeMode = ImeMode.Disable;
        _idm.Location = new Point(326, 341);
        _idm.MaxLength = 32;
        _idm.Name = "ID";
        _idm.ShortcutsEnabled = false;
        _idm.Size = new Size(200, 21);
        _idm.TabIndex = 4;
        _idm.Validated += _idm_Validated;

        _idmLabel.Anchor = AnchorStyles.Right;
        _idmLabel.AutoSize = true;
        _table.SetColumnSpan(_idmLabel, 2);
        _idmLabel.Location = new Point(279, 345);
        _idmLabel.Name = "tag";
        _idmLabel.Size = new Size(41, 12);
        _idmLabel.TabIndex = 10;
        _idmLabel.Text = "ＩＤＭ";

        _title.BackColor = Color.Silver;
        _title.Dock = DockStyle.Top;
        _title.Font = new Font("MS UI Gothic", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
        _title.Location = new Point(0, 0);
        _title.Name = "title";
        _title.Size = new Size(570, 21);
        _title.TabIndex = 0;
        _title.Text = "１タッチダイアル";
        _title.TextAlign = ContentAlignment.MiddleCenter;

        AutoScaleDimensions = new SizeF(6F, 12F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_table);
        Controls.Add(_title);
        DoubleBuffered = true;
        Name = "Config";
        Size = new Size(570, 418);
        Load += OnControlLoad;
        Validated += OnControlValidated;
        _table.ResumeLayout(false);
        _table.PerformLayout();
        ((ISupportInitialize)_delaytime).EndInit();
        ResumeLayout(false);
    }

    private TableLayoutPanel _table;
    private Label _title;
    private Label _unselectedLabel;
    private Label _callTypeLabel;
    private Label _holdTimeLabel;
    private Label _idmLabel;
    private ExNumericUpDown _delaytime;
    private Label _selectedLabel;
    private TextBox _idm;
    private ComboBox _callTypes;
    private Button _commandAdd;
    private Button _commandRemove;
    private ListBox _ids;
    private ListBox _available;

    #endregion
}
