/*
 * Represents one model's details file as deserialized by XmlSerializer: product and model names,
 * circuit data, and the multiplier and measurement items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SoltaRio.Data
{
    [Serializable]
    [XmlType("ModelInfo")]
    public class ClsModelInfo
    {
        [XmlAttribute]
        public int UnitType { get; set; }

        /// <summary>
        /// 機器の名称を取得する。
        /// </summary>
        [XmlElement]
        public string ProductName { get; set; }


        /// <summary>
        /// 機器の型式を取得する。
        /// </summary>
        [XmlElement]
        public string ModelName { get; set; }

        /// <summary>
        /// 回路情報。
        /// </summary>
        [XmlElement]
        public ClsCircuitData CircuitInfo { get; set; }

        [XmlIgnore]
        public int CircuitCount
        {
            get 
            {
                // CircuitNum 0 and the special value 99 both count as one circuit; any other value
                // is used as is, e.g. 3 gives 3. This is derived only and is not serialized.
                return (CircuitInfo.CircuitNum == 0 || CircuitInfo.CircuitNum == 99) ? 1 : CircuitInfo.CircuitNum;
            }
        }

        [XmlArray("MultiplierItems"), XmlArrayItem("Item")]
        public List<ClsMultiplierItem> MultiplierItemList { get; set; }

        [XmlArray("MeasureItems"), XmlArrayItem("Item")]
        public List<ClsMeasureItem> MeasureItemList { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ClsModelInfo()
        {
            // These defaults give non-null objects when the XML omits the elements, so
            // CircuitCount still works and yields 1 from the default CircuitNum of 0.
            CircuitInfo = new ClsCircuitData();
            MeasureItemList = new List<ClsMeasureItem>();
            MultiplierItemList = new List<ClsMultiplierItem>();
        }
    }
}
