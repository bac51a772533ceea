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
    private static List<string> Transfer(MainForm main, string entry, string password, int radios = 1)
    {
        List<string> messages = new List<string>();
        int logins = 0;
        UiDriver.WhileIdle(() => UiDriver.MenuEntry(main, entry).PerformClick(), form =>
        {
            UsbLoginForm login = form as UsbLoginForm;
            if (login != null && UiDriver.Field<Button>(login, "cancelButton").Enabled)
            {
                if (logins == radios)
                {
                    login.Close();
                }
                else if (UiDriver.Field<Button>(login, "okButton").Enabled)
                {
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
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            List<string> messages = Transfer(main, "&Read...", string.Empty);
            Assert.Equal(new[] { ResourceText.ekx(5634) }, messages);
            MainForm2 window = Assert.IsType<MainForm2>(Assert.Single(main.MdiChildren));
            ModelMetadata metadata = window.GetContext().GetRegistrar().GetMetadata();
            Assert.Same(DeviceCatalog.GetBaseDevice(), metadata.GetModel());
            Assert.Equal(StandInRadio.Current.Name, metadata.GetTitle());
            Assert.Equal(StandInRadio.Current.Version, metadata.GetVersion());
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
            Assert.Equal(new[] { ResourceText.ekx(5637) }, Transfer(main, "&Read...", "wrong"));
            Assert.Empty(main.MdiChildren);
            main.Dispose();
        });
    }

    [Fact]
    public void AConfigurationWrittenToTheRadioReadsBackTheSame()
    {
        UiDriver.OnUiThread(() =>
        {
            StandInRadio.Reset();
            MainForm main = new MainForm();
            main.Show();
            DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
            AppContext context = AppContext.dxu(device, device.DeviceAllPapers()[0], DeviceCatalog.ParseDeviceType(device.GetCode()), true, StandInRadio.Current.Version);
            DataProject data = context.CementData().DataProject();
            Device zone = data.createDevice();
            data.addDevice(zone);
            Defaults channel = zone.DefinedSignals().CreateNew();
            channel.SignalType = BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog;
            zone.DefinedSignals().Add(channel);
            context.GetRegistrar().Defaults.TransmitTimeout = 480;
            context.GetRegistrar().GetMetadata().SetPassword("1234");
            main.ShowConfiguration(new MainForm2(context));

            List<string> written = Transfer(main, "&Write...", string.Empty);
            Assert.Equal(new[] { ResourceText.ekx(5632) }, written);
            // With a window of the base device open, a read checks the versions against hidden
            // version strings and fails; read into a new window instead.
            main.ActiveMdiChild.Close();
            List<string> read = Transfer(main, "&Read...", "1234");
            Assert.Equal(new[] { ResourceText.ekx(5634) }, read);

            DeviceReport report = ((MainForm2)main.ActiveMdiChild).GetContext().GetRegistrar();
            Device readZone = report.RuleChain.Single();
            Assert.Equal(zone.Name, readZone.Name);
            Defaults readChannel = readZone.DefinedSignals().Single();
            Assert.Equal(channel.ID, readChannel.ID);
            Assert.Equal(BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog, readChannel.SignalType);
            Assert.Equal(480, report.Defaults.TransmitTimeout);
            Assert.Equal("1234", report.GetMetadata().GetPassword());
            main.Dispose();
        });
    }
}
