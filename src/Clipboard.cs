/// <summary>
/// The program's own clipboard, and the lengths shared by model codes. Declared in the global
/// namespace so that it wins over System.Windows.Forms.Clipboard.
/// </summary>
public sealed class Clipboard
{
    /// <summary>The length of a function code at the end of a model code.</summary>
    public const int CodeLength = 2;
}
