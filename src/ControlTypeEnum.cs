using System;
using System.Xml.Serialization;

namespace SoltaRio
{
    /// <summary>
    ///							  <br />
    /// 制御情報種別列挙型                 <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum ControlTypeEnum
    {
        /// <summary> 0:インターロック </summary>
        [XmlEnum("0")]
        Interlock = 0,

        /// <summary> 1:コンプレッサ </summary>
        [XmlEnum("1")]
        Compressor = 1,

        /// <summary> 2:日程 </summary>
        [XmlEnum("2")]
        Schedule = 2,

    }
}
