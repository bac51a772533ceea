/// <summary>
/// Holds eight channel settings, each read and written through a same-named overloaded method pair
/// that stores the value without checks. The constructor sets Enabled to false, Level to 1, and
/// Offset, Mode, Sequence and Code to 0. Factor and Scale are not set there, so they keep the
/// decimal default of 0 until their setters are called. Each instance has its own fields, so
/// changing one object's values leaves other objects alone.
/// </summary>
public sealed class ChannelDefaults
{
    private bool enabled;

    private int level;

    private int offset;

    private decimal factor;

    private int mode;

    private decimal scale;

    private int sequence;

    private int code;

    public ChannelDefaults()
    {
        Enabled(false);
        
        Level(1);
        
        Offset(0);
        
        Mode(0);
        
        Sequence(0);
        
        Code(0);
    }

    public bool Enabled()
    {
        return this.enabled;
    }

    public void Enabled(bool value)
    {
        this.enabled = value;
    }

    public int Level()
    {
        return this.level;
    }

    public void Level(int value)
    {
        this.level = value;
    }

    public int Offset()
    {
        return this.offset;
    }

    public void Offset(int value)
    {
        this.offset = value;
    }

    public decimal Factor()
    {
        return this.factor;
    }

    public void Factor(decimal value)
    {
        this.factor = value;
    }

    public int Mode()
    {
        return this.mode;
    }

    public void Mode(int value)
    {
        this.mode = value;
    }

    public decimal Scale()
    {
        return this.scale;
    }

    public void Scale(decimal value)
    {
        this.scale = value;
    }

    public int Sequence()
    {
        return this.sequence;
    }

    public void Sequence(int value)
    {
        this.sequence = value;
    }

    public int Code()
    {
        return this.code;
    }

    public void Code(int value)
    {
        this.code = value;
    }
}
