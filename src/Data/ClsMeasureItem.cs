/*
 * Describes one measurement item of a model as read from XML: id is an attribute, the other values
 * are child elements, and MultiplierID maps to the MultiplierId element.
 */
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    public class ClsMeasureItem
    {
        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlElement]
        public string Name { get; set; }

        [XmlElement]
        public int RegisterAddress { get; set; }

        [XmlElement]
        public int RegisterLength { get; set; }

        [XmlElement]
        public int MeasureType { get; set; }

        [XmlElement]
        public string Unit { get; set; }

        [XmlElement("MultiplierId")]
        public int MultiplierID { get; set; }

        [XmlElement]
        public int OverflowCheck { get; set; }

        /// <summary>
        /// MeasureType is stored as a plain int; this nested enum lists the values 0–3, but the
        /// property is not typed with it.
        /// </summary>
        public enum MeasureTypeEnum
        {
            Instant = 0,
            Integrate = 1,
            Digital = 2,
            Status = 3,
        }
    }
}
