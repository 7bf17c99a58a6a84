// Stand-in for the control unit's Modbus/TCP side (port 502), as src/Util/ClsModbusCom.cs builds
// and parses it: read holding registers (0x03) and write multiple registers (0x10) per unit id,
// with the exception replies 0x83 / 0x90.
using System.IO;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// Answers the Modbus/TCP requests of one connection.
    /// </summary>
    internal class ClsModbusServer
    {
        #region 定数

        private const byte C_FUNC_READ = 0x03;
        private const byte C_FUNC_WRITE = 0x10;

        /// <summary>Set in the function code of an exception reply (0x83, 0x90).</summary>
        private const byte C_FUNC_EXCEPTION = 0x80;

        private const byte C_EXC_ILLEGAL_FUNCTION = 0x01;
        private const byte C_EXC_ILLEGAL_ADDRESS = 0x02;
        private const byte C_EXC_ILLEGAL_VALUE = 0x03;

        /// <summary>Answered for a unit id that the stand-in does not hold.</summary>
        private const byte C_EXC_TARGET_NO_RESPONSE = 0x0B;

        private const int C_READ_MAX = 125;
        private const int C_WRITE_MAX = 123;

        /// <summary>Transaction id, protocol id, length (the MBAP header before the unit id).</summary>
        private const int C_LEN_MBAP = 6;

        #endregion

        private readonly ClsDeviceState mState;
        private readonly TextWriter mLog;

        public ClsModbusServer(ClsDeviceState state, TextWriter log)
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
                byte[] header = StandInDevice.ReadExact(stream, C_LEN_MBAP);
                if (header == null)
                {
                    return;
                }
                // The length counts the unit id and the PDU.
                int length = ClsDeviceState.GetUInt16(header, 4);
                byte[] body = StandInDevice.ReadExact(stream, length);
                if (body == null || length < 2)
                {
                    return;
                }

                byte[] pdu;
                lock (mState.SyncRoot)
                {
                    pdu = handle(body);
                }

                // One write per reply: the request's transaction and protocol id, the new length,
                // the unit id and the reply PDU.
                byte[] reply = new byte[C_LEN_MBAP + 1 + pdu.Length];
                System.Array.Copy(header, 0, reply, 0, 4);
                ClsDeviceState.PutUInt16(reply, 4, (ushort)(1 + pdu.Length));
                reply[C_LEN_MBAP] = body[0];
                System.Array.Copy(pdu, 0, reply, C_LEN_MBAP + 1, pdu.Length);
                stream.Write(reply, 0, reply.Length);
            }
        }

        /// <summary>
        /// Builds the reply PDU for a request body (unit id, function code, data).
        /// </summary>
        private byte[] handle(byte[] body)
        {
            int unitId = body[0];
            byte function = body[1];
            ushort[] registers;

            if (!mState.Registers.TryGetValue(unitId, out registers))
            {
                log("modbus unit {0} function {1:X2}: unknown unit", unitId, function);
                return exception(function, C_EXC_TARGET_NO_RESPONSE);
            }
            if ((function != C_FUNC_READ && function != C_FUNC_WRITE) || body.Length < 6)
            {
                return exception(function, C_EXC_ILLEGAL_FUNCTION);
            }

            int address = ClsDeviceState.GetUInt16(body, 2);
            int count = ClsDeviceState.GetUInt16(body, 4);
            if (address + count > registers.Length)
            {
                return exception(function, C_EXC_ILLEGAL_ADDRESS);
            }

            if (function == C_FUNC_READ)
            {
                if (count < 1 || count > C_READ_MAX)
                {
                    return exception(function, C_EXC_ILLEGAL_VALUE);
                }
                // Function, byte count, then the registers big-endian.
                byte[] pdu = new byte[2 + count * 2];
                pdu[0] = function;
                pdu[1] = (byte)(count * 2);
                for (int i = 0; i < count; i++)
                {
                    ClsDeviceState.PutUInt16(pdu, 2 + i * 2, registers[address + i]);
                }
                log("modbus unit {0} read {1} x{2}", unitId, address, count);
                return pdu;
            }

            // Write: byte count at 6, values from 7.
            if (count < 1 || count > C_WRITE_MAX || body.Length < 7 || body[6] != count * 2 || body.Length < 7 + count * 2)
            {
                return exception(function, C_EXC_ILLEGAL_VALUE);
            }
            for (int i = 0; i < count; i++)
            {
                int register = address + i;
                ushort value = ClsDeviceState.GetUInt16(body, 7 + i * 2);
                registers[register] = value;
                if (register == ClsDeviceState.C_REG_CONTACT_TEST)
                {
                    // The high byte names the relays to set, the low byte gives their states.
                    int mask = value >> 8;
                    int states = value & 0xFF;
                    int relays = registers[ClsDeviceState.C_REG_RELAY_STATE];
                    registers[ClsDeviceState.C_REG_RELAY_STATE] = (ushort)((relays & ~mask) | (states & mask));
                }
            }
            log("modbus unit {0} write {1} x{2}", unitId, address, count);
            // The reply echoes function, start address and register count.
            byte[] writeReply = new byte[5];
            System.Array.Copy(body, 1, writeReply, 0, 5);
            return writeReply;
        }

        private static byte[] exception(byte function, byte code)
        {
            return new byte[] { (byte)(function | C_FUNC_EXCEPTION), code };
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
