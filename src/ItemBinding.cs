/// <summary>
/// 保存剪贴板模式及其关联的对象。
/// </summary>
internal sealed class ItemBinding
{
    private ClipboardMode mode;
    private object target;

    internal ClipboardMode GetClipboardMode()
    {
        return mode;
    }

    public object GetTag()
    {
        return target;
    }

    /// <summary>
    /// Resets to the default mode and no target, the same state as a new instance.
    /// </summary>
    public void Clear()
    {
        mode = default(ClipboardMode);
        target = null;
    }

    /// <summary>
    /// Sets both values together, replacing any earlier binding.
    /// </summary>
    public void Bind(ClipboardMode clipboardMode, object value)
    {
        mode = clipboardMode;
        target = value;
    }
}
