using System.Collections.Generic;

namespace DM037_V2.Model
{
    /// <summary>
    /// The option presets offered for models with option functions. Preset codes lie outside 0 to 7,
    /// the range of the combined feature bits (GPS 1, Bluetooth 2, extra power 4), and are not 67.
    /// </summary>
    public class OptionalFunctionCatalog
    {
        public static readonly List<OptionalFunction> Presets = new List<OptionalFunction>
        {
            new OptionalFunction { CodeNumber = 65, Description = "GPS", GPSFunction = true },
            new OptionalFunction { CodeNumber = 66, Description = "Bluetooth", BluetoothFunction = true },
            new OptionalFunction { CodeNumber = 68, Description = "GPS + Bluetooth + Power", GPSFunction = true, BluetoothFunction = true, MPowerFunction = true }
        };

        /// <summary>
        /// The preset with this code; any other code is read as combined feature bits.
        /// </summary>
        public OptionalFunction GetByCode(int code)
        {
            foreach (OptionalFunction preset in Presets)
            {
                if (preset.CodeNumber == code)
                {
                    return preset;
                }
            }

            return new OptionalFunction
            {
                CodeNumber = code,
                GPSFunction = (code & 1) != 0,
                BluetoothFunction = (code & 2) != 0,
                MPowerFunction = (code & 4) != 0
            };
        }
    }
}
