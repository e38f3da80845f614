/*
 * Talks to the cloud-print plugin on a station machine: a WebSocket server on port 13528 that takes
 * JSON print requests. One helper per host; it connects on first use and again after the plugin
 * went away. IsPrinterActive says whether the plugin answers; Send hands one request to it.
 */
using System;
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.Common
{
    /// <summary>
    /// 云打印组件
    /// </summary>
    public class CloudPrinterHelper
    {
        private const int Port = 13528;
        /// <summary>
        /// Holds one helper per host string, shared by every caller. Entries are only added, and
        /// the lock keeps two threads from creating helpers for the same host.
        /// </summary>
        private static readonly Dictionary<string, CloudPrinterHelper> instances = new Dictionary<string, CloudPrinterHelper>();
        private readonly Uri m_Uri;
        /// <summary>
        /// Connect replaces this socket whenever it is not Open. Send and Connect both lock this
        /// helper, so only one request and its reply use the socket at a time.
        /// </summary>
        private ClientWebSocket m_Socket;

        private CloudPrinterHelper(string host)
        {
            m_Uri = new Uri(string.Format("ws://{0}:{1}", host, Port));
        }

        public static CloudPrinterHelper Instance(string host)
        {
            lock (instances)
            {
                if (!instances.TryGetValue(host, out var helper))
                {
                    instances[host] = helper = new CloudPrinterHelper(host);
                }
                return helper;
            }
        }

        /// <summary>
        /// 打印组件是否可用
        /// </summary>
        public bool IsPrinterActive
        {
            // Each read may try to reconnect, which blocks for up to 3 seconds when the plugin
            // does not answer.
            get { return Connect(); }
        }

        /// <summary>
        /// 发送打印请求，返回组件的应答
        /// </summary>
        public string Send(string request)
        {
            // Connect takes the same lock again. A C# lock is re-entrant for the thread that holds
            // it, so this nested lock does not deadlock.
            lock (this)
            {
                if (!Connect())
                {
                    return null;
                }
                try
                {
                    // The request goes out as one complete UTF-8 text message, and Wait makes the
                    // call synchronous.
                    m_Socket.SendAsync(new ArraySegment<byte>(Encoding.UTF8.GetBytes(request)), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
                    // A reply may span several frames, so it is read in chunks of up to 8192
                    // bytes, each appended, until EndOfMessage is set.
                    var buffer = new byte[8192];
                    var reply = new StringBuilder();
                    WebSocketReceiveResult result;
                    do
                    {
                        result = m_Socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                        reply.Append(Encoding.UTF8.GetString(buffer, 0, result.Count));
                    } while (!result.EndOfMessage);
                    return reply.ToString();
                }
                catch (Exception ex)
                {
                    // A failed send or receive is logged and reported as null, the same result as
                    // when no connection could be made.
                    Logger.Write(ex);
                    return null;
                }
            }
        }

        private bool Connect()
        {
            lock (this)
            {
                if (m_Socket != null && m_Socket.State == WebSocketState.Open)
                {
                    return true;
                }
                try
                {
                    // A closed or failed ClientWebSocket cannot be reopened, so it is disposed and
                    // a fresh one is created for every attempt.
                    m_Socket?.Dispose();
                    m_Socket = new ClientWebSocket();
                    // Wait(3000) returns false if the connect has not finished within 3 seconds. A
                    // refused connection makes Wait throw an AggregateException, which the catch
                    // logs.
                    return m_Socket.ConnectAsync(m_Uri, CancellationToken.None).Wait(3000) && m_Socket.State == WebSocketState.Open;
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    return false;
                }
            }
        }
    }
}
