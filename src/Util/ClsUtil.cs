using System;
using System.Security.Cryptography;
using System.Text;

namespace SoltaRio.Util
{
    /// <summary>
    /// Helpers that build the byte fields of the unit protocol
    /// </summary>
    public static class ClsUtil
    {
        #region メソッド
        /// <summary>
        /// Makes the password field: SHA-1 over the UTF-8 bytes of the password (20 bytes),
        /// copied into a field of the given length (zero padded or truncated).
        /// </summary>
        /// <param name="pass">Password</param>
        /// <param name="length">Field length in bytes</param>
        /// <returns>Password field</returns>
        public static byte[] MakePasswordHash(string pass, int length)
        {
            byte[] hash;
            using (SHA1 sha1 = SHA1.Create())
            {
                hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(pass));
            }
            byte[] field = new byte[length];
            Array.Copy(hash, field, Math.Min(hash.Length, length));
            return field;
        }

        /// <summary>
        /// Writes the low 16 bits of a value as 2 bytes into data at start.
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="data">Destination</param>
        /// <param name="start">Index of the first byte</param>
        /// <param name="endian">Byte order</param>
        internal static void IntToByteArray(int val, byte[] data, int start, ClsHouseCom.Endian endian)
        {
            byte low = (byte)val;
            byte high = (byte)(val >> 8);
            if (endian == ClsHouseCom.Endian.Little)
            {
                data[start] = low;
                data[start + 1] = high;
            }
            else
            {
                data[start] = high;
                data[start + 1] = low;
            }
        }

        /// <summary>
        /// Writes a float as its 4 IEEE 754 bytes into data from index 0.
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="data">Destination</param>
        /// <param name="endian">Byte order</param>
        internal static void FloatToByteArray(float val, byte[] data, ClsHouseCom.Endian endian)
        {
            byte[] tmp = BitConverter.GetBytes(val);
            // Reversed only when the host order differs from the requested one.
            if (BitConverter.IsLittleEndian ^ endian == ClsHouseCom.Endian.Little)
            {
                Array.Reverse(tmp);
            }
            Array.Copy(tmp, data, tmp.Length);
        }
        #endregion
    }
}
