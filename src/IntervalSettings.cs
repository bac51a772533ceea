/// <summary>
/// Holds a start and a length as mutable integers with no range checks; as a Producer, its Produce
/// always returns ItemKind.Interval.
/// </summary>
internal sealed class IntervalSettings : Producer
{
    private int start;
    private int length;

    public int GetStart()
    {
        return start;
    }

    public void SetStart(int start)
    {
        this.start = start;
    }

    public int GetLength()
    {
        return length;
    }

    public void SetLength(int length)
    {
        this.length = length;
    }

    public override ItemKind Produce()
    {
        return ItemKind.Interval;
    }
}
