/// <summary>
/// 表示条目所支持的操作。
/// </summary>
public class CapabilityFlags
{
    /// <summary>
    /// Each method returns false here; a subclass overrides it to allow that operation.
    /// </summary>
    public virtual bool IsEditable()
    {
        return false;
    }

    public virtual bool IsRemovable()
    {
        return false;
    }

    public virtual bool IsSelectable()
    {
        return false;
    }
}
