using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Creating a configuration, both through the New dialog and directly through AppContext for every
/// catalog device.
/// </summary>
public class NewConfigurationTests
{
    [Fact]
    public void NewEntryBuildsTheChosenModelBandAndFunctionsThroughTheDialog()
    {
        // Runs on the UI thread because it drives real forms and dialogs.
        UiDriver.OnUiThread(NewThroughTheDialog);
    }

    private static void NewThroughTheDialog()
    {
        MainForm main = new MainForm();
        main.Show();
        try
        {
            OpenThroughTheDialog(main);
        }
        finally
        {
            // Disposed in finally so a failed assertion does not leave the main form and its
            // children open.
            main.Dispose();
        }
    }

    private static void OpenThroughTheDialog(MainForm main)
    {
        // The model saved last is past the end of the list, as after a model was disabled: the first is chosen.
        BFDX.DP015P2.Properties.Settings.Default.BatchLastModel = DeviceCatalog.GetSortedEnabledDevices().Length;
        List<string> messages = new List<string>();
        DeviceDescriptor device = null;
        int okClicks = 0;
        // The handler is called with each form that shows up after the menu click. The okClicks
        // and messages counts make each dialog step run once, in order: the empty-band OK, then
        // closing the message box, then a real choice.
        UiDriver.WhileIdle(() => UiDriver.MenuEntry(main, "&New...").PerformClick(), form =>
        {
            ModelSelectDialog dialog = form as ModelSelectDialog;
            if (dialog != null && okClicks == 0)
            {
                // First OK with no band chosen: the dialog shows its message and stays open.
                ComboBox band = UiDriver.Field<ComboBox>(UiDriver.Field<ProductSelector>(dialog, "productSelector"), "comboBoxPage");
                band.SelectedIndex = -1;
                okClicks++;
                UiDriver.Field<Button>(dialog, "okButton").PerformClick();
            }
            else if (dialog != null && okClicks == 1 && messages.Count == 1)
            {
                ComboBox band = UiDriver.Field<ComboBox>(UiDriver.Field<ProductSelector>(dialog, "productSelector"), "comboBoxPage");
                band.SelectedIndex = 1;
                // Records the device the dialog shows for band 1 so it can be compared with the
                // model of the configuration it creates.
                device = (DeviceDescriptor)UiDriver.Field<ComboBox>(UiDriver.Field<ProductSelector>(dialog, "productSelector"), "comboBoxDevice").SelectedItem;
                okClicks++;
                UiDriver.Field<Button>(dialog, "okButton").PerformClick();
            }
            else if (form.GetType().Name == "MessageBoxForm")
            {
                messages.Add(UiDriver.Field<string>(form, "msgbox_text"));
                form.Close();
            }
        });

        // Exactly one message is expected, the one for the missing band; the second OK must not
        // show another.
        Assert.Equal(new[] { ResourceText.GetText(5656) }, messages);
        MainForm2 child = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
        ModelMetadata metadata = child.GetContext().GetRegistrar().GetMetadata();
        Assert.Same(device, metadata.GetModel());
        // The new configuration uses band index 1, the one chosen in the dialog.
        Assert.Equal(device.DeviceAllPapers()[1], metadata.GetRange());
        Assert.NotNull(metadata.GetFunctions());
    }

    [Fact]
    public void EveryCatalogDeviceBuildsItsHostForEachBandAndPreset()
    {
        DeviceDescriptor[] devices =
        {
            DeviceCatalog.GetPrimaryDevice(), DeviceCatalog.GetSecondaryDevice(), DeviceCatalog.GetBaseDevice(),
            DeviceCatalog.GetExtendedDevice(), DeviceCatalog.GetThirdDevice(), DeviceCatalog.GetQuaternaryDevice(), DeviceCatalog.GetFifthDevice()
        };
        Version version = new Version(1, 2, 3, 4);
        foreach (DeviceDescriptor device in devices)
        {
            foreach (ConfigSource band in device.DeviceAllPapers())
            {
                foreach (ServiceProfile functions in device.allOptions())
                {
                    // Every band and preset of every device must build a context whose report
                    // points back to the same model, band, preset, version and context.
                    AppContext context = AppContext.CreateContext(device, band, functions, true, version);
                    DeviceReport report = context.GetRegistrar();
                    Assert.Same(device, report.GetMetadata().GetModel());
                    Assert.Same(band, report.GetMetadata().GetRange());
                    Assert.Same(functions, report.GetMetadata().GetFunctions());
                    Assert.Equal(version, report.GetMetadata().GetVersion());
                    Assert.Same(context, report.Context);
                    Assert.NotNull(context.GetFactory());
                    Assert.NotNull(context.GetOptions());
                    Assert.NotNull(report.Defaults);
                    Assert.NotNull(report.RuleChain);
                }
            }
        }
        // The host type depends on the device: the primary, secondary and base devices each get
        // their own host class.
        Assert.IsType<ServiceHost>(AppContext.CreateContext(DeviceCatalog.GetPrimaryDevice(), PresetSizes.GetLargeSize(), ProviderRegistry.Provider07, true, version));
        Assert.IsType<AppHost>(AppContext.CreateContext(DeviceCatalog.GetSecondaryDevice(), PresetSizes.GetLargeSize(), ProviderRegistry.Provider07, true, version));
        Assert.IsType<SessionHost>(AppContext.CreateContext(DeviceCatalog.GetBaseDevice(), PresetSizes.GetLargeSize(), ProviderRegistry.Provider07, true, version));
    }

    [Fact]
    public void EachHostSetsItsToneSlotsAndDefaults()
    {
        foreach (DeviceDescriptor device in new[] { DeviceCatalog.GetPrimaryDevice(), DeviceCatalog.GetSecondaryDevice(), DeviceCatalog.GetBaseDevice() })
        {
            DeviceReport report = AppContext.CreateContext(device, PresetSizes.GetLargeSize(), ProviderRegistry.Provider07, true, new Version(0, 0, 0)).GetRegistrar();
            EntityBase buttons = report.GetButtonSettings();
            // Every host sets these values the same way, whatever the device.
            Assert.Equal(1000, buttons.Version());
            // The standalone secondary pair is zeroed; the primary pair keeps its own values.
            Assert.Equal(0, buttons.Secondary().GetInSound());
            Assert.Equal(0, buttons.Secondary().GetOutSound());
            Assert.NotEqual(0, buttons.Primary().GetInSound());
            Assert.Equal(6, buttons.Handlers().Length);
            Assert.True(buttons.PrimaryList().Length >= 2 && buttons.SecondaryList().Length >= 3);
            Assert.Equal(device.ProductName, report.Defaults.ModelName);
            Assert.Equal(16776415, report.Defaults.BackgroundColor);
            Assert.Equal(960, report.Defaults.TransmitTimeout);
            Assert.Equal((short)DateTime.Now.Year, report.Defaults.Year);
            // The base device takes its address book capacity from DefaultOptions.ChannelCapacity,
            // and the other devices from ValueCatalog's named limit.
            Assert.Equal(report.GetAddressBook().GetCapacity(), device == DeviceCatalog.GetBaseDevice() ? new DefaultOptions().ChannelCapacity : new ValueCatalog().GetNamedLimit());
        }
    }
}
