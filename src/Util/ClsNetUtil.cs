using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace SoltaRio.Util
{
    /// <summary>
    /// Helpers for the IPv4 addresses, masks and gateways of the terminals and of this PC
    /// </summary>
    public static class ClsNetUtil
    {
        #region メソッド
        /// <summary>
        /// Parses dotted decimal text "a.b.c.d" (each part 0-255, leading zeros read as decimal).
        /// </summary>
        /// <param name="text">Address text</param>
        /// <returns>The address, or null when the text is not such an address</returns>
        public static IPAddress ToIPAddress(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // IPAddress.Parse is not used: it reads "010" as octal and accepts short forms.
            string[] parts = text.Split('.');
            if (parts.Length != 4)
            {
                return null;
            }
            byte[] bytes = new byte[4];
            for (int i = 0; i < parts.Length; i++)
            {
                if (!byte.TryParse(parts[i], NumberStyles.None, CultureInfo.InvariantCulture, out bytes[i]))
                {
                    return null;
                }
            }
            return new IPAddress(bytes);
        }

        /// <summary>
        /// Gets one octet of an IPv4 address as a number.
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="octet">Octet number, 1 (first) to 4 (last)</param>
        /// <returns>Octet value</returns>
        public static int GetIPAddressOctetString(IPAddress address, int octet)
        {
            return address.GetAddressBytes()[octet - 1];
        }

        /// <summary>
        /// Gets the addresses assigned to this PC's network interfaces.
        /// </summary>
        /// <returns>Addresses</returns>
        public static IPAddress[] GetLocalIPAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(ni => ni.GetIPProperties().UnicastAddresses)
                .Select(ua => ua.Address)
                .ToArray();
        }

        /// <summary>
        /// Tells whether a default gateway is unset: 0.0.0.0 (or no address).
        /// </summary>
        /// <param name="address">Gateway</param>
        /// <returns>true: unset</returns>
        public static bool IsInvalidDefaultGateway(IPAddress address)
        {
            return address == null || address.Equals(IPAddress.Any);
        }

        /// <summary>
        /// Tells whether a default gateway text is unset: 0.0.0.0 or not an address.
        /// </summary>
        /// <param name="address">Gateway text</param>
        /// <returns>true: unset</returns>
        public static bool IsInvalidDefaultGateway(string address)
        {
            return IsInvalidDefaultGateway(ToIPAddress(address));
        }

        /// <summary>
        /// Converts an IPv4 address to its 32 bits as a "0"/"1" string, first octet first.
        /// </summary>
        /// <param name="address">Address</param>
        /// <returns>Bit string, e.g. "11111111111111111111111100000000" for 255.255.255.0</returns>
        public static string convertIPAddress(IPAddress address)
        {
            return string.Concat(address.GetAddressBytes().Select(b => Convert.ToString(b, 2).PadLeft(8, '0')));
        }

        /// <summary>
        /// Gets each IPv4 address of this PC with its subnet mask.
        /// </summary>
        /// <returns>Address to subnet mask</returns>
        public static IDictionary<IPAddress, IPAddress> getHostNetworkInfomation()
        {
            Dictionary<IPAddress, IPAddress> info = new Dictionary<IPAddress, IPAddress>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ua in ni.GetIPProperties().UnicastAddresses)
                {
                    if (ua.Address.AddressFamily == AddressFamily.InterNetwork && ua.IPv4Mask != null)
                    {
                        info[ua.Address] = ua.IPv4Mask;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Gets the network address of an IPv4 address under a subnet mask.
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="subnetMask">Subnet mask</param>
        /// <returns>Network address, or null when either is missing or not IPv4</returns>
        public static IPAddress getNetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            if (address == null || subnetMask == null
                || address.AddressFamily != AddressFamily.InterNetwork
                || subnetMask.AddressFamily != AddressFamily.InterNetwork)
            {
                return null;
            }
            byte[] addr = address.GetAddressBytes();
            byte[] mask = subnetMask.GetAddressBytes();
            byte[] network = new byte[4];
            for (int i = 0; i < network.Length; i++)
            {
                network[i] = (byte)(addr[i] & mask[i]);
            }
            return new IPAddress(network);
        }

        /// <summary>
        /// Gets the default gateway to write to a terminal: an empty gateway is sent as 0.0.0.0.
        /// </summary>
        /// <param name="gateway">Gateway from the terminal settings</param>
        /// <returns>Gateway text</returns>
        public static string transDefaultGateway(string gateway)
        {
            if (string.IsNullOrEmpty(gateway))
            {
                return IPAddress.Any.ToString();
            }
            return gateway;
        }

        /// <summary>
        /// Converts 4 address bytes, as a terminal sends them, to dotted decimal text.
        /// </summary>
        /// <param name="binaryIPAddress">Address bytes, first octet first</param>
        /// <returns>Address text</returns>
        public static string convertBinaryToIPAddress(byte[] binaryIPAddress)
        {
            return string.Join(".", binaryIPAddress.Take(4).Select(b => b.ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
    }
}
