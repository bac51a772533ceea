using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BFDX.IO.USB;
using Xunit;

/// <summary>Reads from and writes to the stand-in radio through MainForm's menu and UsbLoginForm, as a user does.</summary>
public class RadioTests
{
    /// <summary>
    /// Clicks the menu entry, then logs in with the password once per radio, closing the dialog when
    /// the last transfer is over; every message box on the way is recorded and closed.
    /// </summary>
    private static List<string> Transfer(MainForm main, string entry, string password, int radios = 1, Action<UsbLoginForm, int> beforeLogin = null, Func<Form, bool> other = null)
    {
        List<string> messages = new List<string>();
        int logins = 0;
        // The handler is given each form that comes up while the menu click runs, so logins, the
        // caller's dialogs and message boxes are all answered from here.
        UiDriver.WhileIdle(() => UiDriver.MenuEntry(main, entry).PerformClick(), form =>
        {
            // The caller's handler goes first; when it returns true the form counts as handled and
            // nothing below touches it, which is how dialogs opened during a login are answered.
            if (other != null && other(form))
            {
                return;
            }
            UsbLoginForm login = form as UsbLoginForm;
            // A login form is acted on only while its cancel button is enabled; while that button
            // is disabled the form is left alone and seen again later.
            if (login != null && UiDriver.Field<Button>(login, "cancelButton").Enabled)
            {
                // After as many logins as radios, the next idle login form means the last transfer
                // is over, so it is closed; with radios = 1 it closes after the first transfer.
                if (logins == radios)
                {
                    login.Close();
                }
                else if (UiDriver.Field<Button>(login, "okButton").Enabled)
                {
                    // beforeLogin gets the number of logins done so far: 0 comes before the first
                    // radio, and 1 comes between the first and second.
                    if (beforeLogin != null)
                    {
                        beforeLogin(login, logins);
                    }
                    // Counted before the click, so a form seen while the click runs already counts
                    // this login.
                    logins++;
                    UiDriver.Field<TextBox>(login, "passwordBox").Text = password;
                    UiDriver.Field<Button>(login, "okButton").PerformClick();
                }
            }
            else if (form.GetType().Name == "MessageBoxForm")
            {
                messages.Add(UiDriver.Field<string>(form, "msgbox_text"));
                form.Close();
            }
        });
        return messages;
    }

