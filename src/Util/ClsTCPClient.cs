using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SoltaRio.Util
{
    /// <summary>
    /// Base of the TCP clients of the terminal (Modbus/TCP and the unit protocol)
    /// </summary>
    public abstract class ClsTCPClient
    {
        #region フィールド
        /// <summary>
        /// Terminal IP address
        /// </summary>
        protected string _ip;

        /// <summary>
        /// Terminal port number
        /// </summary>
        protected int _port;

        /// <summary>
        /// Size of one socket read
        /// </summary>
        protected int _maxSizeReceiveData;

        /// <summary>
        /// Connected socket (null when not connected)
        /// </summary>
        private Socket mSocket;

        /// <summary>
        /// Stream over the connected socket
        /// </summary>
        private NetworkStream mStream;
        #endregion

        #region プロパティ
        /// <summary>
        /// IPv4 address of this PC on the open connection (null when not connected)
        /// </summary>
        public IPAddress LocalIPAddress
        {
            get
            {
                if (mSocket == null)
                {
                    return null;
                }
                return ((IPEndPoint)mSocket.LocalEndPoint).Address;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Decides whether more data must be read
        /// </summary>
        /// <param name="ms">Data received so far</param>
        /// <returns>true: keep reading / false: the frame is complete</returns>
        protected abstract bool IsNotDataEnd(MemoryStream ms);

        /// <summary>
        /// Connects to the terminal and blocks until connected; throws on refusal or timeout
        /// </summary>
        /// <param name="timeoutMs">Connect timeout in milliseconds; 0 or less waits without limit</param>
        protected void TCPConnectAsync(int timeoutMs)
        {
            // A previous connection is dropped first, so the object can be connected again.
            TCPClose();

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                IAsyncResult result = socket.BeginConnect(IPAddress.Parse(_ip), _port, null, null);
                if (!result.AsyncWaitHandle.WaitOne(timeoutMs > 0 ? timeoutMs : Timeout.Infinite))
                {
                    throw new SocketException((int)SocketError.TimedOut);
                }
                // Throws the refusal or other connect error.
                socket.EndConnect(result);

                // The command timeout setting is in seconds; 0 leaves the socket without a limit.
                socket.SendTimeout = ClsConfig.ComTimeout * 1000;
                socket.ReceiveTimeout = ClsConfig.ComTimeout * 1000;
            }
            catch
            {
                socket.Close();
                throw;
            }
            mSocket = socket;
            mStream = new NetworkStream(socket, false);
        }

        /// <summary>
        /// Sends once, then reads until one whole frame has arrived
        /// </summary>
        /// <param name="sBytes">Data to send</param>
        /// <param name="rBytes">Replaced by exactly the received frame</param>
        protected void SendReceive(byte[] sBytes, ref byte[] rBytes)
        {
            if (mStream == null)
            {
                throw new SocketException((int)SocketError.NotConnected);
            }

            mStream.Write(sBytes, 0, sBytes.Length);

            byte[] buffer = new byte[_maxSizeReceiveData];
            using (MemoryStream ms = new MemoryStream())
            {
                do
                {
                    int size = mStream.Read(buffer, 0, buffer.Length);
                    // A read of 0 bytes means the terminal closed the connection mid-frame.
                    if (size == 0)
                    {
                        throw new SocketException((int)SocketError.ConnectionReset);
                    }
                    ms.Write(buffer, 0, size);
                } while (IsNotDataEnd(ms));

                rBytes = ms.ToArray();
            }
        }

        /// <summary>
        /// Closes the connection; does nothing when not connected
        /// </summary>
        protected void TCPClose()
        {
            if (mStream != null)
            {
                mStream.Close();
                mStream = null;
            }
            if (mSocket != null)
            {
                mSocket.Close();
                mSocket = null;
            }
        }
        #endregion
    }
}
