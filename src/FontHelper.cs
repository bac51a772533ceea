using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The program's font, applied to a dialog's controls.
/// </summary>
public static class FontHelper
{
    private static Font font;

    public static Font GetProgramFont()
    {
        // One Font is made on the first call and shared by every control, so no caller may dispose
        // it.
        if (font == null)
        {
            font = new Font(SystemFonts.MessageBoxFont.FontFamily, 9f);
        }
        return font;
    }

    public static void ApplyProgramFont(Control.ControlCollection controls)
    {
        foreach (Control control in controls)
        {
            control.Font = GetProgramFont();
            ApplyProgramFont(control.Controls);
        }
    }
}
