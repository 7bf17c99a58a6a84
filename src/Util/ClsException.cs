/*
 * Declares five exception types in a nested namespace named ClsException. Each derives directly
 * from Exception and adds no state. Each offers the same four constructors: empty, message,
 * message with inner exception, and the protected serialization form. They differ only in type, so
 * callers can catch each kind of failure on its own.
 */
using System;

namespace SoltaRio.Util
{
    /// <summary>
    ///							  <br />
    /// 例外クラス                 　　<br />
    ///                            <br />
    /// </summary>
    namespace ClsException
    {
         /// <summary>
        /// 端末通信例外
        /// </summary>
        [Serializable]
        public class ClsTerminalException : Exception
        {
            /// <summary>
            /// Leaves the message to the base Exception default.
            /// </summary>
            public ClsTerminalException() : base()
            {
            }

            public ClsTerminalException(string message) : base(message)
            {
            }

            /// <summary>
            /// Wraps a lower-level exception so it stays reachable through InnerException while the
            /// outer type names the failing area.
            /// </summary>
            public ClsTerminalException(string message, Exception innerException) : base(message, innerException)
            {
            }

            /// <summary>
            /// Used by the runtime when deserializing; it goes with the Serializable attribute, and
            /// the base class restores message and inner exception from info.
            /// </summary>
            protected ClsTerminalException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }
        }

        /// <summary>
        /// ネットワーク制御例外
        /// </summary>
        [Serializable]
        public class ClsNetworkException : Exception
        {
            public ClsNetworkException() : base()
            {
            }

            public ClsNetworkException(string message) : base(message)
            {
            }

            public ClsNetworkException(string message, Exception innerException) : base(message, innerException)
            {
            }

            protected ClsNetworkException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }
        }

        /// <summary>
        /// 接点出力例外
        /// </summary>
        [Serializable]
        public class ClsContactOutputException : Exception
        {
            public ClsContactOutputException() : base()
            {
            }

            public ClsContactOutputException(string message) : base(message)
            {
            }

            /// <summary>
            /// Catch blocks can test this type and still reach the original cause through
            /// InnerException.
            /// </summary>
            public ClsContactOutputException(string message, Exception innerException) : base(message, innerException)
            {
            }

            protected ClsContactOutputException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }
        }

        /// <summary>
        /// モデルファイル例外
        /// </summary>
        [Serializable]
        public class ClsModelFileException : Exception
        {
            public ClsModelFileException() : base()
            {
            }

            public ClsModelFileException(string message) : base(message)
            {
            }

            public ClsModelFileException(string message, Exception innerException) : base(message, innerException)
            {
            }

            /// <summary>
            /// Same serialization pattern as the other types; a field added to a subclass would
            /// need its own storage in info to survive deserialization.
            /// </summary>
            protected ClsModelFileException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }
        }

        /// <summary>
        /// モデル情報ファイル例外
        /// </summary>
        [Serializable]
        public class ClsModelInfoFileException : Exception
        {
            public ClsModelInfoFileException() : base()
            {
            }

            public ClsModelInfoFileException(string message) : base(message)
            {
            }

            public ClsModelInfoFileException(string message, Exception innerException) : base(message, innerException)
            {
            }

            /// <summary>
            /// The base constructor restores the standard Exception fields from info; this type has
            /// nothing of its own to restore.
            /// </summary>
            protected ClsModelInfoFileException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }
        }

    }
}
