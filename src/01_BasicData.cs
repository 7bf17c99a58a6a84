using System;
using System.Xml.Serialization;

namespace SoltaRio
{
    /// <summary>
    ///							  <br />
    /// シリアル通信ボーレート列挙型     <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum BaudrateEnum
    {
        /// <summary> 0:2400bps </summary>
        [XmlEnum("0")]
        Bps_2400 = 0,

        /// <summary> 1:4800bps </summary>
        [XmlEnum("1")]
        Bps_4800 = 1,

        /// <summary> 2:9600bps </summary>
        [XmlEnum("2")]
        Bps_9600 = 2,

        /// <summary> 3:19200bps </summary>
        [XmlEnum("3")]
        Bps_19200 = 3,

        /// <summary> 4:38400bps </summary>
        [XmlEnum("4")]
        Bps_38400 = 4,
    }
    /// <summary>
    ///							  <br />
    /// シリアル通信パリティビット列挙型   <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum ParityEnum
    {
        /// <summary> 0:なし </summary>
        [XmlEnum("0")]
        None = 0,

        /// <summary> 1:奇数 </summary>
        [XmlEnum("1")]
        Odd = 1,

        /// <summary> 2:偶数 </summary>
        [XmlEnum("2")]
        Even = 2,
    }
    /// <summary>
    ///							  <br />
    /// シリアル通信ストップビット列挙型  <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum StopBitEnum
    {
        /// <summary> 0:1bit </summary>
        [XmlEnum("0")]
        Bit_1 = 0,

        /// <summary> 1:2bit </summary>
        [XmlEnum("1")]
        Bit_2 = 1,
    }

    /// <summary>
    ///							  <br />
    /// 回線番号列挙型     <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum CircuitIdxEnum
    {
        /// <summary> -1:単一回線 </summary>
        Single = -1,

        /// <summary> 0:回線A </summary>
        [XmlEnum("0")]
        A = 0,

        /// <summary> 25:回線Z </summary>
        [XmlEnum("25")]
        Z = 25,
    }

    /// <summary>
    ///							  <br />
    /// ユニット番号列挙型                 <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum UnitIdxEnum
    {
        /// <summary> 0:メインユニット </summary>
        [XmlEnum("0")]
        MainUnit = 0,

        /// <summary> 1:拡張ユニット１ </summary>
        [XmlEnum("1")]
        ExtensionUnit1 = 1,

        /// <summary> 2:拡張ユニット２ </summary>
        [XmlEnum("2")]
        ExtensionUnit2 = 2,

        /// <summary> 3:拡張ユニット３ </summary>
        [XmlEnum("3")]
        ExtensionUnit3 = 3,
    }
}
