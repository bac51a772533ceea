/// <summary>
/// The program's own clipboard, and the lengths shared by model codes. Declared in the global
/// namespace so that it wins over System.Windows.Forms.Clipboard.
/// </summary>
public sealed class Clipboard
{
    /// <summary>The length of a function code at the end of a model code.</summary>
    public const int CodeLength = 2;
    public const int CodeSuffixLength = CodeLength;
    public const int SuffixLength = CodeLength;

    /// <summary>The length of a USB report of the radio.</summary>
    public const int ReportLength = 64;

    private static readonly ItemBinding binding = new ItemBinding();

    /// <summary>The one clipboard the program's windows share.</summary>
    internal static ItemBinding Instance()
    {
        return binding;
    }
}

/// <summary>Where the clipboard's content came from.</summary>
public enum ClipboardMode
{
    None,
    Internal
}
