/*
 * Loads and saves a ClsTerminalConfig as XML through XmlSerializer; Read opens the file allowing
 * others to keep it open for writing, and Write replaces the whole file.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;

namespace SoltaRio.Data
{
    public class ClsTerminalConfigFile
    {

        public ClsTerminalConfig Read(string filePath)
        {
            ClsTerminalConfig config = null;

            var xmlSerializer = new XmlSerializer(typeof(ClsTerminalConfig));

            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The XML declaration decides the encoding, as in ClsNetworkConfigFile.
                config = (ClsTerminalConfig)xmlSerializer.Deserialize(fs);
            }

            // A missing file makes the FileStream throw, and malformed XML makes Deserialize throw
            // InvalidOperationException.
            return config;
        }

        public void Write(string filePath, ClsTerminalConfig config)
        {
            var ns = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace keeps the xsi and xsd declarations off
            // the root element.
            ns.Add(string.Empty, string.Empty);

            var xmlSer = new XmlSerializer(typeof(ClsTerminalConfig));

            using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                using (var sw = new StreamWriter(fs, utf8N))
                {
                    xmlSer.Serialize(sw, config, ns);
                }
            }
        }
    }
}
