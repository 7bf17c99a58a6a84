using System;
using System.Xml.Serialization;

namespace SoltaRio
{
    /// <summary>
    ///							  <br />
    /// ファイル種別列挙型                 <br />
    ///                            <br />
    /// </summary>
    [Serializable]
    public enum FileTypeEnum
    {
        /// <summary> 0:端末情報ファイル </summary>
        [XmlEnum("0")]
        Terminal = 0,

        /// <summary> 1:ネットワーク情報ファイル </summary>
        [XmlEnum("1")]
        Network = 1,

        /// <summary> 2:制御情報ファイル</summary>
        [XmlEnum("2")]
        Control = 2
    }
}
