using System;
using System.Xml;

/// <summary>
/// Loads settings records from an XML file into a configuration. Under the root element, each
/// element named for a record's type is one record; its fields are the child elements the Load
/// overloads read.
/// </summary>
internal sealed partial class XmlConfigLoader
{
    /// <summary>
    /// Adds every record of the file to its section of the configuration, each checked by the
    /// configuration's rules for that section. False, with the records before it already added,
    /// when the file cannot be read or a record is refused by its Load or by its section.
    /// </summary>
    public static bool LoadFile(string path, AppContext context)
    {
        try
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            XmlElement root = document.DocumentElement;
            ComponentFactory rules = context.GetFactory();
            DataProject data = context.CementData().DataProject();
            DeviceReport report = context.GetRegistrar();
            return LoadAll<Alarm, ISectionRules>(root, rules.CreateSectionRules(), Load, data.addAlarm)
                && LoadAll<ProductRecord2, IProductRules>(root, rules.CreateProductRules(), Load, data.addReport)
                && LoadAll<Counter, ICounterRules>(root, rules.CreateCounterRules(), Load, data.addSensor)
                && LoadAll<Actuator, HashAlgo>(root, rules.CreateHashAlgo(), Load, data.addActuator)
                && LoadAll<Meter, Backlog>(root, rules.CreateBacklog(), Load, meter => { report.Meter = meter; return true; })
                && LoadAll<Controller, IValveRules>(root, rules.CreateValveRules(), Load, data.addController)
                && LoadAll<NamedItem, IGaugeRules>(root, rules.CreateGaugeRules(), Load, data.addMeter)
                && LoadAll<ItemModel, AccessPolicy>(root, rules.CreateAccessPolicy(), Load, data.addRecipe)
                && LoadAll<Ledger, Dispatcher>(root, rules.CreateDispatcher(), Load, data.addSchedule)
                && LoadAll<ProductRecord, IBatchRules>(root, rules.CreateBatchRules(), Load, data.addValve)
                && LoadAll<Account, Codec>(root, rules.CreateCodec(), Load, data.addPump)
                && LoadAll<Motor, IQueueRules>(root, rules.CreateQueueRules(), Load, data.addMotor)
                && LoadAll<MapTable, OptionFlags>(root, rules.CreateOptionFlags(), Load, map => { report.MapTable = map; return true; })
                && LoadAll<Fan, IShipmentRules>(root, rules.CreateShipmentRules(), Load, data.addFan)
                && LoadAll<Heater, FeatureFlags>(root, rules.CreateFeatureFlags(), Load, data.addHeater)
                && LoadAll<ConfigEntry, Arena>(root, rules.CreateArena(), Load, data.addLight)
                && LoadAll<Camera, Adapter>(root, rules.CreateAdapter(), Load, data.addCamera)
                && LoadAll<Probe, ITankRules>(root, rules.CreateTankRules(), Load, data.addProbe);
        }
        catch (Exception ex)
        {
            ex.ToString();
        }
        return false;
    }

    private static bool LoadAll<T, TRules>(XmlElement root, TRules rules, Func<XmlNode, T, TRules, bool> load, Func<T, bool> add) where T : new()
    {
        foreach (XmlNode node in root.SelectNodes(typeof(T).Name))
        {
            T record = new T();
            if (!load(node, record, rules) || !add(record))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>The text of the named child element; throws when there is none.</summary>
    private static string ReadValue(XmlNode parent, string childName)
    {
        return parent.SelectSingleNode(childName).InnerText;
    }

    /// <summary>The text of a list item itself.</summary>
    private static string ReadValue(XmlNode node)
    {
        return node.InnerText;
    }
}
