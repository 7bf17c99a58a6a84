// Stand-in for the control unit (the parent terminal, with its child terminals behind it) that the
// program reaches over TCP: Modbus/TCP on port 502 (src/Util/ClsModbusCom.cs) and the unit's own
// protocol on port 50000 (src/Util/ClsHouseCom.cs). It keeps its state while it runs and answers
// from it; it does not model the unit's control logic.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SoltaRio.Stubs
{
    /// <summary>
    /// The stand-in control unit: listens on one IPv4 address on both ports; each connection is
    /// served on a thread of its own.
    /// </summary>
    public class StandInDevice
    {
        #region 定数

        /// <summary>Modbus/TCP port (ClsModbusCom).</summary>
        public const int C_MODBUS_PORT = 502;

        /// <summary>Unit protocol port (ClsHouseCom).</summary>
        public const int C_UNIT_PORT = 50000;

        #endregion

        private readonly ClsDeviceState mState;
        private readonly List<TcpListener> mListeners = new List<TcpListener>();
        private readonly List<TcpClient> mClients = new List<TcpClient>();

        /// <summary>
        /// Where each request is logged as one line (null: not logged).
        /// </summary>
        public TextWriter Log { get; set; }

        public StandInDevice(ClsDeviceConfig config)
        {
            mState = new ClsDeviceState(config);
        }

        /// <summary>
        /// Starts listening on both ports of the address.
        /// </summary>
        public void Start(IPAddress address)
        {
            mState.SetListenAddress(address);
            startListener(address, C_MODBUS_PORT, stream => new ClsModbusServer(mState, Log).Serve(stream));
            startListener(address, C_UNIT_PORT, stream => new ClsUnitServer(mState, Log).Serve(stream));
        }

        /// <summary>
        /// Stops listening and closes every open connection.
        /// </summary>
        public void Stop()
        {
            lock (mClients)
            {
                foreach (TcpListener listener in mListeners)
                {
                    listener.Stop();
                }
                mListeners.Clear();
                foreach (TcpClient client in mClients)
                {
                    client.Close();
                }
                mClients.Clear();
            }
        }

        /// <summary>
        /// Reads exactly count bytes; null when the connection ends first.
        /// </summary>
        internal static byte[] ReadExact(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int size = stream.Read(buffer, done, count - done);
                if (size == 0)
                {
                    return null;
                }
                done += size;
            }
            return buffer;
        }

        private void startListener(IPAddress address, int port, Action<Stream> serve)
        {
            TcpListener listener = new TcpListener(address, port);
            // Lets a restarted stand-in take the port while old connections are in TIME_WAIT.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            lock (mClients)
            {
                mListeners.Add(listener);
            }

            Thread acceptThread = new Thread(() => acceptLoop(listener, serve));
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        private void acceptLoop(TcpListener listener, Action<Stream> serve)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    // Stop closed the listener.
                    return;
                }
                lock (mClients)
                {
                    mClients.Add(client);
                }

                Thread clientThread = new Thread(() => serveClient(client, serve));
                clientThread.IsBackground = true;
                clientThread.Start();
            }
        }

        private void serveClient(TcpClient client, Action<Stream> serve)
        {
            try
            {
                serve(client.GetStream());
            }
            catch (Exception)
            {
                // The client reset the connection or Stop closed it.
            }
            finally
            {
                lock (mClients)
                {
                    mClients.Remove(client);
                }
                client.Close();
            }
        }
    }
}
