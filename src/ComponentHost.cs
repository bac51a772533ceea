/// <summary>The extended settings of a radio, one object per slot.</summary>
public abstract class ComponentHost
{
    public TimeoutSettings Sensor { get; set; }
    public BitTable Gateway { get; set; }
    public CallTable Monitor { get; set; }
    public Converter Converter { get; set; }
    public BlockTable Parser { get; set; }
    public ChannelDefaults Encoder { get; set; }
    public SettingsStore Scheduler { get; set; }
    public Logger2 Logger { get; set; }
    public PacketConfig Validator { get; set; }
}
