using System;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    /// <summary>
    /// A terminal's Ethernet settings, kept as dotted strings; an empty default gateway means none.
    /// </summary>
    [Serializable]
    [XmlType("EthernetData")]
    public class ClsEthernetData
    {
        /// <summary>
        /// IP address a unit answers on when it leaves the factory.
        /// </summary>
        public static string C_IPADDRESS = "198.51.100.10";

        public string IPAddress { get; set; }
        public string SubnetMask { get; set; }
        public string DefaultGateway { get; set; }

        /// <summary>
        /// A new terminal starts with the factory settings.
        /// </summary>
        public ClsEthernetData()
        {
            IPAddress = C_IPADDRESS;
            SubnetMask = "255.255.255.0";
            DefaultGateway = string.Empty;
        }
    }
}
