using System.Collections.Generic;
using DM037_V2.Model;

/// <summary>
/// The radio's settings in memory. The main form creates one and hands it to its panels.
/// </summary>
public sealed class AppContext
{
    Model model = new ResourceStrings().GetModels()[0];
    OptionalFunction optionalFunction;
    DBT_MENU menu = new DBT_MENU();
    DBT_TELEMETRY telemetry = new DBT_TELEMETRY();
    DBT_GENERAL_SET generalSet = new DBT_GENERAL_SET();
    DBT_DEVICE_INFO deviceInfo = new DBT_DEVICE_INFO();
    List<DBT_DCONTACT> contacts = new List<DBT_DCONTACT>();
    List<DBT_PRESET_SMS> presetSms = new List<DBT_PRESET_SMS>();

    /// <summary>
    /// The selected model.
    /// </summary>
    public Model GetModel()
    {
        return model;
    }

    /// <summary>
    /// The chosen option functions; null when the model has none.
    /// </summary>
    public OptionalFunction GetOptionalFunction()
    {
        return optionalFunction;
    }

    /// <summary>
    /// The general settings.
    /// </summary>
    public DBT_GENERAL_SET GetGeneralSet()
    {
        return generalSet;
    }

    /// <summary>
    /// Takes the telemetry record.
    /// </summary>
    public void SetTelemetry(DBT_TELEMETRY value)
    {
        telemetry = value;
    }

    public void SetModel(Model value, OptionalFunction option)
    {
        model = value;
        optionalFunction = option;
    }

    public DBT_MENU GetMenu()
    {
        return menu;
    }

    public DBT_TELEMETRY GetTelemetry()
    {
        return telemetry;
    }

    public List<DBT_DCONTACT> GetContacts()
    {
        return contacts;
    }

    public List<DBT_PRESET_SMS> GetPresetSms()
    {
        return presetSms;
    }

    public DBT_DEVICE_INFO GetDeviceInfo()
    {
        return deviceInfo;
    }
}
