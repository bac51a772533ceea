/// <summary>
/// Holds three integer limits, a minimum, a maximum and a default, each read and written through a
/// same-named method pair. The constructor starts them at 0, 255 and 255, and the setters store any
/// value without checks.
/// </summary>
public sealed class ByteLimits
{
    private int minimum;

    private int maximum;

    private int defaultValue;

    public ByteLimits()
    {
        this.Minimum(0);
        
        this.Maximum(255);
        
        this.DefaultValue(255);
    }

    public int Minimum()
    {
        return this.minimum;
    }

    public void Minimum(int value)
    {
        this.minimum = value;
    }

    public int Maximum()
    {
        return this.maximum;
    }

    public void Maximum(int value)
    {
        this.maximum = value;
    }

    public int DefaultValue()
    {
        return this.defaultValue;
    }

    public void DefaultValue(int value)
    {
        this.defaultValue = value;
    }
}
