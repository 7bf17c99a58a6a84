// Stand-in for the control unit: the settings a real unit keeps in its own memory (its passwords,
// its network settings, the units behind it with their model codes and register values), read
// from DeviceConfig.xml beside the stand-in.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// Starting state of the stand-in control unit.
    /// </summary>
    [XmlRoot("DeviceConfig")]
    public class ClsDeviceConfig
    {
        /// <summary>
        /// Password kind 0 (control parameter setting); every command accepts it.
        /// </summary>
        public string SettingPassword { get; set; }

        /// <summary>
        /// Password kind 1 (general operation); ChangeMode and ReadMode accept it as well.
        /// </summary>
        public string OperationPassword { get; set; }

        /// <summary>
        /// Network settings the unit protocol's network info read answers with until one is written.
        /// </summary>
        public ClsNetworkInfoConfig Network { get; set; }

        /// <summary>
        /// The units the stand-in holds; the first is the parent (the unit the unit protocol talks
        /// to), the others are children reached through it by their Modbus unit id.
        /// </summary>
        [XmlArray("Units")]
        [XmlArrayItem("Unit")]
        public List<ClsUnitConfig> Units { get; set; }

        public ClsDeviceConfig()
        {
            SettingPassword = string.Empty;
            OperationPassword = string.Empty;
            Network = new ClsNetworkInfoConfig();
            Units = new List<ClsUnitConfig>();
        }
    }

    /// <summary>
    /// Network settings of the parent, in the order of the unit protocol's network info.
    /// </summary>
    public class ClsNetworkInfoConfig
    {
        /// <summary>
        /// 0 parent, 1 parent with children, 2 child (ClsConfigData.E_BASE_UNIT_TYPE).
        /// </summary>
        [XmlAttribute]
        public byte BaseUnitType { get; set; }

        /// <summary>
        /// Empty means the address the stand-in listens on.
        /// </summary>
        [XmlAttribute]
        public string IPAddress { get; set; }

        [XmlAttribute]
        public string SubnetMask { get; set; }

        [XmlAttribute]
        public string DefaultGateway { get; set; }

        [XmlAttribute]
        public byte ModbusAddress { get; set; }

        [XmlAttribute]
        public byte Baudrate { get; set; }

        [XmlAttribute]
        public byte Parity { get; set; }

        [XmlAttribute]
        public byte StopBit { get; set; }

        public ClsNetworkInfoConfig()
        {
            IPAddress = string.Empty;
            SubnetMask = "255.255.255.0";
            DefaultGateway = "0.0.0.0";
        }
    }

    /// <summary>
    /// One unit: its Modbus unit id, its model code and the extension units fitted to it.
    /// </summary>
    public class ClsUnitConfig
    {
        [XmlAttribute]
        public int UnitId { get; set; }

        /// <summary>
        /// Model code as the hex key of ModelCode.lst (e.g. "0100"); register 763 answers it.
        /// </summary>
        [XmlAttribute]
        public string ModelCode { get; set; }

        /// <summary>
        /// Extension units in slot order; their register blocks follow each other from 32768 and
        /// each block's first register answers the unit's model code.
        /// </summary>
        [XmlArray("ExtensionUnits")]
        [XmlArrayItem("ExtensionUnit")]
        public List<ClsExtensionUnitConfig> ExtensionUnits { get; set; }

        /// <summary>
        /// Starting register values; registers not named read 0.
        /// </summary>
        [XmlArray("Registers")]
        [XmlArrayItem("Register")]
        public List<ClsRegisterConfig> Registers { get; set; }

        public ClsUnitConfig()
        {
            ModelCode = "0000";
            ExtensionUnits = new List<ClsExtensionUnitConfig>();
            Registers = new List<ClsRegisterConfig>();
        }
    }

    /// <summary>
    /// An extension unit: model code and the size of its register block (circuit count x offset
    /// value of its model file).
    /// </summary>
    public class ClsExtensionUnitConfig
    {
        [XmlAttribute]
        public string ModelCode { get; set; }

        [XmlAttribute]
        public int RegisterCount { get; set; }
    }

    /// <summary>
    /// A starting register value; Length 2 stores a signed 32-bit value big-endian over two
    /// registers, as the program reads two-register values.
    /// </summary>
    public class ClsRegisterConfig
    {
        [XmlAttribute]
        public int Address { get; set; }

        [XmlAttribute]
        public int Value { get; set; }

        [XmlAttribute]
        public int Length { get; set; }

        public ClsRegisterConfig()
        {
            Length = 1;
        }
    }

    /// <summary>
    /// Reads the stand-in's configuration file.
    /// </summary>
    public class ClsDeviceConfigFile
    {
        /// <summary>
        /// Name of the configuration file beside the stand-in.
        /// </summary>
        public const string C_FILE_NAME = "DeviceConfig.xml";

        public ClsDeviceConfig Read(string filePath)
        {
            var xmlSerializer = new XmlSerializer(typeof(ClsDeviceConfig));

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return (ClsDeviceConfig)xmlSerializer.Deserialize(fs);
            }
        }
    }
}
