using System.Windows.Forms;

/// <summary>
/// The configuration window's own part: its context and its controls.
/// </summary>
public sealed partial class MainForm2 : Form
{
    private AppContext project;

    public MainForm2(AppContext context)
    {
        project = context;
    }

    public AppContext GetContext()
    {
        return project;
    }

    public AppContext gal()
    {
        return project;
    }
}
