/// <summary>
/// Holds a start and a length; the getters return 0 until set.
/// </summary>
internal sealed class IntervalSettings : Producer
{
    private int nIndex;
    private int nTag;

    public int GetStart()
    {
        return nIndex;
    }

    public void SetStart(int nIndex)
    {
        this.nIndex = nIndex;
    }

    public int GetLength()
    {
        return nTag;
    }

    public void SetLength(int nTag)
    {
        this.nTag = nTag;
    }

    public override ItemKind Produce()
    {
        return ItemKind.Interval;
    }
}
