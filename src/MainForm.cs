using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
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
        // Layout is held off until every strip is built and docked, so the form lays out once at
        // the end.
        SuspendLayout();
        menuItem1.DropDownItems.AddRange(new ToolStripItem[] { menuItem2, menuItem3, separator1, menuItem6 });
        menuItem4.DropDownItems.AddRange(new ToolStripItem[] { menuItem5, menuItem7, separator2, menuItem8, menuItem9 });
        menuStrip.Items.AddRange(new ToolStripItem[] { menuItem1, menuItem4, menuItem10 });
        // The Window menu then lists the open configuration windows, which are this form's MDI
        // children.
        menuStrip.MdiWindowListItem = menuItem10;
        toolStrip.Items.AddRange(new ToolStripItem[] { toolButton1, toolButton2, toolButton3 });
        statusStrip.Items.Add(statusLabel1);
        Font = GetFont();
        Text = Application.ProductName;
        ClientSize = new Size(1024, 700);
        IsMdiContainer = true;
        MainMenuStrip = menuStrip;
        // Docking runs from the last added control back to the first. The status strip takes the
        // bottom, then the menu takes the top edge above the tool strip.
        Controls.Add(toolStrip);
        Controls.Add(menuStrip);
        Controls.Add(statusStrip);
        FormClosed += OnClosed;
        // ResumeLayout(false) skips the pending layout, and PerformLayout then runs it once with
        // every control in place.
        ResumeLayout(false);
        PerformLayout();
    }

    internal void DisposeWindow(bool disposing)
    {
        // components stays null if BuildWindow never ran, so only a built window has anything to
        // dispose here.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    internal void EndProgram()
    {
        // This ends the whole message loop of this thread, not just this form.
        Application.ExitThread();
    }

    /// <summary>Asks for a model, band and functions and opens a new configuration for them.</summary>
    internal void NewConfiguration()
    {
        using (ModelSelectDialog dialog = new ModelSelectDialog())
        {
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // A new configuration starts at version 0.0.0.
                AppContext context = AppContext.CreateContext(dialog.GetSelectedModel(), dialog.GetSelectedRange(), dialog.GetSelectedFunctions(), true, new Version(0, 0, 0));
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
            // The callback is registered before ShowDialog, because the modal dialog starts its
            // session only while it is shown.
            dialog.AddSessionReady(Procedure9);
            dialog.ShowDialog(this);
        }
    }

    /// <summary>Loads the records of an XML file the user picks into the active configuration.</summary>
    internal void LoadXml()
    {
        // Loading needs an open configuration window. Without one the user is told, and no file is
        // asked for.
        MainForm2 target = ActiveMdiChild as MainForm2;
        if (target == null)
        {
            MessageBoxes.ShowMessage(this, ResourceText.GetText(5648));
            return;
        }
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (!XmlConfigLoader.LoadFile(dialog.FileName, target.GetContext()))
            {
                MessageBoxes.ShowMessage(this, ResourceText.GetText(5718));
            }
            // The tree is rebuilt even when LoadFile reports failure, so it shows whatever the
            // context now holds.
            target.ReloadTree();
        }
    }

    /// <summary>
    /// Sends a file the user picks to the radio: firmware in blocks with the wait for the memory
    /// erase, or data in small chunks. The key is the active configuration's password.
    /// </summary>
    internal void UploadFile(bool firmware)
    {
        byte[] data;
        using (OpenFileDialog dialog = new OpenFileDialog())
        {
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The file is read whole before any device is looked for, so cancelling the dialog
            // touches no device.
            data = File.ReadAllBytes(dialog.FileName);
        }
        BFDX.IO.USB.ProUSB usb;
        if (!RadioUsbLink.ScanForDevice(Handle, out usb))
        {
            MessageBoxes.ShowMessage(this, ResourceText.GetText(5659));
            return;
        }
        MainForm2 active = ActiveMdiChild as MainForm2;
        // With no configuration window open, the key is set from an empty password string.
        RadioUsbLink.SetKeyFromPassword(active != null ? active.GetContext().GetRegistrar().GetMetadata().GetPassword() : string.Empty);
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        // DoWork runs off the UI thread. UploadBlocks gets the whole file, from offset 0 for
        // data.Length bytes. e.Result is the bool that either upload returns.
        worker.DoWork += (sender, e) => e.Result = firmware
            ? RadioUsbLink.UploadBlocks(data, 0, usb, worker, 0, data.Length, false)
            : RadioUsbLink.UploadData(this, data, usb, worker);
        // ProgressChanged runs on the UI thread, so the label can be set directly. Values above
        // 100 are not percentages and carry a text in UserState instead.
        worker.ProgressChanged += (sender, e) => statusLabel1.Text = e.ProgressPercentage <= 100 ? e.ProgressPercentage + "%" : (string)e.UserState;
        worker.RunWorkerCompleted += (sender, e) =>
        {
            // The device is released on the UI thread once either upload has ended, whether it
            // succeeded or not.
            usb.Dispose();
            // UploadData reports its own success; UploadBlocks does not.
            if (!(bool)e.Result || firmware)
            {
                // Firmware always gets a result message. Data gets a message only on failure.
                MessageBoxes.ShowMessage(this, ResourceText.GetText((bool)e.Result ? 5632 : 5633));
            }
        };
        // This clears the status left by an earlier upload before the new one reports progress.
        statusLabel1.Text = string.Empty;
        worker.RunWorkerAsync();
    }

    internal void ShowConfiguration(MainForm2 form)
    {
        // MdiParent is set before Show, so the window opens inside the main window and appears in
        // its Window list.
        form.MdiParent = this;
        form.Show();
    }
}
