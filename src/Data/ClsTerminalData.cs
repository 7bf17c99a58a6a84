using System;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    /// <summary>
    /// One terminal of TerminalConfig.xml: its ids and the units fitted to it.
    /// </summary>
    [Serializable]
    [XmlType("TerminalData")]
    public class ClsTerminalData
    {
        public int OID { get; set; }
        public int ID { get; set; }
        public ClsUnitData MainUnit { get; set; }

        /// <summary>
        /// Extension units are null when not fitted, and are then left out of the file.
        /// </summary>
        public ClsUnitData ExtensionUnit1 { get; set; }
        public ClsUnitData ExtensionUnit2 { get; set; }
        public ClsUnitData ExtensionUnit3 { get; set; }

        public ClsTerminalData()
        {
            OID = 0;
            ID = 0;
            MainUnit = new ClsUnitData();
            ExtensionUnit1 = null;
            ExtensionUnit2 = null;
            ExtensionUnit3 = null;
        }

        /// <summary>
        /// Index 0 is the main unit and 1 to 3 the extension units; any other index gives null.
        /// </summary>
        public ClsUnitData Unit(int unitIdx)
        {
            switch (unitIdx)
            {
                case 0:
                    return MainUnit;
                case 1:
                    return ExtensionUnit1;
                case 2:
                    return ExtensionUnit2;
                case 3:
                    return ExtensionUnit3;
            }
            return null;
        }
    }
}
