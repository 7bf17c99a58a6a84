using System.IO;
using System.Xml.Serialization;

namespace SoltaRio.Util
{
    /// <summary>
    /// Helpers for the XML data classes
    /// </summary>
    public static class ClsDataUtil
    {
        #region メソッド
        /// <summary>
        /// Makes a deep copy of an XML data object by writing it with XmlSerializer and reading it
        /// back, so the copy holds exactly what the configuration files would keep.
        /// </summary>
        /// <typeparam name="T">Data class</typeparam>
        /// <param name="source">Object to copy</param>
        /// <returns>Independent copy</returns>
        public static T Copy<T>(T source)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream ms = new MemoryStream())
            {
                serializer.Serialize(ms, source);
                ms.Position = 0;
                return (T)serializer.Deserialize(ms);
            }
        }
        #endregion
    }
}
