/*
 * Converts between byte arrays and numbers in a byte order the caller chooses, plus one BCD
 * decode. Each method compares the requested Endian with BitConverter.IsLittleEndian. When they
 * differ, the bytes are reversed around the BitConverter call; when they match, BitConverter works
 * on the array directly. The reading methods take a start offset and read 2 or 4 bytes from it,
 * and the writing methods return a new 2- or 4-byte array.
 */
using System;

namespace SoltaRio.Util
{
    /// <summary>
    /// 変換ユーティリティクラス
    /// </summary>
    public static class ClsConvertUtil
    {
        /// <summary>
        /// エンディアン
        /// </summary>
        public enum Endian
        {
            /// <summary>
            /// リトルエンディアン
            /// </summary>
            Little,
            /// <summary>
            /// ビッグエンディアン
            /// </summary>
            Big
        }

        // 最初にバイト配列からint値への変換メソッドの定義
        /// <summary>
        /// バイト型の値をUshort型に変換する
        /// </summary>
        /// <param name="bVal">バイト配列</param>
        /// <param name="pos">バイト配列の開始位置</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後のushort型の値</returns>
        public static UInt16 toUint16(byte[] bVal, int pos, Endian endian)
        {
            // The XOR is true only when host and requested order differ. On a little-endian host
            // with Endian.Big and bytes 0x12 0x34 at pos, the two bytes are reversed to 0x34 0x12,
            // and ToUInt16 gives 0x1234 = 4660. With Endian.Little they are read as is and give
            // 0x3412 = 13330.
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                // This path copies just the 2 bytes starting at pos into a new array, so the
                // conversion reads from index 0 of that copy.
                return BitConverter.ToUInt16(
                    System.Linq.Enumerable.ToArray(
                        System.Linq.Enumerable.Reverse(
                            System.Linq.Enumerable.Take(
                                System.Linq.Enumerable.Skip(bVal, pos), 2))), 0);
            }
            else
            {
                return BitConverter.ToUInt16(bVal, pos);
            }
        }

        /// <summary>
        /// バイト型の値をShort型に変換する
        /// </summary>
        /// <param name="bVal">バイト配列</param>
        /// <param name="pos">バイト配列の開始位置</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後のshort型の値</returns>
        public static Int16 toInt16(byte[] bVal, int pos, Endian endian)
        {
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                // Same as toUint16 but signed: bytes 0xFF 0xFE read as big-endian give 0xFFFE,
                // which is -2.
                return BitConverter.ToInt16(
                    System.Linq.Enumerable.ToArray(
                        System.Linq.Enumerable.Reverse(
                            System.Linq.Enumerable.Take(
                                System.Linq.Enumerable.Skip(bVal, pos), 2))), 0);
            }
            else
            {
                return BitConverter.ToInt16(bVal, pos);
            }
        }

        /// <summary>
        /// バイト型の値をInt型に変換する
        /// </summary>
        /// <param name="bVal">バイト配列</param>
        /// <param name="pos">バイト配列の開始位置</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後のint型の値</returns>
        public static int toInt32(byte[] bVal, int pos, Endian endian)
        {
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                // Four bytes are copied and reversed as a block: 00 00 01 00 read as big-endian on
                // a little-endian host is 0x00000100 = 256.
                return BitConverter.ToInt32(
                    System.Linq.Enumerable.ToArray(
                        System.Linq.Enumerable.Reverse(
                            System.Linq.Enumerable.Take(
                                System.Linq.Enumerable.Skip(bVal, pos), 4))), 0);
            }
            else
            {
                return BitConverter.ToInt32(bVal, pos);
            }
        }

        /// <summary>
        /// バイト型の値をSingle型に変換する
        /// </summary>
        /// <param name="bVal">バイト配列</param>
        /// <param name="pos">バイト配列の開始位置</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後のsingle型の値</returns>
        public static float toSingle(byte[] bVal, int pos, Endian endian)
        {
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                // The four bytes are reversed as a whole before being read as an IEEE 754 single,
                // so big-endian 3F 80 00 00 yields 1.0.
                return BitConverter.ToSingle(
                    System.Linq.Enumerable.ToArray(
                        System.Linq.Enumerable.Reverse(
                            System.Linq.Enumerable.Take(
                                System.Linq.Enumerable.Skip(bVal, pos), 4))), 0);
            }
            else
            {
                return BitConverter.ToSingle(bVal, pos);
            }
        }

        /// <summary>
        /// int値をbyte配列に変換する。
        ///  ※  端末のエンディアンがビッグエンディアンの場合は
        ///  　   byte配列の順番をリバースする。
        /// </summary>
        /// <param name="val">変換値</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後の配列</returns>
        public static byte[] toByteArrayInt16(int val, Endian endian)
        {
            // In an unchecked context the cast keeps the low 16 bits, so 70000 becomes 4464 and
            // 40000 becomes -25536.
            byte[] array = BitConverter.GetBytes((Int16)val);
            // 0x1234 with Endian.Big on a little-endian host comes out as 12 34 after the
            // reversal.
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(array));
            }
            else
            {
                return array;
            }
        }

        /// <summary>
        /// int値をbyte配列に変換する。
        ///  ※  端末のエンディアンがビッグエンディアンの場合は
        ///  　   byte配列の順番をリバースする。
        /// </summary>
        /// <param name="val">変換値</param>
        /// <param name="endian">端末のエンディアン</param>
        /// <returns>変換後の配列</returns>
        public static byte[] toByteArrayInt32(int val, Endian endian)
        {
            // All four bytes of val are written; with Endian.Big on a little-endian host, 256
            // becomes 00 00 01 00.
            byte[] array = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian ^ (endian == Endian.Little))
            {
                return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Reverse(array));
            }
            else
            {
                return array;
            }
        }

        /// <summary>
        /// BCD変換.
        /// </summary>
        /// <param name="bcd">00から99までのBCD値</param>
        /// <returns>二進数の値(0から99)</returns>
        public static ushort toUInt16BCD(byte bcd)
        {
            // Each nibble holds one decimal digit: 0x47 splits into high 4 and low 7.
            int low = (bcd & 0x0F);
            int high = ((bcd >> 4) & 0x0F);

            // 0x47 gives 4*10+7 = 47. Nibbles above 9 are not rejected, so input outside 0x00 to
            // 0x99, such as 0xAB, yields 10*10+11 = 111.
            return (ushort)(high * 10 + low);
        }
    }
}
