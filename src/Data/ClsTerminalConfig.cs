/*
 * Root of the terminal configuration XML, holding every terminal under a TerminalList element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    [XmlRoot("TerminalConfig")]
    public class ClsTerminalConfig
    {
        [XmlArray("TerminalList")]
        public List<ClsTerminalData> TerminalList { get; set; }

        public ClsTerminalConfig()
        {
            TerminalList = new List<ClsTerminalData>();
        }

        public ClsTerminalData FindTerminal(int terminalOID)
        {
            // Gives the first terminal with this OID, or null when none matches.
            return TerminalList.FirstOrDefault(x => x.OID == terminalOID);
        }
    }
}
