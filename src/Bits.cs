/// <summary>A digital call number, from 1 up to Bits.anb.</summary>
public sealed class Bits
{
    /// <summary>The highest call number a single radio or group can have.</summary>
    public static int anb = 16776415;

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

    public int ank()
    {
        return value;
    }

    public void ank(int value)
    {
        this.value = value;
    }

    public void Assign(int value)
    {
        ank(value);
    }

    /// <summary>The number step places on, starting over at 1 past anb.</summary>
    public Bits ggs(int step)
    {
        int next = value + step;
        return new Bits(next > anb ? 1 : next);
    }

    public static explicit operator int(Bits bits)
    {
        return bits.value;
    }
}
