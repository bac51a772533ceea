using System.Windows.Forms;

/// <summary>The page of the history section; it holds the configuration it shows.</summary>
public sealed class ReportPanel : UserControl
{
    private AppContext context;

    internal ReportPanel(ref AppContext context)
    {
        this.context = context;
    }
}

/// <summary>The page of the encryption tools; it holds the configuration it shows.</summary>
public sealed class ScanPanel : UserControl
{
    private AppContext context;

    internal ScanPanel(ref AppContext context)
    {
        this.context = context;
    }
}

/// <summary>The page of the results of the encryption tools; it holds the configuration it shows.</summary>
public sealed class ScanResultPanel : UserControl
{
    private AppContext context;

    internal ScanResultPanel(ref AppContext context)
    {
        this.context = context;
    }
}

/// <summary>The page of the roaming section; it holds the configuration it shows.</summary>
public sealed class SettingsPanel2 : UserControl
{
    private AppContext context;

    internal SettingsPanel2(ref AppContext context)
    {
        this.context = context;
    }
}

/// <summary>The page of a roaming list; it holds the configuration it shows.</summary>
public sealed class ExportPanel : UserControl
{
    private AppContext context;

    internal ExportPanel(ref AppContext context)
    {
        this.context = context;
    }
}
