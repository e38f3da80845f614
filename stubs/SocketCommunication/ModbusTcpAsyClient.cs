/*
 * Stand-in for the vendor library SocketCommunication (ModbusTcpAsyClient, MySocketAsyClient,
 * ErrorMessageEventArgs): a plain Modbus TCP client with the members 026's belt controller calls.
 * Function 06 writes one holding register, function 03 reads holding registers into ReadWordValue.
 * A socket or protocol failure raises SocketErrorMessage and throws.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace SocketCommunication
{
    public class ErrorMessageEventArgs : EventArgs
    {
        public ErrorMessageEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class MySocketAsyClient
    {
        public delegate void ErrorMessageEventHandler(object sender, ErrorMessageEventArgs e);
        public event ErrorMessageEventHandler SocketErrorMessage;

        protected TcpClient client;

        public void Connect(string ip, ushort port)
        {
            client = new TcpClient();
            client.ReceiveTimeout = client.SendTimeout = 2000;
            client.Connect(ip, port);
        }

        public void Close()
        {
            if (client != null) client.Close();
        }

        protected void RaiseError(Exception ex)
        {
            if (SocketErrorMessage != null) SocketErrorMessage(this, new ErrorMessageEventArgs(ex.Message));
        }
    }

    public class ModbusTcpAsyClient : MySocketAsyClient
    {
        private ushort transaction;

        /// <summary>Registers read by the last ReadHoldingRegister.</summary>
        public int[] ReadWordValue { get; private set; } = new int[0];

        /// <summary>Function 06: writes value into register address of unit unitId; 0 on success.</summary>
        public int PresetSingleRegister(int address, int value, int unitId)
        {
            Request(unitId, 6, address, value);
            return 0;
        }

        /// <summary>Function 03: reads count registers from start into ReadWordValue; 0 on success.</summary>
        public int ReadHoldingRegister(int start, int count, int unitId)
        {
            byte[] pdu = Request(unitId, 3, start, count);
            int[] words = new int[pdu[1] / 2];
            for (int i = 0; i < words.Length; i++) words[i] = (pdu[2 + 2 * i] << 8) | pdu[3 + 2 * i];
            ReadWordValue = words;
            return 0;
        }

        private byte[] Request(int unitId, byte function, int a, int b)
        {
            try
            {
                NetworkStream s = client.GetStream();
                ushort id = ++transaction;
                byte[] frame = { (byte)(id >> 8), (byte)id, 0, 0, 0, 6, (byte)unitId, function,
                    (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b };
                s.Write(frame, 0, frame.Length);
                byte[] head = ReadExact(s, 7);
                byte[] pdu = ReadExact(s, ((head[4] << 8) | head[5]) - 1);
                if ((pdu[0] & 0x80) != 0) throw new IOException("Modbus exception code " + pdu[1]);
                return pdu;
            }
            catch (Exception ex)
            {
                RaiseError(ex);
                throw;
            }
        }

        private static byte[] ReadExact(NetworkStream s, int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n; )
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) throw new IOException("connection closed");
                got += r;
            }
            return buf;
        }
    }
}
