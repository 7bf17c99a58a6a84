/*
 * Root of the network configuration XML, holding terminals under TerminalList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    [XmlRoot("NetworkConfig")]
    public class ClsNetworkConfig
    {
        [XmlArray("TerminalList")]
        public List<ClsNetworkData> NetworkList { get; set; }

        public ClsNetworkConfig()
        {
            NetworkList = new List<ClsNetworkData>();
        }

        public ClsNetworkData FindTerminal(int terminalOID)
        {
            // Returns the first terminal with the given OID, or null if none matches.
            return NetworkList.FirstOrDefault(x => x.OID == terminalOID);
        }
    }
}
