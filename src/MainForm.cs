using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The bodies that ScriptEngine runs for MainForm's members.
/// </summary>
public sealed partial class MainForm
{
    internal void BuildWindow()
    {
        components = new Container();
        menuStrip = new MenuStrip();
        toolStrip = new ToolStrip();
        statusStrip = new StatusStrip();
        menuItem1 = new ToolStripMenuItem("&File");
        menuItem2 = new ToolStripMenuItem("&New...", null, OnEvent1, Keys.Control | Keys.N);
        menuItem3 = new ToolStripMenuItem("&Load XML...", null, OnEvent4);
        separator1 = new ToolStripSeparator();
        menuItem6 = new ToolStripMenuItem("E&xit", null, OnEvent7);
        menuItem4 = new ToolStripMenuItem("&Radio");
        menuItem5 = new ToolStripMenuItem("&Read...", null, OnEvent2, Keys.Control | Keys.R);
        menuItem7 = new ToolStripMenuItem("&Write...", null, OnEvent3, Keys.Control | Keys.W);
        separator2 = new ToolStripSeparator();
        menuItem8 = new ToolStripMenuItem("Upload &firmware...", null, OnEvent5);
        menuItem9 = new ToolStripMenuItem("Upload &data...", null, OnEvent6);
        menuItem10 = new ToolStripMenuItem("&Window");
        toolButton1 = new ToolStripButton("New", null, OnEvent1);
        toolButton2 = new ToolStripButton("Read", null, OnEvent2);
        toolButton3 = new ToolStripButton("Write", null, OnEvent3);
        statusLabel1 = new ToolStripStatusLabel();
        SuspendLayout();
        menuItem1.DropDownItems.AddRange(new ToolStripItem[] { menuItem2, menuItem3, separator1, menuItem6 });
        menuItem4.DropDownItems.AddRange(new ToolStripItem[] { menuItem5, menuItem7, separator2, menuItem8, menuItem9 });
        menuStrip.Items.AddRange(new ToolStripItem[] { menuItem1, menuItem4, menuItem10 });
        menuStrip.MdiWindowListItem = menuItem10;
        toolStrip.Items.AddRange(new ToolStripItem[] { toolButton1, toolButton2, toolButton3 });
        statusStrip.Items.Add(statusLabel1);
        Font = GetFont();
        Text = Application.ProductName;
        ClientSize = new Size(1024, 700);
        IsMdiContainer = true;
        MainMenuStrip = menuStrip;
        Controls.Add(toolStrip);
        Controls.Add(menuStrip);
        Controls.Add(statusStrip);
        FormClosed += OnClosed;
        ResumeLayout(false);
        PerformLayout();
    }

    internal void DisposeWindow(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    internal void EndProgram()
    {
        Application.ExitThread();
    }

    /// <summary>Asks for a model, band and functions and opens a new configuration for them.</summary>
    internal void NewConfiguration()
    {
        using (ModelSelectDialog dialog = new ModelSelectDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                AppContext context = AppContext.dxu(dialog.GetSelectedModel(), dialog.GetSelectedRange(), dialog.GetSelectedFunctions(), true, new Version(0, 0, 0));
                ShowConfiguration(new MainForm2(context));
            }
        }
    }

    /// <summary>Reads a configuration from a radio, or writes the active one to radios, through the USB dialog.</summary>
    internal void ConnectRadio(ConnectionMode mode)
    {
        using (UsbLoginForm dialog = new UsbLoginForm())
        {
            dialog.SetMode(mode);
            dialog.AddSessionReady(Procedure9);
            dialog.ShowDialog(this);
        }
    }

    internal void ShowConfiguration(MainForm2 form)
    {
        form.MdiParent = this;
        form.Show();
    }
}
