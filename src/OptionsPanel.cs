/*
 * Builds a settings panel whose option set depends on the signal type given to the constructor,
 * which chooses between the session's feature flags, analog options and digital options before the
 * designer controls are created. HandleLoad then runs in a fixed order: it checks duplex support,
 * fills every label and list from resource text and the chosen options, sets which rows are
 * visible, and registers RefreshOnIdle with the session so later idle passes repeat the visibility
 * step. BuildControlItems and RefreshOnIdle move themselves onto the UI thread with Invoke when
 * called from another thread. SettingsChanged keeps its subscribers in one delegate field that is
 * updated without a lock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BFDX.DP015P2.BaseClass.Datas;
using BFDX.Windows.Forms;

/// <summary>
/// DM-1000-B 설정 사용자 컨트롤
/// </summary>
public sealed partial class OptionsPanel : UserControl
{
    #region Local Member Field

    /// <summary>
    /// Backing delegate for SettingsChanged, null while nobody is subscribed; it is only replaced
    /// through the compare-exchange loops in the event accessors.
    /// </summary>
    private EventHandler<SettingsChangedArgs> valueChanged;

    /// <summary>
    /// Both lists are created in BuildControlItems and stay null until it has run; modeItems has
    /// keys 0 and 1, extendedModeItems adds key 2, and both use the same texts for keys 0 and 1.
    /// </summary>
    private List<KeyValuePair<int, string>> modeItems;
    private List<KeyValuePair<int, string>> extendedModeItems;

    /// <summary>
    /// The constructor copies the reference from its ref parameter, so a later reassignment of the
    /// caller's variable does not reach this field; ResolveSource is the only shown member that
    /// checks it for null.
    /// </summary>
    private AppContext projectContext;

    /// <summary>
    /// Holds whichever of the three option objects below the constructor picked for the signal
    /// type; BuildControlItems reads it to decide how many signal choices to list.
    /// </summary>
    private ChannelOptions channelOptions;
    private FeatureFlags3 defaultOptions;
    private AnalogOptions analogOptions;
    private DigitalOptions digitalOptions;

    /// <summary>
    /// Changed through SetTagSource, which also refreshes the options so they follow the new value.
    /// </summary>
    private Defaults tagSource;

    /// <summary>
    /// Placeholder "none" entries: BuildControlItems gives each a new ID and the none text as its
    /// name.
    /// </summary>
    private ChannelItem channelItem;
    private Channel deviceItem;
    private CallItem callItem;
    private Folder tagItem;
    private GroupItem groupItem;

    /// <summary>
    /// All of these lists are created empty in the constructor, before anything else runs, so they
    /// are not null once construction finishes.
    /// </summary>
    private List<ChannelItem> channelItems;
    private List<Channel> deviceItems;
    private List<CallItem> callItems;
    private List<Folder> tagItems;
    private List<Folder> secondaryTagItems;
    private List<GroupItem> groupItems;
    private List<Folder> extraTagItems;
    private List<RangeItem> rangeItems;
    private List<ComboItem> channelListItems;

    private decimal lowLimit;
    private decimal highLimit;

    private List<ResultItem> resultItems;

    private bool lengthIsTone;
    private bool supportsDuplex;
    private bool isBusy;

    private IContainer components;
    private TableLayoutPanel mainLayout;
    private Label titleLabel;
    private Label logLabel;
    private Label alarmLabel;
    private Label commentLabel;
    private Label idLabel;
    private Label typeLabel;
    private Button confirmButton;
    private Label nameLabel;
    private Label unitLabel2;
    private Label sourceLabel2;
    private Label scaleLabel;
    private Label indexLabel;
    private Label offsetLabel;
    private Label widthLabel;
    private Label precisionLabel;
    private Label minValueLabel;
    private Label maxValueLabel;
    private Label stepLabel;
    private ComboBox scaleComboBox;
    private ComboBox displayComboBox;
    private CheckBox enableCheckBox;
    private CheckBox invertCheckBox;
    private CheckBox simulateCheckBox;
    private ComboBox scaleModeComboBox;
    private ComboBox callTypeComboBox;
    private ComboBox groupComboBox;
    private ComboBox signalTypeComboBox;
    private ComboBox filterComboBox;
    private ComboBox channelComboBox;
    private ComboBox alarmComboBox;
    private CheckBox alarmCheckBox;
    private CheckBox logCheckBox;
    private Label captionLabel;
    private TextBox nameTextBox;
    private TextBox descriptionTextBox;
    private ExNumericUpDown minNumeric;
    private ExNumericUpDown maxNumeric;
    private ExNumericUpDown stepNumeric;
    private Label unitLabel;
    private ComboBox typeComboBox;
    private TextBox tagTextBox;
    private CheckBox hiddenCheckBox;
    private CheckBox readOnlyCheckBox;
    private Label dataLabel;
    private Label addressLabel;
    private ComboBox addressComboBox;
    private ComboBox bitComboBox;
    private Label bitLabel;
    private ComboBox formatComboBox;
    private Label formatLabel;
    private ComboBox deviceComboBox;
    private Label deviceLabel;
    private ComboBox lengthComboBox;
    private Label lengthLabel;
    private ComboBox byteOrderComboBox;
    private Label byteOrderLabel;
    private ComboBox parityComboBox;
    private CheckBox swapCheckBox;
    private Label swapLabel;
    private CheckBox signedCheckBox;
    private ComboBox sourceComboBox;
    /// <summary>
    /// Expression-bodied alias: boundCheckBox, scanCheckBox, linkCheckBox and extendedCheckBox all
    /// return clampCheckBox, so the text set through boundCheckBox lands on that one control.
    /// </summary>
    private CheckBox boundCheckBox => clampCheckBox;
    private CheckBox rangeCheckBox;
    private ExNumericUpDown offsetNumeric;
    private CheckBox retainCheckBox;
    private CheckBox visibleCheckBox;
    private Label groupLabel;
    private ComboBox groupSelectComboBox;
    private Label priorityLabel;
    private Label categoryLabel;
    private ComboBox categoryComboBox;
    /// <summary>
    /// levelComboBox, subCategoryComboBox and optionComboBox all return categoryValueComboBox, so
    /// the three entries added through levelComboBox go into that control.
    /// </summary>
    private ComboBox levelComboBox => categoryValueComboBox;
    private Label levelLabel;
    private ComboBox edgeComboBox;
    private Label edgeLabel;
    private Label triggerLabel;
    private ComboBox triggerComboBox;
    private ComboBox holdComboBox;
    private CheckBox latchCheckBox;
    private CheckBox resetCheckBox;
    private ComboBox eventComboBox;
    /// <summary>
    /// Alias for eventLabel; text written through countLabel appears on eventLabel.
    /// </summary>
    private Label countLabel => eventLabel;
    private CheckBox clampCheckBox;
    private CheckBox scanCheckBox => clampCheckBox;
    private CheckBox linkCheckBox => clampCheckBox;
    private CheckBox extendedCheckBox => clampCheckBox;
    private ComboBox categoryValueComboBox;
    private ComboBox subCategoryComboBox => categoryValueComboBox;
    private ComboBox optionComboBox => categoryValueComboBox;
    private Label eventLabel;
    /// <summary>
    /// resetModeComboBox and outputComboBox both return pulseComboBox, the control that receives
    /// the three pulse entries.
    /// </summary>
    private ComboBox resetModeComboBox => pulseComboBox;
    private ComboBox outputComboBox => pulseComboBox;
    private Label counterLabel;
    private ComboBox counterComboBox;
    private Label rateLabel;
    private ComboBox rateComboBox;
    private CheckBox pulseCheckBox;
    private Label pulseLabel;
    private ComboBox pulseComboBox;
    private Label rangeLabel;
    private Label minLabel;
    private Label modeLabel;
    private ComboBox modeComboBox;
    private ComboBox minComboBox;
    private ComboBox maxComboBox;
    private CheckBox startCheckBox;
    private CheckBox stopCheckBox;
    private Label sampleLabel;
    private Label intervalLabel;
    private ComboBox intervalComboBox;
    private ExNumericUpDown intervalNumeric;
    private Label limitLabel;
    private ComboBox limitComboBox;
    private Label sourceSelectLabel;
    private ComboBox sourceSelectComboBox;
    private CheckBox noiseCheckBox;
    private CheckBox filterCheckBox;
    private CheckBox debounceCheckBox;
    private Label debounceLabel;
    private Label statusLabel;
    private CheckBox autoCheckBox;
    private CheckBox manualCheckBox;
    private Label mappingLabel;
    private ComboBox mappingComboBox;
    private ComboBox mappingSourceComboBox;
    private ComboBox mappingTargetComboBox;
    private CheckBox holdCheckBox;
    private CheckBox commentCheckBox;
    private Label valueLabel;
    private ComboBox valueComboBox;

    /// <summary>
    /// Set once by the constructor; the default value selects the feature-flag options and shares
    /// the analog path in UpdateLayout.
    /// </summary>
    private SignalTypes signalType;

    #endregion

    /// <summary>
    /// Creates the lists, stores the context and signal type, and resolves the option set before
    /// InitializeComponent, so channelOptions is already set when the controls are created.
    /// </summary>
    internal OptionsPanel(SignalTypes signalType, ref AppContext context)
    {
        this.channelItems = new List<ChannelItem>();
        this.deviceItems = new List<Channel>();
        this.callItems = new List<CallItem>();
        this.tagItems = new List<Folder>();
        this.secondaryTagItems = new List<Folder>();
        this.groupItems = new List<GroupItem>();
        this.extraTagItems = new List<Folder>();
        this.rangeItems = new List<RangeItem>();
        this.channelListItems = new List<ComboItem>();
        this.resultItems = new List<ResultItem>();

        this.projectContext = context;

        SetSignalType(signalType);

        // Each call goes back through GetSession; the three option objects are read once here and
        // kept for the life of the control.
        this.digitalOptions = context.GetSession().GetDigitalOptions();
        this.defaultOptions = context.GetSession().GetFeatureFlags();
        this.analogOptions = context.GetSession().GetAnalogOptions();

        // Example: SignalTypes.Analog selects analogOptions, the default value selects
        // defaultOptions, and any other value falls to digitalOptions.
        if (GetSignalType() == default(SignalTypes))
            this.channelOptions = this.defaultOptions;
        else if (GetSignalType() == SignalTypes.Analog)
            this.channelOptions = this.analogOptions;
        else
            this.channelOptions = this.digitalOptions;

        InitializeComponent();
    }

    /// <summary>
    /// Lock-free accessors: each reads the current delegate, builds a new one and publishes it with
    /// CompareExchange, retrying if another thread changed the field in between.
    /// </summary>
    public event EventHandler<SettingsChangedArgs> SettingsChanged
    {
        add
        {
            EventHandler<SettingsChangedArgs> current = valueChanged;
            EventHandler<SettingsChangedArgs> previous;

            do
            {
                previous = current;

                // Combining with a null delegate returns the new handler itself, so the first
                // subscription needs no special case.
                var combined = (EventHandler<SettingsChangedArgs>) Delegate.Combine(previous, value);

                // CompareExchange writes only if the field still holds previous, and returns what
                // it found; on a lost race that is the newer delegate, which the next pass starts
                // from.
                current = Interlocked.CompareExchange(ref valueChanged, combined, previous);
            }
            while ((object) current != (object) previous);
        }
        remove
        {
            EventHandler<SettingsChangedArgs> current = valueChanged;
            EventHandler<SettingsChangedArgs> previous;

            do
            {
                previous = current;

                // Delegate.Remove takes out the last matching handler, returns the delegate
                // unchanged if the handler is absent, and returns null when the only handler is
                // removed.
                var reduced = (EventHandler<SettingsChangedArgs>) Delegate.Remove(previous, value);

                current = Interlocked.CompareExchange(ref valueChanged, reduced, previous);
            }
            while ((object) current != (object) previous);
        }
    }

    /// <summary>
    /// Falls back to ConfigSource.GetDefault when the context, its session or the session's project
    /// is missing, so callers always get a source object.
    /// </summary>
    private ConfigSource ResolveSource()
    {
        if (projectContext == null || projectContext.GetSession() == null || projectContext.GetSession().GetProject() == null)
            return ConfigSource.GetDefault();

        return projectContext.GetSession().GetProject().GetConfigSource();
    }

    internal Defaults GetTagSource()
    {
        return tagSource;
    }

    /// <summary>
    /// The field is set before RefreshOptions runs so the refresh works from the new value.
    /// </summary>
    internal void SetTagSource(Defaults value)
    {
        this.tagSource = value;

        RefreshOptions();
    }

    private SignalTypes GetSignalType()
    {
        return signalType;
    }

    private void SetSignalType(SignalTypes value)
    {
        signalType = value;
    }

    private void HandleLoad(object sender, EventArgs e)
    {
        // Runs before BuildControlItems so that supportsDuplex is set before anything reads it.
        CheckDuplexSupport();

        // Fills texts and list items; UpdateLayout runs after it so visibility is decided on
        // controls that already hold their content.
        BuildControlItems();

        UpdateLayout();

        // Registered only after the first layout pass; from then on the session's idle processing
        // re-runs UpdateLayout through RefreshOnIdle.
        projectContext.GetSession().AddIdleHandler(new MethodInvoker(this.RefreshOnIdle));
    }

    /// <summary>
    /// May be called from a non-UI thread: it then re-enters itself through Invoke, which blocks
    /// the caller until the UI thread has run the second pass, where InvokeRequired is false.
    /// </summary>
    private void RefreshOnIdle()
    {
        if (this.InvokeRequired)
        {
            var invoker = new MethodInvoker(this.RefreshOnIdle);

            Invoke(invoker);

            return;
        }

        // Skips the layout pass while the control has no window handle, for example before it is
        // shown.
        if (this.IsHandleCreated)
            UpdateLayout();
    }

    private void HandleApply(object sender, EventArgs e)
    {
        RefreshView();
    }

    /// <summary>
    /// Works out the real file name of the project document and asks DeviceCatalog whether that
    /// file has duplex capability, storing the answer in supportsDuplex.
    /// </summary>
    private void CheckDuplexSupport()
    {
        string realFileName;

        var project = projectContext.GetSession().GetProject();

        // A packaged name loses its last Clipboard.SuffixLength characters and gets the model code
        // appended; with a 12-character name and a suffix length of 4, the first 8 characters are
        // kept. A name shorter than the suffix length makes Substring throw
        // ArgumentOutOfRangeException.
        if (project.GetDocument().IsPackaged())
            realFileName = project.GetDocument().GetFileName().Substring(0, project.GetDocument().GetFileName().Length - Clipboard.SuffixLength) + project.GetModel().Code;
        else
            realFileName = project.GetDocument().GetFileName();

        supportsDuplex = DeviceCatalog.HasDuplexCapability(realFileName);
    }

    /// <summary>
    /// Fills every label and list of the panel. Items are appended rather than replaced, so a
    /// second run would list each entry twice.
    /// </summary>
    private void BuildControlItems()
    {
        object[] items;
        List<KeyValuePair<int, string>> signalItems;
        string noneText;
        string displayMember;
        string valueMember;

        // Re-runs itself on the UI thread through Invoke and returns, so the body below always
        // runs on the thread that owns the controls.
        if (this.InvokeRequired)
        {
            var invoker = new MethodInvoker(this.BuildControlItems);

            Invoke(invoker);

            return;
        }

        // Without a handle it returns before doing anything, leaving the mode lists null and the
        // combos empty.
        if (!this.IsHandleCreated)
            return;

        // Layout is suspended on both the table and the control so the many text and item changes
        // below cause a single layout pass at the end.
        this.mainLayout.SuspendLayout();
        SuspendLayout();

        captionLabel.Text = ResourceText.GetText(3598);
        confirmButton.Text = ResourceText.GetText(3599);
        levelLabel.Text = ResourceText.GetText(3663);

        // The key list is shown only when the analog options offer mode selection; each of the
        // three flags passed on is true when any one key set of its group is supported.
        if (this.analogOptions.HasModeSelection())
        {
            modeLabel.Text = ResourceText.GetText(6430);
            // The same two StringTable entries serve as value and display member names on several
            // combos below; here they are set before DataSource so binding uses them from the
            // start.
            modeComboBox.ValueMember = StringTable.GetString(1570205193);
            modeComboBox.DisplayMember = StringTable.GetString(1570205239);

            var flags = projectContext.GetSession().GetFeatureFlags();

            var hasBasicKeys = flags.SupportsKeySetA1() || flags.SupportsKeySetA2() || flags.SupportsKeySetA3();
            var hasExtendedKeys = flags.SupportsKeySetB1() || flags.SupportsKeySetB2() || flags.SupportsKeySetB3() || flags.SupportsKeySetB4() || flags.SupportsKeySetB5() || flags.SupportsKeySetB6() || flags.SupportsKeySetB7() || flags.SupportsKeySetB8();
            var hasSpecialKeys = flags.SupportsKeySetC1() || flags.SupportsKeySetC2() || flags.SupportsKeySetC3() || flags.SupportsKeySetC4() || flags.SupportsKeySetC5() || flags.SupportsKeySetC6() || flags.SupportsKeySetC7();

            modeComboBox.DataSource = KeyCodeMap.BuildBasicKeyList(hasBasicKeys, hasExtendedKeys, hasSpecialKeys);
        }

        minLabel.Text = ResourceText.GetText(3680);
        minComboBox.ValueMember = StringTable.GetString(1570205193);
        minComboBox.DisplayMember = StringTable.GetString(1570205239);

        rangeLabel.Text = ResourceText.GetText(3681);
        maxComboBox.ValueMember = StringTable.GetString(1570205193);
        maxComboBox.DisplayMember = StringTable.GetString(1570205239);

        unitLabel.Text = ResourceText.GetText(3618);
        logLabel.Text = ResourceText.GetText(3584);
        logCheckBox.Text = ResourceText.GetText(3585);
        alarmLabel.Text = ResourceText.GetText(3587);
        commentLabel.Text = ResourceText.GetText(3588);
        addressLabel.Text = ResourceText.GetText(3635);
        dataLabel.Text = ResourceText.GetText(3638);
        readOnlyCheckBox.Text = ResourceText.GetText(3632);
        hiddenCheckBox.Text = ResourceText.GetText(3633);
        alarmCheckBox.Text = ResourceText.GetText(3589);
        pulseCheckBox.Text = ResourceText.GetText(3590);
        signedCheckBox.Text = ResourceText.GetText(3651);
        rangeCheckBox.Text = ResourceText.GetText(3642);
        boundCheckBox.Text = ResourceText.GetText(3643);
        visibleCheckBox.Text = ResourceText.GetText(3625);

        groupLabel.Text = ResourceText.GetText(3626);
        groupSelectComboBox.Items.Add(ResourceText.GetText(3627));
        groupSelectComboBox.Items.Add(ResourceText.GetText(3628));

        priorityLabel.Text = ResourceText.GetText(3657);
        categoryComboBox.Items.Add(ResourceText.GetText(3659));
        categoryComboBox.Items.Add(ResourceText.GetText(3658));

        categoryLabel.Text = ResourceText.GetText(3660);
        levelComboBox.Items.Add(ResourceText.GetText(3659));
        levelComboBox.Items.Add(ResourceText.GetText(3661));
        levelComboBox.Items.Add(ResourceText.GetText(3656));

        latchCheckBox.Text = ResourceText.GetText(3670);
        resetCheckBox.Text = ResourceText.GetText(3671);
        countLabel.Text = ResourceText.GetText(3672);
        counterLabel.Text = ResourceText.GetText(3673);
        rateLabel.Text = ResourceText.GetText(3674);

        // The items array is reused for several combos; AddRange adds its elements to the combo's
        // own collection, so later reassignment of items does not change entries already added.
        items = new object[]
        {
            StringTable.GetString(1570207065),
            StringTable.GetString(1570207041),
            ResourceText.GetText(3675)
        };

        eventComboBox.Items.AddRange(items);

        items = new object[]
        {
            ResourceText.GetText(3629),
            StringTable.GetString(1570207065),
            StringTable.GetString(1570207041)
        };

        counterComboBox.Items.AddRange(items);

        items = new object[]
        {
            StringTable.GetString(1570206354),
            StringTable.GetString(1570207065),
            StringTable.GetString(1570207041),
            StringTable.GetString(1570207049)
        };

        rateComboBox.Items.AddRange(items);

        pulseLabel.Text = ResourceText.GetText(3676);

        items = new object[]
        {
            ResourceText.GetText(3677),
            ResourceText.GetText(3678),
            ResourceText.GetText(3679)
        };

        pulseComboBox.Items.AddRange(items);

        stopCheckBox.Text = ResourceText.GetText(3682);
        startCheckBox.Text = ResourceText.GetText(3683);
        noiseCheckBox.Text = ResourceText.GetText(3698);
        filterCheckBox.Text = ResourceText.GetText(3715);
        commentCheckBox.Text = ResourceText.GetText(4128);

        this.modeItems = new List<KeyValuePair<int, string>>();
        this.modeItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(1824)));
        this.modeItems.Add(new KeyValuePair<int, string>(1, StringTable.GetString(1570205219)));

        this.extendedModeItems = new List<KeyValuePair<int, string>>();
        this.extendedModeItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(1824)));
        this.extendedModeItems.Add(new KeyValuePair<int, string>(1, StringTable.GetString(1570205219)));
        this.extendedModeItems.Add(new KeyValuePair<int, string>(2, StringTable.GetString(1570205225)));

        valueLabel.Text = ResourceText.GetText(4132);
        valueComboBox.DisplayMember = StringTable.GetString(1570205239);
        valueComboBox.ValueMember = StringTable.GetString(1570205193);

        idLabel.Text = ResourceText.GetText(3591);
        nameLabel.Text = ResourceText.GetText(3592);
        bitLabel.Text = ResourceText.GetText(3640);
        formatLabel.Text = ResourceText.GetText(3645);
        sourceLabel2.Text = ResourceText.GetText(3593);
        scaleLabel.Text = ResourceText.GetText(3594);
        byteOrderLabel.Text = ResourceText.GetText(3646);
        enableCheckBox.Text = ResourceText.GetText(3595);
        invertCheckBox.Text = ResourceText.GetText(3596);
        simulateCheckBox.Text = ResourceText.GetText(3597);
        swapCheckBox.Text = ResourceText.GetText(3650);
        sampleLabel.Text = ResourceText.GetText(3685);
        intervalLabel.Text = ResourceText.GetText(3686);

        limitLabel.Text = ResourceText.GetText(3692);
        limitComboBox.Items.AddRange(new object[]
        {
            ResourceText.GetText(3693),
            ResourceText.GetText(3694),
            ResourceText.GetText(3695),
            ResourceText.GetText(3696)
        });

        typeLabel.Text = ResourceText.GetText(3600);
        unitLabel2.Text = ResourceText.GetText(3601);
        deviceLabel.Text = ResourceText.GetText(3641);
        lengthLabel.Text = ResourceText.GetText(3645);
        indexLabel.Text = ResourceText.GetText(3602);
        offsetLabel.Text = ResourceText.GetText(3603);
        widthLabel.Text = ResourceText.GetText(3604);
        precisionLabel.Text = ResourceText.GetText(3605);
        minValueLabel.Text = ResourceText.GetText(3606);
        maxValueLabel.Text = ResourceText.GetText(3607);
        stepLabel.Text = ResourceText.GetText(3608);
        swapLabel.Text = ResourceText.GetText(3634);
        retainCheckBox.Text = ResourceText.GetText(3652);

        noneText = ResourceText.GetText(3609);
        displayMember = StringTable.GetString(1570203831);
        valueMember = StringTable.GetString(1570203810);

        // With extended edges four entries are offered, otherwise only the first two of the same
        // four.
        if (this.digitalOptions.SupportsExtendedEdges())
            items = new object[]
            {
                ResourceText.GetText(1322),
                ResourceText.GetText(1323),
                ResourceText.GetText(1324),
                ResourceText.GetText(1325)
            };
        else
            items = new object[]
            {
                ResourceText.GetText(1322),
                ResourceText.GetText(1323)
            };

        edgeComboBox.Items.AddRange(items);

        items = new object[]
        {
            ResourceText.GetText(3619),
            ResourceText.GetText(3620)
        };

        typeComboBox.Items.AddRange(items);

        // The placeholder gets a fresh ID from ChannelItem.NewId and the none text, so it can be
        // offered as an empty choice.
        this.channelItem = new ChannelItem
        {
            ID = ChannelItem.NewId(),
            Name = noneText
        };

        channelComboBox.DisplayMember = displayMember;
        channelComboBox.ValueMember = valueMember;

        // Nothing is added when neither option is present; numeric bits take priority and add the
        // boxed characters '0' to '9' instead of strings.
        if (this.analogOptions.HasBitSelection() || this.analogOptions.HasNumericBits())
        {
            if (this.analogOptions.HasNumericBits())
                items = new object[]
                {
                    '0',
                    '1',
                    '2',
                    '3',
                    '4',
                    '5',
                    '6',
                    '7',
                    '8',
                    '9'
                };
            else
                items = new object[]
                {
                    ResourceText.GetText(3636),
                    ResourceText.GetText(3637)
                };

            bitComboBox.Items.AddRange(items);
        }

        items = new object[]
        {
            ResourceText.GetText(3609),
            ResourceText.GetText(3639)
        };

        addressComboBox.Items.AddRange(items);

        sourceSelectLabel.Text = ResourceText.GetText(3697);

        this.tagItem = new Folder
        {
            ID = Folder.NewId(),
            Name = noneText
        };

        deviceComboBox.DisplayMember = displayMember;
        deviceComboBox.ValueMember = valueMember;

        byteOrderComboBox.DisplayMember = displayMember;
        byteOrderComboBox.ValueMember = valueMember;

        sourceSelectComboBox.DisplayMember = displayMember;
        sourceSelectComboBox.ValueMember = valueMember;

        // The same three texts are added to both scaleComboBox and scaleModeComboBox.
        items = new object[]
        {
            ResourceText.GetText(3610),
            ResourceText.GetText(3611),
            ResourceText.GetText(3612)
        };

        scaleComboBox.Items.AddRange(items);
        scaleModeComboBox.Items.AddRange(items);

        this.deviceItem = new Channel
        {
            ID = Channel.NewId(),
            Name = noneText
        };

        displayComboBox.DisplayMember = displayMember;
        displayComboBox.ValueMember = valueMember;

        items = new object[]
        {
            ResourceText.GetText(3647),
            ResourceText.GetText(3648),
            ResourceText.GetText(3649)
        };

        parityComboBox.Items.AddRange(items);

        // Unlike the other placeholders, this one is created by the project; its ID and name are
        // then overwritten with a fresh ID and the none text.
        this.callItem = projectContext.GetSession().GetProject().CreateCallItem(CallTypes.None, false);
        this.callItem.ID = CallItem.NewId();
        this.callItem.Name = noneText;

        callTypeComboBox.DisplayMember = displayMember;
        callTypeComboBox.ValueMember = valueMember;

        this.groupItem = new GroupItem
        {
            ID = GroupItem.NewId(),
            Name = noneText
        };

        groupComboBox.DisplayMember = displayMember;
        groupComboBox.ValueMember = valueMember;

        // Keys become the selected values through ValueMember. With three channels the keys run 0
        // to 4, with two channels 0 to 3; a split channel lists only keys 0 and 2, so key 1 cannot
        // be selected; otherwise keys 0 and 1. The first entry always uses text 3613 and the last
        // text 3614.
        signalItems = new List<KeyValuePair<int, string>>();

        if (this.channelOptions.HasThreeChannels())
        {
            signalItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(3613)));
            signalItems.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(3644) + StringTable.GetString(1570207065)));
            signalItems.Add(new KeyValuePair<int, string>(2, ResourceText.GetText(3644) + StringTable.GetString(1570207041)));
            signalItems.Add(new KeyValuePair<int, string>(3, ResourceText.GetText(3644) + StringTable.GetString(1570207049)));
            signalItems.Add(new KeyValuePair<int, string>(4, ResourceText.GetText(3614)));
        }
        else if (this.channelOptions.HasTwoChannels())
        {
            signalItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(3613)));
            signalItems.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(3644) + StringTable.GetString(1570207065)));
            signalItems.Add(new KeyValuePair<int, string>(2, ResourceText.GetText(3644) + StringTable.GetString(1570207041)));
            signalItems.Add(new KeyValuePair<int, string>(3, ResourceText.GetText(3614)));
        }
        else if (this.channelOptions.HasSplitChannel())
        {
            signalItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(3613)));
            signalItems.Add(new KeyValuePair<int, string>(2, ResourceText.GetText(3614)));
        }
        else
        {
            signalItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(3613)));
            signalItems.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(3614)));
        }

        signalTypeComboBox.DisplayMember = StringTable.GetString(1570205239);
        signalTypeComboBox.ValueMember = StringTable.GetString(1570205193);
        // DataSource is assigned after both member names so the list binds with the key as value
        // and the text as display.
        signalTypeComboBox.DataSource = signalItems;

        sourceComboBox.DisplayMember = displayMember;
        sourceComboBox.ValueMember = valueMember;

        edgeLabel.Text = ResourceText.GetText(3664);

        items = new object[]
        {
            ResourceText.GetText(3666),
            ResourceText.GetText(3668),
            ResourceText.GetText(3669)
        };

        triggerComboBox.Items.AddRange(items);

        triggerLabel.Text = ResourceText.GetText(3665);

        items = new object[]
        {
            ResourceText.GetText(3667),
            ResourceText.GetText(3668),
            ResourceText.GetText(3669)
        };

        holdComboBox.Items.AddRange(items);

        debounceCheckBox.Text = ResourceText.GetText(3716);
        debounceLabel.Text = ResourceText.GetText(3717);

        var mappingItems = new List<KeyValuePair<int, string>>();
        mappingItems.Add(new KeyValuePair<int, string>(0, ResourceText.GetText(3707)));
        mappingItems.Add(new KeyValuePair<int, string>(1, ResourceText.GetText(3708)));

        // Here DataSource is assigned before the member names, the opposite order to
        // signalTypeComboBox above.
        mappingComboBox.DataSource = mappingItems;
        mappingComboBox.ValueMember = StringTable.GetString(1570205193);
        mappingComboBox.DisplayMember = StringTable.GetString(1570205239);

        mappingSourceComboBox.ValueMember = StringTable.GetString(1570205193);
        mappingSourceComboBox.DisplayMember = StringTable.GetString(1570205239);

        // The target combo uses the same display member as the object combos but a different
        // StringTable entry for its value member.
        mappingTargetComboBox.ValueMember = StringTable.GetString(1570205271);
        mappingTargetComboBox.DisplayMember = StringTable.GetString(1570203831);

        statusLabel.Text = ResourceText.GetText(3702);
        mappingLabel.Text = ResourceText.GetText(3706);
        autoCheckBox.Text = ResourceText.GetText(3713);
        manualCheckBox.Text = ResourceText.GetText(3714);
        holdCheckBox.Text = ResourceText.GetText(3705);

        // Resuming without immediate layout and then calling PerformLayout gives one layout pass
        // for the table and one for the control.
        this.mainLayout.ResumeLayout(false);
        this.mainLayout.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Does not marshal to the UI thread itself; RefreshOnIdle does that before calling it. The
    /// common visibility step always runs first, then the default and analog types run the digital
    /// and analog steps in that order, while every other type runs only the mixed step.
    /// </summary>
    private void UpdateLayout()
    {
        mainLayout.SuspendLayout();

        SuspendLayout();

        UpdateCommonVisibility();

        if (GetSignalType() == default(SignalTypes) || GetSignalType() == SignalTypes.Analog)
        {
            UpdateDigitalVisibility();
            UpdateAnalogVisibility();
        }
        else
            UpdateMixedVisibility();

        mainLayout.ResumeLayout(false);

        mainLayout.PerformLayout();

        ResumeLayout(false);

        PerformLayout();
    }
}
