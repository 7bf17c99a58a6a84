// Stand-in for the control unit: what the unit holds while it runs (registers of every unit,
// operation and setting mode, passwords, network settings, clock, uploaded files, kept
// control-setting writes and the event log). Both protocol servers work on this one object.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// State of the stand-in control unit; callers hold SyncRoot while they use it.
    /// </summary>
    internal class ClsDeviceState
    {
        #region 定数

        /// <summary>Model code register (FrmVerifyNetwork).</summary>
        public const int C_REG_MODEL_CODE = 763;

        /// <summary>First firmware version register; major, minor, revision follow (701-703).</summary>
        public const int C_REG_FW_VERSION = 701;

        /// <summary>Contact output test register (FrmTestContactOutput): high byte mask, low byte states of DY1-3.</summary>
        public const int C_REG_CONTACT_TEST = 523;

        /// <summary>Relay state register (FrmControlMonitor): bit 0-2 = DY1-3.</summary>
        public const int C_REG_RELAY_STATE = 524;

        /// <summary>Control mode register (FrmControlMonitor): 1 run, 0 stop.</summary>
        public const int C_REG_CONTROL_MODE = 1081;

        /// <summary>First register of the extension unit blocks.</summary>
        public const int C_REG_EXTENSION_START = 32768;

        /// <summary>Operation mode byte of the unit protocol that means run (ClsHouseCom.C_RUN_MODE).</summary>
        public const byte C_RUN_MODE = 0x00;

        /// <summary>Size of one event log record (ClsEventLog).</summary>
        public const int C_LEN_EVENT = 70;

        /// <summary>Event type of an accepted command (control).</summary>
        private const ushort C_EVENT_ACCEPTED = 0x0001;

        /// <summary>Event type of a refused command (error).</summary>
        private const ushort C_EVENT_REFUSED = 0x0003;

        #endregion

        /// <summary>Lock that both servers take around each request.</summary>
        public readonly object SyncRoot = new object();

        /// <summary>Registers (65536 words) by Modbus unit id.</summary>
        public Dictionary<int, ushort[]> Registers { get; private set; }

        /// <summary>Modbus unit id of the parent.</summary>
        public int ParentUnitId { get; private set; }

        /// <summary>Operation mode byte of the unit protocol (0 run, 1 stop, ...).</summary>
        public byte Mode { get; private set; }

        /// <summary>True between ChangeToSettingMode and ReleaseSettingMode.</summary>
        public bool SettingMode { get; set; }

        /// <summary>True between StartControleSetting and CompleteControleType.</summary>
        public bool ControlSetting { get; set; }

        /// <summary>Control type given by the last StartControleSetting.</summary>
        public byte ControlType { get; set; }

        /// <summary>SHA-1 hashes of the two passwords by kind (0 setting, 1 operation).</summary>
        public byte[][] PasswordHash { get; private set; }

        /// <summary>
        /// The 17 bytes of the last network info write: unit type, IP, mask, gateway, Modbus
        /// address, baud rate, parity, stop bit.
        /// </summary>
        public byte[] NetworkInfo { get; set; }

        /// <summary>Difference between the unit's clock and this machine's clock.</summary>
        public TimeSpan ClockOffset { get; set; }

        /// <summary>Uploaded setting files by file type (0 terminal, 1 network, 2 control).</summary>
        public Dictionary<byte, byte[]> SettingFiles { get; private set; }

        /// <summary>Kept writes by command, each by the key bytes that name its record.</summary>
        public Dictionary<ushort, Dictionary<string, byte[]>> KeptWrites { get; private set; }

        /// <summary>Event log records, oldest first.</summary>
        public List<byte[]> EventLog { get; private set; }

        private readonly ClsNetworkInfoConfig mNetworkConfig;

        public ClsDeviceState(ClsDeviceConfig config)
        {
            Registers = new Dictionary<int, ushort[]>();
            foreach (ClsUnitConfig unit in config.Units)
            {
                ushort[] registers = new ushort[65536];
                registers[C_REG_MODEL_CODE] = ParseModelCode(unit.ModelCode);
                int address = C_REG_EXTENSION_START;
                foreach (ClsExtensionUnitConfig extensionUnit in unit.ExtensionUnits)
                {
                    registers[address] = ParseModelCode(extensionUnit.ModelCode);
                    address += extensionUnit.RegisterCount;
                }
                foreach (ClsRegisterConfig register in unit.Registers)
                {
                    if (register.Length == 2)
                    {
                        registers[register.Address] = (ushort)(register.Value >> 16);
                        registers[register.Address + 1] = (ushort)register.Value;
                    }
                    else
                    {
                        registers[register.Address] = (ushort)register.Value;
                    }
                }
                Registers[unit.UnitId] = registers;
            }
            ParentUnitId = config.Units[0].UnitId;
            // The unit starts in the mode its control mode register gives.
            Mode = (Registers[ParentUnitId][C_REG_CONTROL_MODE] == 1) ? C_RUN_MODE : (byte)0x01;

            PasswordHash = new byte[][] { MakePasswordHash(config.SettingPassword), MakePasswordHash(config.OperationPassword) };
            mNetworkConfig = config.Network;
            SettingFiles = new Dictionary<byte, byte[]>();
            KeptWrites = new Dictionary<ushort, Dictionary<string, byte[]>>();
            EventLog = new List<byte[]>();
        }

        /// <summary>
        /// Fills the network info from the configuration, taking the listen address when the
        /// configuration names no IP address.
        /// </summary>
        public void SetListenAddress(IPAddress address)
        {
            var info = new List<byte>();
            info.Add(mNetworkConfig.BaseUnitType);
            info.AddRange(string.IsNullOrEmpty(mNetworkConfig.IPAddress) ? address.GetAddressBytes() : IPAddress.Parse(mNetworkConfig.IPAddress).GetAddressBytes());
            info.AddRange(IPAddress.Parse(mNetworkConfig.SubnetMask).GetAddressBytes());
            info.AddRange(IPAddress.Parse(mNetworkConfig.DefaultGateway).GetAddressBytes());
            info.Add(mNetworkConfig.ModbusAddress);
            info.Add(mNetworkConfig.Baudrate);
            info.Add(mNetworkConfig.Parity);
            info.Add(mNetworkConfig.StopBit);
            NetworkInfo = info.ToArray();
        }

        /// <summary>
        /// Sets the operation mode; the parent's control mode register follows it (run 1, else 0).
        /// </summary>
        public void SetMode(byte mode)
        {
            Mode = mode;
            Registers[ParentUnitId][C_REG_CONTROL_MODE] = (ushort)((mode == C_RUN_MODE) ? 1 : 0);
        }

        /// <summary>
        /// The unit's clock.
        /// </summary>
        public DateTime Now
        {
            get { return DateTime.Now + ClockOffset; }
        }

        /// <summary>
        /// Appends a 70-byte event record for a unit protocol command: BCD date and time, status
        /// (0 accepted, 1 refused), type (1 control, 3 error), the parent's unit id, the command
        /// as event code, and for a refused command its error code.
        /// </summary>
        public void RecordEvent(ushort command, ushort errorCode)
        {
            byte[] record = new byte[C_LEN_EVENT];
            DateTime now = Now;
            record[0] = ToBCD(now.Year % 100);
            record[1] = ToBCD(now.Month);
            record[2] = ToBCD(now.Day);
            record[3] = ToBCD(now.Hour);
            record[4] = ToBCD(now.Minute);
            record[5] = ToBCD(now.Second);
            record[6] = (byte)((errorCode == 0) ? 0 : 1);
            PutUInt16(record, 7, (errorCode == 0) ? C_EVENT_ACCEPTED : C_EVENT_REFUSED);
            PutUInt16(record, 9, (ushort)ParentUnitId);
            PutUInt16(record, 11, command);
            PutUInt16(record, 13, errorCode);
            EventLog.Add(record);
        }

        /// <summary>
        /// SHA-1 over the UTF-8 bytes, as ClsUtil.MakePasswordHash makes the 20 header bytes.
        /// </summary>
        public static byte[] MakePasswordHash(string password)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                return sha1.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty));
            }
        }

        /// <summary>
        /// CRC16 as src/Util/CRC16.cs computes it (reflected polynomial 0xA001, start 0xFFFF).
        /// </summary>
        public static ushort ComputeCRC16(byte[] bytes)
        {
            ushort crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = ((crc & 0x0001) != 0) ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>Reads a big-endian 16-bit value.</summary>
        public static ushort GetUInt16(byte[] bytes, int pos)
        {
            return (ushort)((bytes[pos] << 8) | bytes[pos + 1]);
        }

        /// <summary>Writes a big-endian 16-bit value.</summary>
        public static void PutUInt16(byte[] bytes, int pos, ushort value)
        {
            bytes[pos] = (byte)(value >> 8);
            bytes[pos + 1] = (byte)value;
        }

        private static ushort ParseModelCode(string modelCode)
        {
            return ushort.Parse(modelCode, NumberStyles.HexNumber);
        }

        private static byte ToBCD(int value)
        {
            return (byte)(((value / 10) << 4) | (value % 10));
        }
    }
}
