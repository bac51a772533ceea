using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Drives the program's windows from a test: each time the message loop idles, the handler sees every open form.</summary>
internal static class UiDriver
{
    public static void WhileIdle(Action action, Action<Form> handler)
    {
        EventHandler idle = (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                handler(form);
            }
        };
        Application.Idle += idle;
        try
        {
            action();
        }
        finally
        {
            Application.Idle -= idle;
        }
    }

    private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

    /// <summary>
    /// Runs a test body on the one thread all the program's windows live on: under Mono, a
    /// background worker and Invoke reach only the first thread that made a window.
    /// </summary>
    public static void OnUiThread(Action body)
    {
        lock (work)
        {
            if (uiThread == null)
            {
                uiThread = new System.Threading.Thread(() =>
                {
                    foreach (Action action in work.GetConsumingEnumerable())
                    {
                        action();
                    }
                });
                uiThread.IsBackground = true;
                uiThread.SetApartmentState(System.Threading.ApartmentState.STA);
                uiThread.Start();
            }
        }
        Exception failure = null;
        System.Threading.ManualResetEventSlim done = new System.Threading.ManualResetEventSlim();
        work.Add(() =>
        {
            try
            {
                body();
            }
            catch (Exception e)
            {
                failure = e;
            }
            done.Set();
        });
        done.Wait();
        if (failure != null)
        {
            throw new Exception(failure.Message, failure);
        }
    }

    private static System.Threading.Thread uiThread;

    /// <summary>
    /// Lets the program's window messages run until the condition holds, for ten seconds at most,
    /// in a modal loop of a small form of its own (Mono raises no Idle inside DoEvents).
    /// </summary>
    public static void PumpUntil(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        using (Form waiter = new Form())
        {
            waiter.ShowInTaskbar = false;
            EventHandler check = (sender, e) =>
            {
                if ((condition() || DateTime.Now > end) && waiter.Visible)
                {
                    waiter.Close();
                }
            };
            Application.Idle += check;
            try
            {
                waiter.ShowDialog();
            }
            finally
            {
                Application.Idle -= check;
            }
        }
    }

    /// <summary>Picks the file in the open file dialog form and accepts it.</summary>
    public static void ChooseFile(Form dialog, string path)
    {
        dialog.Controls.OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        ((Button)dialog.AcceptButton).PerformClick();
    }

    /// <summary>Selects the node in the configuration window's tree and returns the page the window shows for it.</summary>
    public static Control ShowPage(MainForm2 window, TreeNode node)
    {
        Field<TreeView>(window, "NavigationTree").SelectedNode = node;
        Application.DoEvents();
        return Field<SplitContainer>(window, "splitContainer").Panel1.Controls.Cast<Control>().Single(control => control.Visible);
    }

    /// <summary>Runs the control's own event handler of that name, as its event would.</summary>
    public static void Handle(Control control, string handler)
    {
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
    }

    public static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    public static ToolStripMenuItem MenuEntry(MainForm form, string text)
    {
        return form.MainMenuStrip.Items.OfType<ToolStripMenuItem>()
            .SelectMany(menu => menu.DropDownItems.OfType<ToolStripMenuItem>())
            .Single(item => item.Text == text);
    }
}
