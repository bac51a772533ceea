/// <summary>
/// Base set of seven permission checks, each virtual and each returning false, so every action
/// stays denied unless a subclass overrides that check to return true.
/// </summary>
public class FeatureFlags
{
    public virtual bool AllowEdit()
    {
        return false;
    }

    public virtual bool AllowDelete()
    {
        return false;
    }

    public virtual bool AllowExport()
    {
        return false;
    }

    public virtual bool AllowImport()
    {
        return false;
    }

    public virtual bool AllowPrint()
    {
        return false;
    }

    public virtual bool AllowShare()
    {
        return false;
    }

    public virtual bool AllowSave()
    {
        return false;
    }
}
