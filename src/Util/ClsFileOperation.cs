/*
 * Reads whole files into memory and returns either their raw bytes or their CRC16 checksum split
 * into two bytes, high byte first.
 */
using System;
using System.IO;

namespace SoltaRio.Util
{
    class ClsFileOperation
    {
        public static byte[] GetCRC(string filePath)
        {
            byte[] data = File.ReadAllBytes(filePath);
            byte[] crc = new byte[2];
            // CRCを取得
            ushort checkCode = CRC16.ComputeChecksum(data);
            // X4 pads to four hex digits, so 0x1A2B becomes "1A2B", giving crc[0] = 0x1A and
            // crc[1] = 0x2B.
            crc[0] = Convert.ToByte(checkCode.ToString("X4").Substring(0, 2), 16);
            crc[1] = Convert.ToByte(checkCode.ToString("X4").Substring(2), 16);

            return crc;
        }
        public static byte[] GetFileToByteArray(string filePath)
        {
            return File.ReadAllBytes(filePath);
        }
    }
}
