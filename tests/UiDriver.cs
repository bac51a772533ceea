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
