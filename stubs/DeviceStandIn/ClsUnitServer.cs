// Stand-in for the control unit's own protocol (port 50000), as src/Util/ClsHouseCom.cs builds and
// parses it: a 32-byte header (password hash, spare, command, control flag, counter, data length)
// and data; replies echo the command, or carry command 0000 and a 2-byte error code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// Answers the unit protocol requests of one connection.
    /// </summary>
    internal class ClsUnitServer
    {
        #region 定数

        private const int C_LEN_HEADER = 32;
        private const int C_LEN_PASSWORD = 20;
        private const int C_POS_COMMAND = 24;
        private const int C_POS_CTRL_FLAG = 26;
        private const int C_POS_COUNTER = 28;
        private const int C_POS_DATA_LENGTH = 30;

        private const ushort C_CMD_ERROR = 0x0000;
        private const ushort C_CMD_CHANGE_MODE = 0x0001;
        private const ushort C_CMD_READ_MODE = 0x0002;
        private const ushort C_CMD_CHANGE_TO_SETTING_MODE = 0x0003;
        private const ushort C_CMD_RELEASE_SETTING_MODE = 0x0004;
        private const ushort C_CMD_WRITE_CLOCK = 0x0005;
        private const ushort C_CMD_CHANGE_PASSWORD = 0x0006;
        private const ushort C_CMD_WRITE_NETWORK_INFO = 0x0010;
        private const ushort C_CMD_READ_NETWORK_INFO = 0x0011;
        private const ushort C_CMD_UPDATE_FIRMWARE = 0x0100;
        private const ushort C_CMD_UPLOAD_SETTING_FILE = 0x0110;
        private const ushort C_CMD_DOWNLOAD_SETTING_FILE = 0x0111;
        private const ushort C_CMD_READ_ALL_EVENT_FILE = 0x0120;
        private const ushort C_CMD_READ_EVENT_FILE = 0x0121;
        private const ushort C_CMD_START_CTRL_SETTING = 0x1002;
        private const ushort C_CMD_END_CTRL_SETTING = 0x1003;
        private const ushort C_CMD_WRITE_BASE_UNIT_IP = 0x1004;
        private const ushort C_CMD_WRITE_CTRL_COMPARE_CONDITION = 0x1050;
        private const ushort C_CMD_WRITE_CTRL_LOGIC_CONDITION = 0x1052;
        private const ushort C_CMD_WRITE_CTRL_ANALOG = 0x1060;
        private const ushort C_CMD_WRITE_SCHEDULE_CALENDAR = 0x1070;
        private const ushort C_CMD_WRITE_SCHEDULE_DAY_PATTERN = 0x1072;
        private const ushort C_CMD_WRITE_COMPRESSOR_SETTING = 0x1080;
        private const ushort C_CMD_WRITE_COMPRESSOR_CONTACT_POINT = 0x1082;
        private const ushort C_CMD_WRITE_COMPRESSOR_STOP_ORDER = 0x1084;
        private const ushort C_CMD_WRITE_COMPRESSOR_CALENDAR = 0x1086;
        private const ushort C_CMD_WRITE_COMPRESSOR_DAY_PATTERN = 0x1088;
        private const ushort C_CMD_WRITE_LOGGING_ID = 0x3000;
        private const ushort C_CMD_CLEAR_LOGGING = 0x3002;

        /// <summary>Control flag of a single packet and of the last one of a sequence.</summary>
        private const ushort C_CTRLFLG_END = 0x0000;
        private const ushort C_CTRLFLG_START = 0x0001;
        private const ushort C_CTRLFLG_ONROOT = 0x0002;

        private const ushort C_ERR_NONE = 0x0000;
        private const ushort C_ERR_MEMORY = 0x0001;
        private const ushort C_ERR_INCORRECT_PASSWORD = 0x1000;
        private const ushort C_ERR_SETTING = 0x1002;
        private const ushort C_ERR_DURING_SETTING = 0x1004;

        /// <summary>Largest file part per packet, as ClsHouseCom sends them.</summary>
        private const int C_LEN_FILE_PART = 1024;

        /// <summary>Event records per packet of the full event read (1 + 14 x 70 bytes fit in 1024).</summary>
        private const int C_EVENTS_PER_PACKET = 14;

        /// <summary>Events the partial read answers (FrmEventLogOutput: the latest 10).</summary>
        private const int C_EVENTS_LATEST = 10;

        /// <summary>Network info reply: 6 header bytes (sent as zeros) before the 17 bytes written.</summary>
        private const int C_LEN_NETWORK_INFO_HEADER = 6;

        /// <summary>Firmware version bytes at the start of the uploaded firmware image.</summary>
        private const int C_LEN_FW_VERSION = 3;

        #endregion

        /// <summary>
        /// Which password a command takes, whether a control setting in progress refuses it (1004),
        /// whether it needs setting mode (1002), its data length (-1 any) and, for a kept write,
        /// how many leading bytes name its record (-1 not kept).
        /// </summary>
        private class ClsCommandRule
        {
            public bool Operation;
            public bool Blocked;
            public bool Setting;
            public int Length;
            public int KeyLength;

            public ClsCommandRule(bool operation, bool blocked, bool setting, int length, int keyLength)
            {
                Operation = operation;
                Blocked = blocked;
                Setting = setting;
                Length = length;
                KeyLength = keyLength;
            }
        }

        /// <summary>
        /// The forms call ChangeToSettingMode before every write and before the full event read
        /// and the setting-file download; those commands need setting mode. Lengths follow the
        /// Write* structures of src/Data/ClsData.cs.
        /// </summary>
        private static readonly Dictionary<ushort, ClsCommandRule> C_RULES = new Dictionary<ushort, ClsCommandRule>
        {
            { C_CMD_CHANGE_MODE, new ClsCommandRule(true, true, false, 1, -1) },
            { C_CMD_READ_MODE, new ClsCommandRule(true, false, false, 0, -1) },
            { C_CMD_CHANGE_TO_SETTING_MODE, new ClsCommandRule(false, true, false, 0, -1) },
            { C_CMD_RELEASE_SETTING_MODE, new ClsCommandRule(false, false, false, 0, -1) },
            { C_CMD_WRITE_CLOCK, new ClsCommandRule(false, true, true, 7, -1) },
            { C_CMD_CHANGE_PASSWORD, new ClsCommandRule(false, true, false, 1 + C_LEN_PASSWORD, -1) },
            { C_CMD_WRITE_NETWORK_INFO, new ClsCommandRule(false, true, true, 17, -1) },
            { C_CMD_READ_NETWORK_INFO, new ClsCommandRule(false, false, false, 0, -1) },
            { C_CMD_UPDATE_FIRMWARE, new ClsCommandRule(false, true, true, -1, -1) },
            { C_CMD_UPLOAD_SETTING_FILE, new ClsCommandRule(false, false, true, -1, -1) },
            { C_CMD_DOWNLOAD_SETTING_FILE, new ClsCommandRule(false, false, true, 1, -1) },
            { C_CMD_READ_ALL_EVENT_FILE, new ClsCommandRule(false, false, true, 0, -1) },
            { C_CMD_READ_EVENT_FILE, new ClsCommandRule(false, false, false, 2, -1) },
            { C_CMD_START_CTRL_SETTING, new ClsCommandRule(false, true, true, 1, -1) },
            { C_CMD_END_CTRL_SETTING, new ClsCommandRule(false, false, true, 0, -1) },
            { C_CMD_WRITE_BASE_UNIT_IP, new ClsCommandRule(false, false, true, 32, 0) },
            // Terminal, contact, then 12 conditions of 19 bytes.
            { C_CMD_WRITE_CTRL_COMPARE_CONDITION, new ClsCommandRule(false, false, true, 2 + 12 * 19, 2) },
            // Terminal, contact, two delays, then 23 elements of 2 bytes.
            { C_CMD_WRITE_CTRL_LOGIC_CONDITION, new ClsCommandRule(false, false, true, 6 + 23 * 2, 2) },
            // Terminal, output type, value type, then six 4-byte fields.
            { C_CMD_WRITE_CTRL_ANALOG, new ClsCommandRule(false, false, true, 3 + 6 * 4, 1) },
            // Year, month, day, then 731 day patterns.
            { C_CMD_WRITE_SCHEDULE_CALENDAR, new ClsCommandRule(false, false, true, 4 + 731, 0) },
            // Pattern no., terminal, contact, day pattern, then 24 steps of 3 bytes.
            { C_CMD_WRITE_SCHEDULE_DAY_PATTERN, new ClsCommandRule(false, false, true, 4 + 24 * 3, 4) },
            { C_CMD_WRITE_COMPRESSOR_SETTING, new ClsCommandRule(false, false, true, 2 + 2 + 4 + 4 + 4 * 4, 0) },
            { C_CMD_WRITE_COMPRESSOR_CONTACT_POINT, new ClsCommandRule(false, false, true, 32 * 6, 0) },
            { C_CMD_WRITE_COMPRESSOR_STOP_ORDER, new ClsCommandRule(false, false, true, 1 + 32, 0) },
            { C_CMD_WRITE_COMPRESSOR_CALENDAR, new ClsCommandRule(false, false, true, 4 + 731, 0) },
            // Day pattern, then 24 steps of 3 bytes.
            { C_CMD_WRITE_COMPRESSOR_DAY_PATTERN, new ClsCommandRule(false, false, true, 1 + 24 * 3, 1) },
            { C_CMD_WRITE_LOGGING_ID, new ClsCommandRule(false, true, true, 1, 0) },
            { C_CMD_CLEAR_LOGGING, new ClsCommandRule(false, true, true, 0, -1) },
        };

        private readonly ClsDeviceState mState;
        private readonly TextWriter mLog;

        /// <summary>File uploads in progress on this connection, by command and file type.</summary>
        private readonly Dictionary<int, MemoryStream> mUploads = new Dictionary<int, MemoryStream>();

        public ClsUnitServer(ClsDeviceState state, TextWriter log)
        {
            mState = state;
            mLog = log;
        }

        /// <summary>
        /// Answers requests until the client closes the connection.
        /// </summary>
        public void Serve(Stream stream)
        {
            while (true)
            {
                byte[] header = StandInDevice.ReadExact(stream, C_LEN_HEADER);
                if (header == null)
                {
                    return;
                }
                byte[] data = StandInDevice.ReadExact(stream, ClsDeviceState.GetUInt16(header, C_POS_DATA_LENGTH));
                if (data == null)
                {
                    return;
                }

                byte[] reply;
                lock (mState.SyncRoot)
                {
                    reply = handle(header, data);
                }
                // The whole reply goes out in one write.
                stream.Write(reply, 0, reply.Length);
            }
        }

        /// <summary>
        /// Checks and carries out one request, records its event and builds the reply.
        /// </summary>
        private byte[] handle(byte[] header, byte[] data)
        {
            ushort command = ClsDeviceState.GetUInt16(header, C_POS_COMMAND);
            ushort flag = ClsDeviceState.GetUInt16(header, C_POS_CTRL_FLAG);
            ushort counter = ClsDeviceState.GetUInt16(header, C_POS_COUNTER);
            byte[] hash = header.Take(C_LEN_PASSWORD).ToArray();

            byte[] replyData = new byte[0];
            ushort replyFlag = C_CTRLFLG_END;
            ushort error = check(command, hash, data);
            if (error == C_ERR_NONE)
            {
                error = execute(command, counter, flag, data, ref replyData, ref replyFlag);
            }
            mState.RecordEvent(command, error);

            if (error != C_ERR_NONE)
            {
                log("unit protocol {0:X4}: refused {1:X4}", command, error);
                byte[] code = new byte[2];
                ClsDeviceState.PutUInt16(code, 0, error);
                return makePacket(C_CMD_ERROR, C_CTRLFLG_END, counter, code);
            }
            log("unit protocol {0:X4}: accepted", command);
            return makePacket(command, replyFlag, counter, replyData);
        }

        /// <summary>
        /// Data length, password, control setting in progress and setting mode, in that order.
        /// </summary>
        private ushort check(ushort command, byte[] hash, byte[] data)
        {
            ClsCommandRule rule;
            if (!C_RULES.TryGetValue(command, out rule) || (rule.Length >= 0 && data.Length != rule.Length))
            {
                return C_ERR_MEMORY;
            }

            // Kind 0 opens every command; the general operations (ChangeMode, and ReadMode that
            // ClsSwitchMode sends before it) also take kind 1, and a password change takes the
            // current password of the kind it changes.
            bool passwordOk;
            if (command == C_CMD_CHANGE_PASSWORD)
            {
                if (data[0] > 1)
                {
                    return C_ERR_MEMORY;
                }
                passwordOk = hash.SequenceEqual(mState.PasswordHash[data[0]]);
            }
            else
            {
                passwordOk = hash.SequenceEqual(mState.PasswordHash[0]) || (rule.Operation && hash.SequenceEqual(mState.PasswordHash[1]));
            }
            if (!passwordOk)
            {
                return C_ERR_INCORRECT_PASSWORD;
            }

            if (rule.Blocked && mState.ControlSetting)
            {
                return C_ERR_DURING_SETTING;
            }
            if (rule.Setting && !mState.SettingMode)
            {
                return C_ERR_SETTING;
            }
            return C_ERR_NONE;
        }

        /// <summary>
        /// Carries out an accepted command; returns an error code when its data cannot be used.
        /// </summary>
        private ushort execute(ushort command, ushort counter, ushort flag, byte[] data, ref byte[] replyData, ref ushort replyFlag)
        {
            switch (command)
            {
                case C_CMD_CHANGE_MODE:
                    mState.SetMode(data[0]);
                    break;

                case C_CMD_READ_MODE:
                    replyData = new byte[] { mState.Mode, (byte)(mState.SettingMode ? 1 : 0) };
                    break;

                case C_CMD_CHANGE_TO_SETTING_MODE:
                    mState.SettingMode = true;
                    break;

                case C_CMD_RELEASE_SETTING_MODE:
                    // Leaving setting mode also drops a control setting left unfinished.
                    mState.SettingMode = false;
                    mState.ControlSetting = false;
                    break;

                case C_CMD_WRITE_CLOCK:
                    try
                    {
                        // Year little-endian, then month, day, hour, minute, second.
                        DateTime clock = new DateTime(data[0] | (data[1] << 8), data[2], data[3], data[4], data[5], data[6]);
                        mState.ClockOffset = clock - DateTime.Now;
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        return C_ERR_MEMORY;
                    }
                    break;

                case C_CMD_CHANGE_PASSWORD:
                    mState.PasswordHash[data[0]] = data.Skip(1).ToArray();
                    break;

                case C_CMD_WRITE_NETWORK_INFO:
                    mState.NetworkInfo = (byte[])data.Clone();
                    break;

                case C_CMD_READ_NETWORK_INFO:
                    replyData = new byte[C_LEN_NETWORK_INFO_HEADER].Concat(mState.NetworkInfo).ToArray();
                    break;

                case C_CMD_UPDATE_FIRMWARE:
                case C_CMD_UPLOAD_SETTING_FILE:
                    return upload(command, counter, flag, data);

                case C_CMD_DOWNLOAD_SETTING_FILE:
                    return download(data[0], counter, ref replyData, ref replyFlag);

                case C_CMD_READ_ALL_EVENT_FILE:
                    return readAllEvents(counter, ref replyData, ref replyFlag);

                case C_CMD_READ_EVENT_FILE:
                    readLatestEvents(ClsDeviceState.GetUInt16(data, 0), ref replyData);
                    break;

                case C_CMD_START_CTRL_SETTING:
                    // A new control setting replaces the control records kept from the last one.
                    foreach (ushort kept in mState.KeptWrites.Keys.Where(x => x >= C_CMD_WRITE_BASE_UNIT_IP && x <= C_CMD_WRITE_COMPRESSOR_DAY_PATTERN).ToList())
                    {
                        mState.KeptWrites.Remove(kept);
                    }
                    mState.ControlType = data[0];
                    mState.ControlSetting = true;
                    break;

                case C_CMD_END_CTRL_SETTING:
                    mState.ControlSetting = false;
                    break;

                case C_CMD_CLEAR_LOGGING:
                    break;

                default:
                    // The interlock, schedule and compressor writes, the base unit IP table and the
                    // logging id are kept, each record under the leading bytes that name it.
                    int keyLength = C_RULES[command].KeyLength;
                    if (!mState.KeptWrites.ContainsKey(command))
                    {
                        mState.KeptWrites[command] = new Dictionary<string, byte[]>();
                    }
                    mState.KeptWrites[command][BitConverter.ToString(data, 0, keyLength)] = (byte[])data.Clone();
                    break;
            }
            return C_ERR_NONE;
        }

        /// <summary>
        /// One part of a firmware or setting-file upload: [file type,] size (4), CRC (2), part
        /// length (2), part. A part with counter 0 is the whole file; otherwise flag START begins
        /// a file, ONROOT continues it and END (0) finishes it. A finished file must match its
        /// size and CRC16.
        /// </summary>
        private ushort upload(ushort command, ushort counter, ushort flag, byte[] data)
        {
            int pos = (command == C_CMD_UPLOAD_SETTING_FILE) ? 1 : 0;
            if (data.Length < pos + 8)
            {
                return C_ERR_MEMORY;
            }
            byte fileType = (pos == 1) ? data[0] : (byte)0;
            int size = (ClsDeviceState.GetUInt16(data, pos) << 16) | ClsDeviceState.GetUInt16(data, pos + 2);
            ushort crc = ClsDeviceState.GetUInt16(data, pos + 4);
            int partLength = ClsDeviceState.GetUInt16(data, pos + 6);
            if (data.Length != pos + 8 + partLength)
            {
                return C_ERR_MEMORY;
            }

            int key = (command << 8) | fileType;
            MemoryStream file;
            if (counter == 0 || flag == C_CTRLFLG_START)
            {
                file = new MemoryStream();
                mUploads[key] = file;
            }
            else if (!mUploads.TryGetValue(key, out file))
            {
                return C_ERR_MEMORY;
            }
            file.Write(data, pos + 8, partLength);
            if (flag != C_CTRLFLG_END)
            {
                return C_ERR_NONE;
            }

            mUploads.Remove(key);
            byte[] content = file.ToArray();
            if (content.Length != size || ClsDeviceState.ComputeCRC16(content) != crc)
            {
                return C_ERR_MEMORY;
            }

            if (command == C_CMD_UPLOAD_SETTING_FILE)
            {
                mState.SettingFiles[fileType] = content;
            }
            else
            {
                // The firmware image starts with its version (major, minor, revision), the same
                // three bytes the firmware file carries at offset 6 (FrmFirmwareUpdate), which
                // ClsHouseCom does not send. The unit restarts with it, out of setting mode.
                if (content.Length < C_LEN_FW_VERSION)
                {
                    return C_ERR_MEMORY;
                }
                ushort[] registers = mState.Registers[mState.ParentUnitId];
                for (int i = 0; i < C_LEN_FW_VERSION; i++)
                {
                    registers[ClsDeviceState.C_REG_FW_VERSION + i] = content[i];
                }
                mState.SettingMode = false;
            }
            return C_ERR_NONE;
        }

        /// <summary>
        /// Part number counter (from 1) of an uploaded setting file, in the shape of the upload
        /// parts: file type, size (4), CRC (2), part length (2), part. Flag START on the first of
        /// several parts, ONROOT on the middle ones, END (0) on the last or only one.
        /// </summary>
        private ushort download(byte fileType, ushort counter, ref byte[] replyData, ref ushort replyFlag)
        {
            byte[] content;
            if (!mState.SettingFiles.TryGetValue(fileType, out content))
            {
                return C_ERR_MEMORY;
            }
            int parts = Math.Max(1, (content.Length + C_LEN_FILE_PART - 1) / C_LEN_FILE_PART);
            int part = Math.Max(1, (int)counter);
            if (part > parts)
            {
                return C_ERR_MEMORY;
            }
            int start = (part - 1) * C_LEN_FILE_PART;
            int partLength = Math.Min(C_LEN_FILE_PART, content.Length - start);

            replyData = new byte[9 + partLength];
            replyData[0] = fileType;
            ClsDeviceState.PutUInt16(replyData, 1, (ushort)(content.Length >> 16));
            ClsDeviceState.PutUInt16(replyData, 3, (ushort)content.Length);
            ClsDeviceState.PutUInt16(replyData, 5, ClsDeviceState.ComputeCRC16(content));
            ClsDeviceState.PutUInt16(replyData, 7, (ushort)partLength);
            Array.Copy(content, start, replyData, 9, partLength);
            replyFlag = sequenceFlag(part, parts);
            return C_ERR_NONE;
        }

        /// <summary>
        /// Part number counter (from 1; 0 counts as 1) of the whole event log, oldest first:
        /// record count (1 byte), then the records.
        /// </summary>
        private ushort readAllEvents(ushort counter, ref byte[] replyData, ref ushort replyFlag)
        {
            int count = mState.EventLog.Count;
            int parts = Math.Max(1, (count + C_EVENTS_PER_PACKET - 1) / C_EVENTS_PER_PACKET);
            int part = Math.Max(1, (int)counter);
            if (part > parts)
            {
                return C_ERR_MEMORY;
            }
            int start = (part - 1) * C_EVENTS_PER_PACKET;
            replyData = eventData(start, Math.Min(C_EVENTS_PER_PACKET, count - start));
            replyFlag = sequenceFlag(part, parts);
            return C_ERR_NONE;
        }

        /// <summary>
        /// The latest events up to the one at the given place from the newest (1 = the newest),
        /// at most 10, oldest first, in one packet.
        /// </summary>
        private void readLatestEvents(int pos, ref byte[] replyData)
        {
            int end = Math.Max(0, mState.EventLog.Count - (Math.Max(1, pos) - 1));
            int start = Math.Max(0, end - C_EVENTS_LATEST);
            replyData = eventData(start, end - start);
        }

        private byte[] eventData(int start, int count)
        {
            byte[] result = new byte[1 + count * ClsDeviceState.C_LEN_EVENT];
            result[0] = (byte)count;
            for (int i = 0; i < count; i++)
            {
                Array.Copy(mState.EventLog[start + i], 0, result, 1 + i * ClsDeviceState.C_LEN_EVENT, ClsDeviceState.C_LEN_EVENT);
            }
            return result;
        }

        private static ushort sequenceFlag(int part, int parts)
        {
            if (part == parts)
            {
                return C_CTRLFLG_END;
            }
            return (part == 1) ? C_CTRLFLG_START : C_CTRLFLG_ONROOT;
        }

        /// <summary>
        /// Reply header (password field and spare bytes zero, command, flag, counter, data length)
        /// followed by the data.
        /// </summary>
        private static byte[] makePacket(ushort command, ushort flag, ushort counter, byte[] data)
        {
            byte[] packet = new byte[C_LEN_HEADER + data.Length];
            ClsDeviceState.PutUInt16(packet, C_POS_COMMAND, command);
            ClsDeviceState.PutUInt16(packet, C_POS_CTRL_FLAG, flag);
            ClsDeviceState.PutUInt16(packet, C_POS_COUNTER, counter);
            ClsDeviceState.PutUInt16(packet, C_POS_DATA_LENGTH, (ushort)data.Length);
            Array.Copy(data, 0, packet, C_LEN_HEADER, data.Length);
            return packet;
        }

        private void log(string format, params object[] args)
        {
            if (mLog != null)
            {
                mLog.WriteLine(format, args);
            }
        }
    }
}
