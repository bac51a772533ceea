/// <summary>The extended settings of a radio, one object per slot.</summary>
public abstract class ComponentHost
{
    /// <summary>
    /// Each section-named getter below reads one of these slots, so assigning Sensor also changes
    /// what UserConfig returns. The section names have no setter of their own.
    /// </summary>
    public TimeoutSettings Sensor { get; set; }
    public BitTable Gateway { get; set; }
    public CallTable Monitor { get; set; }
    public Converter Converter { get; set; }
    public BlockTable Parser { get; set; }
    public ChannelDefaults Encoder { get; set; }
    public SettingsStore Scheduler { get; set; }
    public Logger2 Logger { get; set; }
    public PacketConfig Validator { get; set; }

    // The same slots under the names of the radio's sections.
    public TimeoutSettings UserConfig { get { return Sensor; } }
    public BitTable RemoteShutdown { get { return Gateway; } }
    public CallTable EmergencyAlert { get { return Monitor; } }
    public Converter AutoPositionMonitor { get { return Converter; } }
    public BlockTable AreaMonitor { get { return Parser; } }
    public ChannelDefaults SentryMonitor { get { return Encoder; } }
    public SettingsStore MoveMonitor { get { return Scheduler; } }
    public Logger2 Patrol { get { return Logger; } }
    public PacketConfig Rfid { get { return Validator; } }
}
