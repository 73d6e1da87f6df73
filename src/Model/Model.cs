namespace DM037_V2.Model
{
    /// <summary>
    /// A radio model of the catalog (ResourceStrings.GetModels). The lists show it by its product
    /// name.
    /// </summary>
    public class Model
    {
        public string ProductName { get; set; }

        public string ModelCode { get; set; }

        public bool HasOptionFunction { get; set; }

        public ModelFunctionX ModelFunction { get; set; }

        public override string ToString()
        {
            return ProductName;
        }
    }

    /// <summary>
    /// What a model offers; MenuSetting says which menu entries it has.
    /// </summary>
    public class ModelFunctionX
    {
        public MenuSetting MenuSetting { get; set; }
    }

    public class MenuSetting
    {
        public bool Broad, VOX, DevicePower, DeviceRTC, ChPower, BackToBackR, Transit, UIVer, DevInfoRTC, GPSReport,
            Bluetooth, NewContact, DMRContact, ConatactGroup, BackToBack, SysSMS, Phone;
    }

    /// <summary>
    /// A frequency region of the catalog (ResourceStrings.GetFrequencyRanges), shown and found by
    /// its name.
    /// </summary>
    public class FrequencyRange
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// A set of option functions: GPS, Bluetooth and extra power.
    /// </summary>
    public class OptionalFunction
    {
        public int CodeNumber { get; set; }

        public string Description { get; set; }

        public bool GPSFunction { get; set; }

        public bool BluetoothFunction { get; set; }

        public bool MPowerFunction { get; set; }
    }
}
