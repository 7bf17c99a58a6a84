/*
 * Computes the reflected CRC-16 with polynomial 0xA001 and start value 0xFFFF, the CRC-16/MODBUS
 * parameters. It uses a 256-entry lookup table that the static constructor fills before any
 * checksum is taken, and ComputeChecksum folds each input byte into the running value through that
 * table.
 */
namespace SoltaRio.Util
{
    public static class CRC16
    {
        const ushort polynomial = 0xA001;
        static readonly ushort[] table = new ushort[256];

        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0xffff;
            if (bytes == null)
            {
                // Null input yields the start value 0xFFFF, the same result as an empty array.
                return crc;
            }
            for (int i = 0; i < bytes.Length; ++i)
            {
                // The low byte of the running CRC xored with the data byte picks the table entry;
                // the high byte shifts down to meet it.
                byte index = (byte)(crc ^ bytes[i]);
                crc = (ushort)((crc >> 8) ^ table[index]);
            }
            return crc;
        }

        static CRC16()
        {
            ushort value;
            ushort temp;
            for (ushort i = 0; i < table.Length; ++i)
            {
                value = 0;
                temp = i;
                for (byte j = 0; j < 8; ++j)
                {
                    // Testing the low bit of value and temp together lets one loop both shift the
                    // table entry and consume the next bit of the index.
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (ushort)((value >> 1) ^ polynomial);
                    }
                    else
                    {
                        value >>= 1;
                    }
                    temp >>= 1;
                }
                table[i] = value;
            }
        }
    }
}
