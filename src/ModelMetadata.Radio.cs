/// <summary>What a model's configuration holds beside its model: the password the radio is written with, and the radio settings it is read and written by.</summary>
public sealed partial class ModelMetadata
{
    private string password = string.Empty;

    /// <summary>The report the metadata belongs to; set when the report takes it.</summary>
    internal DeviceReport Report { get; set; }

    public string GetPassword()
    {
        return password;
    }

    public void SetPassword(string value)
    {
        password = value;
    }

    /// <summary>The record layouts of the configuration's host.</summary>
    public OptionsBase GetOptions()
    {
        return Report.Context.GetOptions();
    }

    /// <summary>Whether channels are written in the extended record; no model of the catalog uses it.</summary>
    public bool UsesExtendedChannels()
    {
        return false;
    }
}
