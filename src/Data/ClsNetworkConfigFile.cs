/*
 * Reads and writes the network configuration XML through XmlSerializer; exceptions from file
 * access or serialization propagate to the caller.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsNetworkConfigFile
    {

        public ClsNetworkConfig Read(string filePath)
        {
            ClsNetworkConfig config = null;

            var xmlSerializer = new XmlSerializer(typeof(ClsNetworkConfig));

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                using (var sr = new StreamReader(fs, utf8N))
                {
                    config = (ClsNetworkConfig)xmlSerializer.Deserialize(fs);
                }
            }

            return config;
        }

        public void Write(string filePath, ClsNetworkConfig config)
        {
            var ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // default xsi and xsd declarations to the root.
            ns.Add(string.Empty, string.Empty);

            var xmlSer = new XmlSerializer(typeof(ClsNetworkConfig));

            // FileMode.Create replaces any existing file, and FileShare.None blocks other access
            // until writing ends.
            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                using (var sw = new StreamWriter(fs, utf8N))
                {
                    // The StreamWriter encodes the XML as UTF-8 without a BOM.
                    xmlSer.Serialize(sw, config, ns);
                }
            }
        }
    }
}
