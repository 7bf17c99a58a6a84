/*
 * Maps a multiplier item's id attribute and register address element from the model XML.
 */
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    public class ClsMultiplierItem
    {
        [XmlAttribute("id")]
        public int ID { get; set; }

        [XmlElement]
        public int RegisterAddress { get; set; }
    }
}