    [Fact]
    public void ReadOpensTheRadiosConfigurationInANewWindow()
    {
        UiDriver.OnUiThread(() =>
        {
            // Reset gives each test a radio with no sections or uploads left over from a test
            // before it.
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            List<string> messages = Transfer(main, "&Read...", string.Empty);
            Assert.Equal(new[] { ResourceText.GetText(5634) }, messages);
            // A read opens the configuration in a new MDI child of the main window, and it must be
            // the only child.
            MainForm2 window = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
            ModelMetadata metadata = window.GetContext().GetRegistrar().GetMetadata();
            Assert.Same(DeviceCatalog.GetBaseDevice(), metadata.GetModel());
            Assert.Equal(StandInRadio.Current.Name, metadata.GetTitle());
            Assert.Equal(StandInRadio.Current.Version, metadata.GetVersion());
            Control info = UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "rootNode"));
            // The first two boxes are ticked and the last two clear, as the radio's functions give
            // them.
            Assert.Equal(new[] { true, true, false, false }, new[] { "chbGPS功能", "chb子母机功能", "chb冲顶功能", "chb单机功能" }.Select(box => UiDriver.Field<CheckBox>(info, box).Checked));

            // The radio has no receive groups; a zone added to its configuration still takes a channel, bound to none.
            DataProject data = window.GetContext().CementData().DataProject();
            Assert.Empty(data.AllChannels());
            TreeView tree = UiDriver.Field<TreeView>(window, "NavigationTree");
            TreeNode zones = UiDriver.Field<TreeNode>(window, "SignalsNode");
            tree.SelectedNode = zones;
            UiDriver.Field<ToolStripMenuItem>(window, "AddItem").PerformClick();
            // The first AddItem, with the zones node selected, adds a zone; selecting that zone
            // and adding again gives the zone a channel.
            tree.SelectedNode = zones.Nodes[0];
            UiDriver.Field<ToolStripMenuItem>(window, "AddItem").PerformClick();
            // No channels exist in the data, so the zone's channel takes Channel.NoneId().
            Assert.Equal(Channel.NoneId(), data[zones.Nodes[0].Text].DefinedSignals().Single().ChannelId);
            // Disposing the main window closes its children, so no window is left over for the
            // next test on the same UI thread.
            main.Dispose();
        });
    }

    [Fact]
    public void AWrongPasswordIsRefusedAsTheRadioCannotDecrypt()
    {
        UiDriver.OnUiThread(() =>
        {
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            Assert.Equal(new[] { ResourceText.GetText(5637) }, Transfer(main, "&Read...", "wrong"));
            // A refused read opens no window.
            Assert.Empty(main.MdiChildren);
            main.Dispose();
        });
    }

    /// <summary>The one-touch names grid of the window, as its tree node shows it.</summary>
    private static DataGridView OneTouchNames(MainForm2 window)
    {
        return UiDriver.Field<DataGridView>(UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "thirdSectionNode")), "LabelsListView");
    }

    /// <summary>What leaving the page does: the grid's edit ends and the page validates.</summary>
    private static void SaveOneTouchNames(MainForm2 window)
    {
        OneTouchNameEditor page = UiDriver.Field<OneTouchNameEditor>(window, "oneTouchNameEditor");
        // Without EndEdit, the cell still in edit keeps its text in the editing control, and the
        // last name typed is not saved.
        UiDriver.Field<DataGridView>(page, "LabelsListView").EndEdit();
        // Handle runs the page's handler directly, as no focus change happens here.
        UiDriver.Handle(page, "ControlValidated");
    }

    [Fact]
    public void ANewConfigurationWrittenToTheRadioReadsBackTheSame()
    {
        UiDriver.OnUiThread(() =>
        {
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            // As New makes it: the stand-in's model and band, with GPS and record ticked as the radio has them.
            DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
            AppContext context = AppContext.CreateContext(device, device.DeviceAllPapers()[0], new FunctionDescriptor(System.Text.Encoding.ASCII.GetBytes("03")), true, new Version(0, 0, 0));
            DataProject data = context.CementData().DataProject();
            Device zone = data.createDevice();
            data.addDevice(zone);
            Defaults channel = zone.DefinedSignals().CreateNew();
            channel.SignalType = BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog;
            zone.DefinedSignals().Add(channel);
            // A value the read-back has to show the radio kept.
            context.GetRegistrar().Defaults.TransmitTimeout = 480;
            // The write carries this password to the radio. So the write logs in to the reset
            // radio with an empty password, and the read after it must use "1234".
            context.GetRegistrar().GetMetadata().SetPassword("1234");
            MainForm2 window = new MainForm2(context);
            main.ShowConfiguration(window);
            DataGridView names = OneTouchNames(window);
            // Only rows 0 and 3 are named, so the read-back shows whether rows 1 and 2 stay empty
            // rather than "Four" moving up.
            foreach (var name in new[] { Tuple.Create(0, "One"), Tuple.Create(3, "Four") })
            {
                // Moving CurrentCell ends the edit of the cell before it, so only the last name
                // needs EndEdit.
                names.CurrentCell = names[0, name.Item1];
                names.BeginEdit(true);
                names.EditingControl.Text = name.Item2;
            }
            SaveOneTouchNames(window);

            List<string> written = Transfer(main, "&Write...", string.Empty);
            Assert.Equal(new[] { ResourceText.GetText(5632) }, written);
            // With a window of the base device open, a read checks the versions against hidden
            // version strings and fails; read into a new window instead.
            main.ActiveMdiChild.Close();
            List<string> read = Transfer(main, "&Read...", "1234");
            Assert.Equal(new[] { ResourceText.GetText(5634) }, read);

            MainForm2 readWindow = (MainForm2)main.ActiveMdiChild;
            DeviceReport report = readWindow.GetContext().GetRegistrar();
            // Single: the read-back holds exactly the one zone and its one channel.
            Device readZone = report.RuleChain.Single();
            Assert.Equal(zone.Name, readZone.Name);
            Defaults readChannel = readZone.DefinedSignals().Single();
            Assert.Equal(channel.ID, readChannel.ID);
            Assert.Equal(BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog, readChannel.SignalType);
            Assert.Equal(480, report.Defaults.TransmitTimeout);
            Assert.Equal("1234", report.GetMetadata().GetPassword());
            Assert.Equal("03", report.GetMetadata().GetFunctions().Code);
            DataGridView readNames = OneTouchNames(readWindow);
            // The label table is checked after the read window's page has validated, as it would
            // be on leaving the page.
            SaveOneTouchNames(readWindow);
            // Rows left empty come back as null, not as empty strings.
            Assert.Equal(new object[] { "One", null, null, "Four" }, Enumerable.Range(0, 4).Select(row => readNames[0, row].Value));
            Assert.Equal("One", report.GetLabelTable().GetLabel(0).Text);
            Assert.Equal("Four", report.GetLabelTable().GetLabel(3).Text);
            main.Dispose();
        });
    }

    /// <summary>The #4133 page of the window, as its tree node shows it.</summary>
    private static Control VirtualClusters(MainForm2 window)
    {
        return UiDriver.ShowPage(window, UiDriver.Field<TreeNode>(window, "trailingNodeC"));
    }

    [Fact]
    public void TheVirtualClustersChosenOnTheirPageReadBackFromTheRadio()
    {
        UiDriver.OnUiThread(() =>
        {
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            DataProject data = OpenForTheRadio(main).CementData().DataProject();
            Device zone = data.createDevice();
            data.addDevice(zone);
            // Three channels, so one can be taken out and another put in while the first stays.
            for (int count = 0; count < 3; count++)
            {
                zone.DefinedSignals().Add(zone.DefinedSignals().CreateNew());
            }
            CallItem call = data.AddCall(BFDX.DP015P2.BaseClass.Datas.CallTypes.Group, false);
            // The call is created and then added, as zones and channels are.
            data.AddCall(call);
            int[] channels = zone.DefinedSignals().Select(channel => channel.ID).ToArray();

            Control page = VirtualClusters((MainForm2)main.ActiveMdiChild);
            Button add = UiDriver.Field<Button>(page, "_commandAdd");
            add.PerformClick();
            add.PerformClick();
            // A new RangeItem selects the list's entry only if it equals that entry, since the
            // ListBox finds the item by equality.
            UiDriver.Field<ListBox>(page, "_available").SelectedItem = new RangeItem(channels[1], channels[1]);
            UiDriver.Field<Button>(page, "_commandRemove").PerformClick();
            UiDriver.Field<ListBox>(page, "_ids").SelectedItem = new RangeItem(channels[2], channels[2]);
            add.PerformClick();
            UiDriver.Field<ComboBox>(page, "_callTypes").SelectedValue = call.ID;
            // A negative value that must come back unchanged.
            UiDriver.Field<NumericUpDown>(page, "_delaytime").Value = -100m;
            UiDriver.Field<TextBox>(page, "_idm").Text = "12AB";
            // Run directly, as no focus change happens here to raise validation.
            UiDriver.Handle(page, "_idm_Validated");
            UiDriver.Handle(page, "OnControlValidated");
            Assert.Equal(new[] { ResourceText.GetText(5632) }, Transfer(main, "&Write...", string.Empty));
            main.ActiveMdiChild.Close();
            Assert.Equal(new[] { ResourceText.GetText(5634) }, Transfer(main, "&Read...", string.Empty));

            page = VirtualClusters((MainForm2)main.ActiveMdiChild);
            // The channel taken out is gone, and the one put in comes after the first, behind
            // Defaults.NoneValue().
            Assert.Equal(new[] { Defaults.NoneValue(), channels[0], channels[2] }, UiDriver.Field<ListBox>(page, "_available").Items.Cast<RangeItem>().Select(item => item.ID));
            Assert.Equal(call.ID, UiDriver.Field<ComboBox>(page, "_callTypes").SelectedValue);
            Assert.Equal(-100m, UiDriver.Field<NumericUpDown>(page, "_delaytime").Value);
            // The four characters come back padded with 'F' to 32: "12AB" followed by 28 of them.
            Assert.Equal("12AB".PadRight(32, 'F'), UiDriver.Field<TextBox>(page, "_idm").Text);
            main.Dispose();
        });
    }

    /// <summary>A configuration of the stand-in radio's model, open in the main window.</summary>
    private static AppContext OpenForTheRadio(MainForm main)
    {
        DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
        // Model, functions and version are taken from the radio, so a write passes the checks that
        // refuse a configuration of another model, band or functions.
        AppContext context = AppContext.CreateContext(device, device.DeviceAllPapers()[0], DeviceCatalog.ParseDeviceType(StandInRadio.Current.Model), true, StandInRadio.Current.Version);
        main.ShowConfiguration(new MainForm2(context));
        return context;
    }

    /// <summary>The call number in the general settings the radio holds.</summary>
    private static int RadioCallNumber()
    {
        // After a write, the radio holds exactly one general settings section.
        byte[] section = StandInRadio.Current.GetSection((byte)OptionType.GeneralSettings).Single();
        // This context only supplies a defaults object to decode into.
        DefaultsBase defaults = AppContext.CreateContext(DeviceCatalog.GetBaseDevice(), PresetSizes.GetLargeSize(), null, false, new Version(0, 0, 0)).GetRegistrar().Defaults;
        // section[1] is the format handed to the decoder, and the record starts at byte 4; a
        // refused format fails the test here.
        Assert.True(Translator.DispatchTimedConfigField(section[1], section.Skip(4).ToArray(), defaults));
        return defaults.GetCallNumber().GetValue();
    }

    /// <summary>Writes two radios in a row in the numbering mode, returning the call number each got.</summary>
    private static List<int> WriteTwoRadios(NumberingControl.NumberingMode mode, Action<AppContext> prepare)
    {
        List<int> numbers = new List<int>();
        StandInRadio.Reset();
        MainForm main = new MainForm();
        main.Show();
        AppContext context = OpenForTheRadio(main);
        prepare(context);
        // Only one radio exists and it is written twice, so each number has to be read before the
        // next write replaces it; the second number is read after Transfer returns.
        List<string> messages = Transfer(main, "&Write...", string.Empty, 2, (login, count) =>
        {
            if (count == 0)
            {
                NumberingControl numbering = UiDriver.Field<NumberingControl>(login, "numberingControl");
                // The index is the mode cast to int, so the box's entries have to be in the enum's
                // order.
                UiDriver.Field<ComboBox>(numbering, "cmb_Method").SelectedIndex = (int)mode;
            }
            else
            {
                numbers.Add(RadioCallNumber());
            }
        });
        numbers.Add(RadioCallNumber());
        // Both writes have to report success; other messages may come in between.
        Assert.Equal(2, messages.Count(message => message == ResourceText.GetText(5632)));
        main.Dispose();
        return numbers;
    }

    [Fact]
    public void RadiosWrittenInARowGetTheNextNumberInEachMode()
    {
        UiDriver.OnUiThread(() =>
        {
            // Starting at 100, the second radio gets 101.
            List<int> sequential = WriteTwoRadios(NumberingControl.NumberingMode.Sequential, context => context.GetProject().GetDefaults().GetCallNumber().SetValue(100));
            Assert.Equal(new[] { 100, 101 }, sequential);

            List<int> random = WriteTwoRadios(NumberingControl.NumberingMode.Random, context => { });
            // Random numbers are only checked to differ.
            Assert.NotEqual(random[0], random[1]);

            List<int> list = WriteTwoRadios(NumberingControl.NumberingMode.List, context =>
            {
                DataProject data = context.CementData().DataProject();
                foreach (int number in new[] { 7001, 7002 })
                {
                    // Two private calls; the radios take their numbers in list order.
                    CallItem call = data.AddCall(BFDX.DP015P2.BaseClass.Datas.CallTypes.Private, false);
                    call.GetNumber().SetValue(number);
                    data.AddCall(call);
                }
            });
            Assert.Equal(new[] { 7001, 7002 }, list);
        });
    }

    [Fact]
    public void AWriteToARadioOfAnotherModelBandOrFunctionsIsRefused()
    {
        UiDriver.OnUiThread(() =>
        {
            DeviceDescriptor radio = DeviceCatalog.GetBaseDevice();
            DeviceDescriptor other = DeviceCatalog.GetThirdDevice();
            // Each case differs from the radio in one of model, band or functions and keeps the
            // other two.
            var cases = new[]
            {
                new { Device = other, Band = other.DeviceAllPapers()[0], Functions = DeviceCatalog.ParseDeviceType(radio.GetCode()), Message = ResourceText.GetText(5668) },
                new { Device = radio, Band = radio.DeviceAllPapers()[1], Functions = DeviceCatalog.ParseDeviceType(radio.GetCode()), Message = ResourceText.GetText(5665) },
                new { Device = radio, Band = radio.DeviceAllPapers()[0], Functions = (ServiceProfile)ProviderRegistry.Provider07, Message = StandInFunctionsMessage() },
            };
            foreach (var refused in cases)
            {
                // Reset per case, so the empty-sections check below sees only this case's write.
                StandInRadio.Reset();
                MainForm main = new MainForm();
                main.Show();
                main.ShowConfiguration(new MainForm2(AppContext.CreateContext(refused.Device, refused.Band, refused.Functions, true, StandInRadio.Current.Version)));
                Assert.Equal(new[] { refused.Message }, Transfer(main, "&Write...", string.Empty));
                // Refused before any section reaches the radio.
                Assert.Empty(StandInRadio.Current.Sections);
                main.Dispose();
            }
        });
    }

    /// <summary>The code's message for a configuration whose functions the radio lacks.</summary>
    private static string StandInFunctionsMessage()
    {
        string message;
        // The expected text comes from the comparison itself rather than from a resource id.
        RadioUsbLink.CompareRadioCodes(ProviderRegistry.Provider07, DeviceCatalog.ParseDeviceType(StandInRadio.Current.Model), false, true, out message);
        return message;
    }

    [Fact]
    public void PickTakesTheNumbersOfAnImportedContactsFileAfterABadFileIsRefused()
    {
        string bad = System.IO.Path.GetTempFileName();
        string good = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(bad, "{ \"orgs\": [ }");
        // The two devices' dmrId values are hex: 0x001F41 is 8001 and 0x001F42 is 8002.
        System.IO.File.WriteAllText(good, "{\"orgs\":[{\"orgShortName\":\"Team\",\"dmrId\":\"0x000064\",\"orgIsVirtual\":0}]," +
            "\"devices\":[{\"selfId\":\"One\",\"dmrId\":\"0x001F41\",\"orgDmrId\":\"0x000064\"},{\"selfId\":\"Two\",\"dmrId\":\"0x001F42\",\"orgDmrId\":\"0x000064\"}]," +
            "\"exportUser\":\"test\",\"exportTime\":\"now\"}");
        UiDriver.OnUiThread(() =>
        {
            // The first import is given the bad file and the second the good one.
            Queue<string> files = new Queue<string>(new[] { bad, good });
            List<string> logs = new List<string>();
            // The import click opens the file dialog, and the handler is called again inside it;
            // the flag stops that nested call from importing or pressing OK.
            bool importing = false;
            List<int> numbers = new List<int>();
            int oks = 0;
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            // The address book has room for the two radios and not for their group as well.
            ChannelCollection book = OpenForTheRadio(main).GetRegistrar().GetAddressBook();
            while (book.GetChannelCount() < book.GetCapacity() - 2)
            {
                book.TryAddChannel(book.AddChannel(BFDX.DP015P2.BaseClass.Datas.CallTypes.Private, false));
            }
            Func<Form, bool> pick = form =>
            {
                CallSelectionForm selection = form as CallSelectionForm;
                if (selection != null && !importing && files.Count > 0)
                {
                    importing = true;
                    UiDriver.Field<Button>(selection, "importButton").PerformClick();
                    logs.Add(UiDriver.Field<RichTextBox>(selection, "logBox").Text);
                    importing = false;
                }
                else if (selection != null && !importing)
                {
                    TreeNode group = UiDriver.Field<TreeView>(selection, "contactTree").Nodes[0].Nodes[0];
                    // First with the group ticked too: over the capacity, refused, and the dialog stays open.
                    group.Checked = oks++ == 0;
                    foreach (TreeNode radio in group.Nodes)
                    {
                        radio.Checked = true;
                    }
                    UiDriver.Field<Button>(selection, "okButton").PerformClick();
                    logs.Add(UiDriver.Field<RichTextBox>(selection, "logBox").Text);
                }
                else if (form.GetType().Name == "DialogForm")
                {
                    UiDriver.ChooseFile(form, files.Dequeue());
                }
                // Returns true for the selection and file dialogs, so Transfer does not treat
                // them; login forms and message boxes fall through.
                return selection != null || form.GetType().Name == "DialogForm";
            };
            Transfer(main, "&Write...", string.Empty, 2, (login, count) =>
            {
                if (count == 0)
                {
                    UiDriver.Field<ComboBox>(UiDriver.Field<NumberingControl>(login, "numberingControl"), "cmb_Method").SelectedIndex = (int)NumberingControl.NumberingMode.Pick;
                }
                else
                {
                    numbers.Add(RadioCallNumber());
                }
            }, pick);
            numbers.Add(RadioCallNumber());
            // The logs come in order: the bad import, the good import, then the refused OK.
            Assert.Contains(ResourceText.GetText(5718), logs[0]);
            Assert.DoesNotContain(ResourceText.GetText(5690), logs[0]);
            Assert.Contains(ResourceText.GetText(5690), logs[1]);
            Assert.Contains(ResourceText.GetText(5719), logs[2]);
            Assert.Equal(2, oks);
            // The numbers are the two devices' numbers, in file order.
            Assert.Equal(new[] { 0x1F41, 0x1F42 }, numbers);
            // The refused file was closed again.
            new System.IO.FileStream(bad, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None).Dispose();
            main.Dispose();
        });
    }

    [Fact]
    public void AFileUploadedToTheRadioArrivesWhole()
    {
        byte[] firmware = new byte[5000];
        // A fixed seed gives the same bytes on every run.
        new Random(7).NextBytes(firmware);
        string path = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllBytes(path, firmware);
        UiDriver.OnUiThread(() =>
        {
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            List<string> messages = new List<string>();
            UiDriver.WhileIdle(() =>
            {
                UiDriver.MenuEntry(main, "Upload &firmware...").PerformClick();
                // The click does not wait for the message box, so the loop is pumped until one has
                // been recorded.
                UiDriver.PumpUntil(() => messages.Count > 0);
            }, form =>
            {
                if (form.GetType().Name == "DialogForm")
                {
                    UiDriver.ChooseFile(form, path);
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add(UiDriver.Field<string>(form, "msgbox_text"));
                    form.Close();
                }
            });
            Assert.Equal(new[] { ResourceText.GetText(5632) }, messages);
            // Exactly one upload, equal byte for byte.
            Assert.Equal(firmware, Assert.Single(StandInRadio.Current.Uploads));
            main.Dispose();
        });
    }
}
