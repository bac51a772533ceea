using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

/// <summary>Settings records loaded from an XML file land in their sections of a new configuration.</summary>
public class XmlConfigLoaderTests
{
    private static AppContext NewConfiguration()
    {
        DeviceDescriptor device = DeviceCatalog.GetBaseDevice();
        return AppContext.CreateContext(device, device.DeviceAllPapers()[0], ProviderRegistry.Provider07, true, new Version(0, 0, 0));
    }

    /// <summary>A child element named by the loader's hidden string n.</summary>
    private static string E(int n, object value)
    {
        // Names come from StringTable; values are written with their ToString.
        string name = StringTable.Get(n);
        return "<" + name + ">" + value + "</" + name + ">";
    }

    private static bool Load(AppContext context, string records)
    {
        string path = Path.GetTempFileName();
        try
        {
            // The records are wrapped in one root element.
            File.WriteAllText(path, "<Records>" + records + "</Records>");
            return XmlConfigLoader.LoadFile(path, context);
        }
        finally
        {
            // Deleted even when loading throws.
            File.Delete(path);
        }
    }

    [Fact]
    public void RecordsLandInTheirSectionsWithTheirValuesUnderACommaCulture()
    {
        // Decimals are given as strings with a dot, so the file holds "12.5" whatever the culture.
        // Read by German culture rules, "12.5" would give 125, not 12.5.
        string records =
            "<Alarm>" + E(1570203810, 3) + E(1570203831, "Roam") + E(1570242292, -12)
                + "<" + StringTable.Get(1570241480) + ">" + E(1570241529, 0) + E(1570241529, 9) + "</" + StringTable.Get(1570241480) + ">"
            + "</Alarm>"
            + "<Counter>" + E(1570203810, 4) + E(1570203831, "Two") + E(1570238935, 5) + E(1570238916, 6)
                + E(1570238965, "12.5") + E(1570238953, "0.5") + "</Counter>"
            + "<Fan>" + E(1570203810, 2) + E(1570239059, 7) + E(1570242275, 30) + E(1570242285, 40) + E(1570238600, "12AB")
                + E(1570240736, 50) + E(1570239065, 8) + E(1570238692, "True") + "</Fan>"
            + "<ConfigEntry>" + E(1570203810, 1) + E(1570238891, 2) + E(1570239055, 60) + E(1570239343, "True") + "</ConfigEntry>";
        AppContext context = NewConfiguration();
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        try
        {
            // A culture with a comma decimal separator, so a parse that follows the current
            // culture would misread the decimals.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.True(Load(context, records));
        }
        finally
        {
            // Restored so later tests on this thread keep their culture.
            Thread.CurrentThread.CurrentCulture = culture;
        }

        DeviceReport report = context.GetRegistrar();
        Alarm alarm = report.ChannelEntryList.FindById(3);
        Assert.Equal("Roam", alarm.Name);
        Assert.Equal(-12, alarm.Field01());
        // Two members of the same name keep their order: 0, then 9.
        Assert.Equal(new[] { 0, 9 }, alarm.Members().ToArray());

        Counter counter = report.TimerTable.FindCounter(4);
        Assert.Equal("Two", counter.Name);
        Assert.Equal(5, counter.Field02());
        Assert.Equal(6, counter.Field03());
        Assert.Equal(12.5m, counter.Field01Decimal());
        Assert.Equal(0.5m, counter.Field02Decimal());

        Fan fan = report.EnergyTable.FindFan(2);
        Assert.Equal(7, fan.Field02());
        Assert.Equal(30, fan.Field03());
        Assert.Equal(40, fan.Field04());
        Assert.Equal("12AB", fan.Field02Text());
        Assert.Equal(50, fan.Field05());
        Assert.Equal(8, fan.Field06());
        Assert.True(fan.IsField01());

        ConfigEntry entry = report.PointTable.FindEntry(1);
        Assert.Equal(2, entry.SelectedId());
        Assert.Equal(60, entry.Limit());
        Assert.True(entry.GpsEnabled());
    }

    [Fact]
    public void AFileMissingARequiredElementIsRefused()
    {
        // A DTMF contact without its note.
        string records = "<Probe>" + E(1570203810, 1) + E(1570203831, "Desk") + "</Probe>";
        // A missing element makes LoadFile return false rather than throw.
        Assert.False(Load(NewConfiguration(), records));
    }
}
