/// <summary>A digital call number, from 1 up to Bits.MaxNumber.</summary>
public sealed class Bits
{
    /// <summary>The highest call number a single radio or group can have.</summary>
    public static int MaxNumber = 16776415;

    private int value;

    public Bits(int value)
    {
        this.value = value;
    }

    public int GetValue()
    {
        return value;
    }

    public void SetValue(int value)
    {
        this.value = value;
    }

    public void Assign(int value)
    {
        SetValue(value);
    }

    /// <summary>The number step places on, starting over at 1 past MaxNumber.</summary>
    public Bits StepBy(int step)
    {
        int next = value + step;
        return new Bits(next > MaxNumber ? 1 : next);
    }

    public static explicit operator int(Bits bits)
    {
        return bits.value;
    }
}
