using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using DM037_V2.Model;

/// <summary>
/// The string catalog, the model catalog and the text helpers of the records.
/// </summary>
public sealed class ResourceStrings
{
    /// <summary>
    /// Captions, read from the zh PO file that ships inside the program. Texts is the same catalog.
    /// </summary>
    public static readonly Catalog zh = Catalog.Load("zh.po");
    public static readonly Catalog Texts = zh;

    static readonly List<Model> Models = new List<Model>
    {
        new Model
        {
            ProductName = "Radio 100", ModelCode = "R100", HasOptionFunction = false,
            ModelFunction = new ModelFunctionX { MenuSetting = new MenuSetting { VOX = true, DevicePower = true, NewContact = true } }
        },
        new Model
        {
            ProductName = "Radio 200", ModelCode = "R200", HasOptionFunction = false,
            ModelFunction = new ModelFunctionX { MenuSetting = new MenuSetting
            {
                Broad = true, VOX = true, DevicePower = true, DeviceRTC = true, ChPower = true, BackToBackR = true, Transit = true,
                UIVer = true, DevInfoRTC = true, Bluetooth = true, NewContact = true, DMRContact = true, ConatactGroup = true,
                BackToBack = true, SysSMS = true, Phone = true
            } }
        },
        new Model
        {
            ProductName = "Radio 300", ModelCode = "R300A", HasOptionFunction = true,
            ModelFunction = new ModelFunctionX { MenuSetting = new MenuSetting
            {
                Broad = true, DeviceRTC = true, ChPower = true, DevInfoRTC = true, GPSReport = true, Bluetooth = true,
                DMRContact = true, ConatactGroup = true, SysSMS = true
            } }
        }
    };

    static readonly List<FrequencyRange> Regions = new List<FrequencyRange>
    {
        new FrequencyRange { Name = "400-470 MHz" },
        new FrequencyRange { Name = "136-174 MHz" },
        new FrequencyRange { Name = "350-400 MHz" }
    };

    /// <summary>
    /// The model catalog.
    /// </summary>
    public List<Model> GetModels()
    {
        return Models;
    }

    /// <summary>
    /// The frequency regions.
    /// </summary>
    public List<FrequencyRange> GetFrequencyRanges()
    {
        return Regions;
    }

    /// <summary>
    /// Is GPS present: only a model with option functions has it, when the chosen option holds it.
    /// </summary>
    public bool HasGps(Model model, OptionalFunction option)
    {
        return model.HasOptionFunction && option != null && option.GPSFunction;
    }

    /// <summary>
    /// Is Bluetooth present: the model's menu offers it and, on a model with option functions, the
    /// chosen option holds it.
    /// </summary>
    public bool HasBluetooth(Model model, bool bluetoothMenuFlag, OptionalFunction option)
    {
        return bluetoothMenuFlag && (!model.HasOptionFunction || (option != null && option.BluetoothFunction));
    }

    /// <summary>
    /// The UTF-16 bytes of a text in a field of the given length: cut to the field, padded with nulls.
    /// </summary>
    public byte[] ToUnicodeField(string text, int length)
    {
        byte[] field = new byte[length];
        byte[] bytes = Encoding.Unicode.GetBytes(text);
        Array.Copy(bytes, field, Math.Min(bytes.Length, length));
        return field;
    }

    /// <summary>
    /// The power-on password as text; string.Empty when none is set.
    /// </summary>
    public string GetPasswordText(byte[] password)
    {
        return TextOf(password, Encoding.ASCII);
    }

    /// <summary>
    /// The text of a UTF-16 field such as a contact's name or a telemetry note, up to its first
    /// null character.
    /// </summary>
    public string FilterText(byte[] name)
    {
        return TextOf(name, Encoding.Unicode);
    }

    internal static string TextOf(byte[] field, Encoding encoding)
    {
        string text = encoding.GetString(field);
        int end = text.IndexOf('\0');
        return end < 0 ? text : text.Substring(0, end);
    }

    /// <summary>
    /// A PO catalog read by key. A key it lacks reads as the key itself, as gettext does.
    /// </summary>
    public sealed class Catalog
    {
        readonly Dictionary<string, string> entries = new Dictionary<string, string>();

        public string this[string key]
        {
            get
            {
                string text;
                return entries.TryGetValue(key, out text) ? text : key;
            }
        }

        internal static Catalog Load(string resourceName)
        {
            using (Stream stream = typeof(ResourceStrings).Assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
            {
                return new Catalog(reader);
            }
        }

        /// <summary>
        /// Reads msgid and msgstr entries, with their continuation lines; an empty msgstr leaves
        /// the key untranslated.
        /// </summary>
        internal Catalog(TextReader reader)
        {
            StringBuilder msgid = null;
            StringBuilder msgstr = null;
            StringBuilder current = null;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.StartsWith("msgid "))
                {
                    Add(msgid, msgstr);
                    msgid = current = new StringBuilder();
                    msgstr = null;
                    line = line.Substring(6);
                }
                else if (line.StartsWith("msgstr "))
                {
                    msgstr = current = new StringBuilder();
                    line = line.Substring(7);
                }
                if (current != null && line.Length > 1 && line.StartsWith("\""))
                {
                    current.Append(Regex.Unescape(line.Substring(1, line.Length - 2)));
                }
            }
            Add(msgid, msgstr);
        }

        void Add(StringBuilder msgid, StringBuilder msgstr)
        {
            if (msgid != null && msgid.Length > 0 && msgstr != null && msgstr.Length > 0)
            {
                entries[msgid.ToString()] = msgstr.ToString();
            }
        }
    }
}
