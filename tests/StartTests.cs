using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests share Application state and one UI thread, so the assembly runs them one at a time.
/// </summary>
public class StartTests
{
    /// <summary>
    /// Depth first, each entry before its drop-down entries; separators come out with empty text.
    /// </summary>
    private static IEnumerable<ToolStripItem> Entries(ToolStripItemCollection items)
    {
        foreach (ToolStripItem item in items)
        {
            yield return item;
            ToolStripMenuItem menu = item as ToolStripMenuItem;
            if (menu != null)
            {
                foreach (ToolStripItem child in Entries(menu.DropDownItems))
                {
                    yield return child;
                }
            }
        }
    }

    [Fact]
    public void StartOpensTheMdiMainWindowWithTheJobsMenuEntries()
    {
        UiDriver.OnUiThread(StartAndReadTheMenu);
    }

    private static void StartAndReadTheMenu()
    {
        List<string> texts = null;
        bool mdi = false;
        EventHandler idle = null;
        idle = (sender, e) =>
        {
            // Unhooked first so the handler runs once; disposing the window ends the message loop
            // and lets Program.Main return.
            Application.Idle -= idle;
            MainForm form = Application.OpenForms.OfType<MainForm>().Single();
            mdi = form.IsMdiContainer;
            texts = Entries(form.MainMenuStrip.Items).Select(item => item.Text).ToList();
            form.Dispose();
        };
        Application.Idle += idle;

        Program.Main();

        Assert.True(mdi);
        // The empty strings are the separators.
        Assert.Equal(new[] { "&File", "&New...", "&Load XML...", "", "E&xit", "&Radio", "&Read...", "&Write...", "", "Upload &firmware...", "Upload &data...", "&Window" }, texts);
    }
}
