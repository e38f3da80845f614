/*
 * The station's plain TCP links. Server listens at an address and keeps its connected clients by
 * their remote end point; each text it receives goes to the print callback. Client connects to a
 * server, hands each text it receives to its print callback, and can be stopped and restarted.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BarcodeScaner
{
    public class Server
    {
        /// <summary>
        /// The callback gets each chunk as Receive hands it over, up to 4096 bytes, so one sent
        /// text may arrive split across calls or joined with the next.
        /// </summary>
        public delegate void Print(string info);
        public delegate void ControlRoll(int result);

        private readonly Print print;
        private readonly string ip;
        private readonly int port;
        public ControlRoll controlRoll;
        public bool started;
        /// <summary>
        /// The key is RemoteEndPoint.ToString(), the peer's address and port, so two connections
        /// from one host get separate entries. The dictionary is concurrent because the accept
        /// thread adds, each receive thread removes and Send reads at the same time.
        /// </summary>
        public ConcurrentDictionary<string, Socket> clients = new ConcurrentDictionary<string, Socket>();

        public Server(Print print, string ip, string port)
        {
            this.print = print;
            this.ip = ip;
            // A port that is not a number throws here, in the constructor, outside the try in
            // start.
            this.port = int.Parse(port);
        }

        public void start()
        {
            try
            {
                Socket listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(new IPEndPoint(IPAddress.Parse(ip), port));
                listener.Listen(10);
                // started becomes true only after Bind and Listen succeed; if either throws, it
                // stays false and the fault is only logged.
                started = true;
                new Thread(() =>
                {
                    while (true)
                    {
                        Socket s = listener.Accept();
                        string key = s.RemoteEndPoint.ToString();
                        // The indexer replaces any entry under the same key instead of failing.
                        clients[key] = s;
                        new Thread(() => Receive(key, s)) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
            }
        }

        private void Receive(string key, Socket s)
        {
            byte[] buf = new byte[4096];
            try
            {
                int n;
                // Receive returns 0 when the peer closes the connection in an orderly way, which
                // ends the loop.
                while ((n = s.Receive(buf)) > 0)
                    print(Encoding.UTF8.GetString(buf, 0, n));
            }
            catch (SocketException) { }
            // The removal runs after an orderly close or a SocketException, so clients keeps only
            // connections that still have a reader.
            Socket gone;
            clients.TryRemove(key, out gone);
        }

        public void Send(byte[] data, string key)
        {
            Socket s;
            // An unknown or already removed key sends nothing and raises no error.
            if (clients.TryGetValue(key, out s)) s.Send(data);
        }

        public void Send(string info, string key)
        {
            // No terminator is added; callers add their own framing before sending.
            Send(Encoding.UTF8.GetBytes(info), key);
        }
    }

    public class Client
    {
        public delegate void Print(string info);

        private readonly Print print;
        private readonly string ip;
        private readonly int port;
        public Socket socket;
        public bool connected;

        public Client(Print print, string ip, string port)
        {
            this.print = print;
            this.ip = ip;
            this.port = int.Parse(port);
        }

        public void start()
        {
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Connect(ip, port);
                connected = true;
                // The thread reads from this local copy, so it stays on the socket it started with
                // even if start runs again and replaces the field.
                Socket s = socket;
                new Thread(() =>
                {
                    byte[] buf = new byte[4096];
                    try
                    {
                        int n;
                        while ((n = s.Receive(buf)) > 0)
                            print(Encoding.UTF8.GetString(buf, 0, n));
                    }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { }
                    // When stop closes the socket, the blocked Receive throws
                    // ObjectDisposedException and ends up here, so connected is false after any
                    // way the reader stops.
                    connected = false;
                }) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                // A failed connect leaves connected false; calling start again makes a new socket
                // and tries once more.
                connected = false;
                AuxiliaryPlugin.LogSystem.Log.Error(ex);
            }
        }

        public void stop()
        {
            connected = false;
            if (socket != null) socket.Close();
        }

        public bool IsSocketConnected()
        {
            // Poll(0) does not block; a readable socket with nothing available means the peer has
            // closed, so the result is true only while the flag is set and no close is pending.
            return socket != null && connected && !(socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0);
        }
    }
}
