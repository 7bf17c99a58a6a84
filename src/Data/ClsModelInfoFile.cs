/*
 * Deserializes one model details XML file into ClsModelInfo; I/O and format exceptions propagate
 * to the caller.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    public class ClsModelInfoFile
    {
        public ClsModelInfo Read(string filePath)
        {
            ClsModelInfo modelInfo = null;

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClsModelInfo));

            // FileShare.ReadWrite lets the file be read while another process has it open for
            // writing.
            using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                Encoding utf8N = new UTF8Encoding(false); // BOMなし
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, utf8N))
                {
                    modelInfo = (ClsModelInfo)xmlSerializer.Deserialize(fs);
                }
            }

            return modelInfo;
        }
    }
}
