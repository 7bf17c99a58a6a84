using System;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    /// <summary>
    /// A terminal's Modbus settings: its slave address and, for the parent, the serial line.
    /// </summary>
    [Serializable]
    [XmlType("ModbusData")]
    public class ClsModbusData
    {
        /// <summary>
        /// Unit id that addresses the parent terminal itself over Modbus/TCP; children are
        /// addressed by their own slave address (1 to 247), so this lies outside that range.
        /// </summary>
        public static int ParentID_Modbus = 255;

        /// <summary>
        /// Slave address stored for a parent that has children (it is then the master of the
        /// line and takes no child address).
        /// </summary>
        public static int ParentID_HasChild = 0;

        public int Address { get; set; }
        public BaudrateEnum Baudrate { get; set; }
        public ParityEnum Parity { get; set; }
        public StopBitEnum StopBit { get; set; }

        /// <summary>
        /// Baud rate as shown on screen, e.g. "38400"; an undefined value shows as its number.
        /// </summary>
        [XmlIgnore]
        public string BaudrateString
        {
            get
            {
                switch (this.Baudrate)
                {
                    case BaudrateEnum.Bps_2400: return "2400";
                    case BaudrateEnum.Bps_4800: return "4800";
                    case BaudrateEnum.Bps_9600: return "9600";
                    case BaudrateEnum.Bps_19200: return "19200";
                    case BaudrateEnum.Bps_38400: return "38400";
                    default: return ((int)this.Baudrate).ToString();
                }
            }
        }

        /// <summary>
        /// Parity as shown on screen (the texts of the terminal setting screen's list).
        /// </summary>
        [XmlIgnore]
        public string ParityString
        {
            get
            {
                switch (this.Parity)
                {
                    case ParityEnum.None: return Resource.Application.ID010725;
                    case ParityEnum.Odd: return Resource.Application.ID010726;
                    case ParityEnum.Even: return Resource.Application.ID010727;
                    default: return ((int)this.Parity).ToString();
                }
            }
        }

        /// <summary>
        /// Stop bits as shown on screen, "1" or "2".
        /// </summary>
        [XmlIgnore]
        public string StopBitString
        {
            get
            {
                switch (this.StopBit)
                {
                    case StopBitEnum.Bit_1: return "1";
                    case StopBitEnum.Bit_2: return "2";
                    default: return ((int)this.StopBit).ToString();
                }
            }
        }

        /// <summary>
        /// The settings of a parent without children: address 1, 38400 bps, even parity, 1 stop
        /// bit (the same line settings the terminal screen fills in).
        /// </summary>
        public ClsModbusData()
        {
            Address = 1;
            Baudrate = BaudrateEnum.Bps_38400;
            Parity = ParityEnum.Even;
            StopBit = StopBitEnum.Bit_1;
        }
    }
}
