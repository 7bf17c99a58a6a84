/*
 * One network terminal entry: an OID plus Modbus and Ethernet settings. The constructor makes them
 * non-null, so missing XML elements leave defaults.
 */
using System;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    [Serializable]
    [XmlType("NetworkData")]
    public class ClsNetworkData
    {
        public int OID { get; set; }
        public ClsModbusData Modbus { get; set; }
        public ClsEthernetData Ethernet { get; set; }

        public ClsNetworkData()
        {
            OID = 0;
            Modbus = new ClsModbusData();
            Ethernet = new ClsEthernetData();
        }
    }
}
