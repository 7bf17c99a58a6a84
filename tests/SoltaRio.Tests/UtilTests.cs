/*
 * Checks ClsNetUtil, ClsUtil and ClsDataUtil helpers one rule at a time with fixed inputs, plus a
 * connection attempt to an address where nothing listens. The tests share no state except the
 * static ClsConfig.ConnectTimeout, which the last test sets.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using SoltaRio.Data;
using SoltaRio.Util;
using Xunit;

namespace SoltaRio.Tests
{
    /// <summary>
    /// Rules of the Util layer that the terminal and network jobs rest on.
    /// </summary>
    [Collection("ClsConfig")]
    public class UtilTests
    {
        [Fact]
        public void ToIPAddress_TakesOnlyFourDecimalParts()
        {
            // IPAddress.Parse would read "010" as octal 8 and accept "10.1" as 10.0.0.1.
            Assert.Equal(IPAddress.Parse("192.0.2.10"), ClsNetUtil.ToIPAddress("192.000.002.010"));
            // A two-part address is refused, not filled out to four parts.
            Assert.Null(ClsNetUtil.ToIPAddress("10.1"));
            // 256 is outside the 0 to 255 range of one part.
            Assert.Null(ClsNetUtil.ToIPAddress("192.0.2.256"));
            // An empty last part is refused.
            Assert.Null(ClsNetUtil.ToIPAddress("192.0.2."));
            Assert.Null(ClsNetUtil.ToIPAddress(""));
            Assert.Equal(255, ClsNetUtil.GetIPAddressOctetString(ClsNetUtil.ToIPAddress("192.0.2.255"), 4));
        }

        [Fact]
        public void EmptyGateway_IsWrittenAsZeros_AndReadBackAsUnset()
        {
            // FrmWriteNetwork writes the gateway as 4 bytes and blanks an unset one it reads back.
            string written = ClsNetUtil.transDefaultGateway("");
            Assert.Equal("0.0.0.0", written);
            string read = ClsNetUtil.convertBinaryToIPAddress(new byte[] { 0, 0, 0, 0 });
            // Four zero bytes read back make an address that counts as an invalid gateway.
            Assert.True(ClsNetUtil.IsInvalidDefaultGateway(read));

            // A gateway that is set passes through unchanged.
            Assert.Equal("192.0.2.1", ClsNetUtil.transDefaultGateway("192.0.2.1"));
            Assert.False(ClsNetUtil.IsInvalidDefaultGateway(ClsNetUtil.convertBinaryToIPAddress(new byte[] { 192, 0, 2, 1 })));
        }

        [Fact]
        public void NetworkAddress_DecidesWhetherTwoAddressesShareASubnet()
        {
            IPAddress mask = IPAddress.Parse("255.255.255.0");
            Assert.Equal(IPAddress.Parse("192.0.2.0"), ClsNetUtil.getNetworkAddress(IPAddress.Parse("192.0.2.10"), mask));
            // The third parts, 2 and 3, differ under /24, so the network addresses differ.
            Assert.NotEqual(ClsNetUtil.getNetworkAddress(IPAddress.Parse("192.0.2.10"), mask),
                            ClsNetUtil.getNetworkAddress(IPAddress.Parse("192.0.3.10"), mask));
            // With no mask the result is null, not an exception.
            Assert.Null(ClsNetUtil.getNetworkAddress(IPAddress.Parse("192.0.2.10"), null));
        }

        [Fact]
        public void ConvertIPAddress_GivesTheMaskBits()
        {
            // FrmTerminalSetting refuses a mask whose bit string holds "01" (not contiguous).
            Assert.Equal("11111111111111111111111100000000", ClsNetUtil.convertIPAddress(IPAddress.Parse("255.255.255.0")));
            Assert.Contains("01", ClsNetUtil.convertIPAddress(IPAddress.Parse("255.0.255.0")));
        }

        [Fact]
        public void MakePasswordHash_IsTheSha1OfTheUtf8Password_InTheFieldLength()
        {
            byte[] sha1;
            using (SHA1 algorithm = SHA1.Create())
            {
                // The expected value is SHA1 over the UTF-8 bytes, in which "ä" takes two bytes.
                sha1 = algorithm.ComputeHash(Encoding.UTF8.GetBytes("pässword"));
            }

            // A length of 20, the size of a SHA-1 hash, gives exactly the hash.
            Assert.Equal(sha1, ClsUtil.MakePasswordHash("pässword", 20));
            // The same input gives the same bytes on every call.
            Assert.Equal(ClsUtil.MakePasswordHash("a", 20), ClsUtil.MakePasswordHash("a", 20));
            Assert.NotEqual(ClsUtil.MakePasswordHash("a", 20), ClsUtil.MakePasswordHash("b", 20));
            // Asking for 24 bytes leaves bytes 20 to 23 as zero, as checked below.
            byte[] padded = ClsUtil.MakePasswordHash("pässword", 24);
            Assert.Equal(new byte[4], new ArraySegment<byte>(padded, 20, 4));
        }

        [Fact]
        public void IntAndFloat_GoToTheirPlacesInAConditionElement()
        {
            // As FrmWriteSetting builds a measured-value element: terminal, length, then the
            // register address little-endian from byte 2; a fixed value is a big-endian float.
            byte[] data = new byte[4];
            // 32811 is 0x802B; little-endian puts 0x2B at index 2 and 0x80 at index 3, and indexes
            // 0 and 1 stay 0.
            ClsUtil.IntToByteArray(32811, data, 2, ClsHouseCom.Endian.Little);
            Assert.Equal(new byte[] { 0, 0, 0x2B, 0x80 }, data);

            // 2024 is 0x07E8, written big-endian from index 0; bytes 2 and 3 from the previous
            // call remain.
            ClsUtil.IntToByteArray(2024, data, 0, ClsHouseCom.Endian.Big);
            Assert.Equal(new byte[] { 0x07, 0xE8, 0x2B, 0x80 }, data);

            // 1.5f is 0x3FC00000 in IEEE 754 single precision, written big-endian over all four
            // bytes.
            ClsUtil.FloatToByteArray(1.5f, data, ClsHouseCom.Endian.Big);
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0x00, 0x00 }, data);
        }

        [Fact]
        public void Copy_GivesAnIndependentContactOutput()
        {
            ClsContactOutputData original = new ClsContactOutputData { OutputID = 2, Name = "Pump", Delay = 5 };
            ClsExpressionData expression = new ClsExpressionData { ID = 1, ExpressionType = ClsExpressionData.E_EXPRESSION_TYPE.Condition };
            expression.Element1.ElementType = ClsExpressionElementData.E_ELEMENT_TYPE.Float;
            expression.Element1.FloatElement = 12.5m;
            original.ExpressionList.Add(expression);

            // The name, the nested element value and the list are then changed on the copy only;
            // the asserts show the original keeps its own.
            ClsContactOutputData copy = ClsDataUtil.Copy(original);
            copy.Name = "Fan";
            copy.ExpressionList[0].Element1.FloatElement = 1m;
            copy.ExpressionList.Add(new ClsExpressionData());

            // A value not changed on the copy is carried over.
            Assert.Equal(5, copy.Delay);
            Assert.Equal("Pump", original.Name);
            Assert.Single(original.ExpressionList);
            Assert.Equal(12.5m, original.ExpressionList[0].Element1.FloatElement);
        }

        [Fact]
        public void Connect_WhereNothingListens_Throws_AndTheObjectStaysUsable()
        {
            // Set low so the failing connects end quickly; the value is static, so it stays for
            // later tests in the collection.
            ClsConfig.ConnectTimeout = 5;
            // Nothing is expected to listen at 127.0.0.3.
            ClsHouseCom houseCom = new ClsHouseCom("127.0.0.3");

            // The failed connect comes out of EstablishConnection as a SocketException.
            Assert.ThrowsAny<SocketException>(() => houseCom.EstablishConnection());
            houseCom.CloseConnection();
            // Closing after a failed connect, even twice, must not throw, and a second connect on
            // the same object must fail the same way.
            houseCom.CloseConnection();
            // FrmWriteNetwork retries on the same object until the unit answers.
            Assert.ThrowsAny<SocketException>(() => houseCom.EstablishConnection());
        }
    }
}
