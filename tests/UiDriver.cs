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

    /// <summary>Runs a test body on a thread of its own, since closing the main window ends its thread's message loop for good.</summary>
    public static void OnOwnThread(Action body)
    {
        Exception failure = null;
        System.Threading.Thread thread = new System.Threading.Thread(() =>
        {
            try
            {
                body();
            }
            catch (Exception e)
            {
                failure = e;
            }
        });
        thread.SetApartmentState(System.Threading.ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
        {
            throw new Exception(failure.Message, failure);
        }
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
