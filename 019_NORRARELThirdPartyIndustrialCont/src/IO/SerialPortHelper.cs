/*
 * Wraps one serial port for sending command bytes to a device and reading its reply. SetParam
 * stores the port name and baud rate, and OpenSerialPort then opens the port with them. SendData
 * or SendDataResult write a command and read whatever arrives after a fixed wait, and Close
 * releases the port. SendData also counts unanswered commands starting with 0x85 in a shared
 * counter and reopens the port after repeated silence.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace NORRAREL.ThirdParty.IndustrialControl.IO
{
    public class SerialPortHelper
    {
        public string sendCom = "";
        private int baudRate = 9600;
        /// <summary>
        /// Counts back-to-back unanswered 0x85 sends across SendData calls and its recursion; any
        /// reply resets it to zero.
        /// </summary>
        private int wrcount = 0;
        SerialPort mSerialPort = null;

        public void OpenSerialPort()
        {
            try
            {
                // Uses the name and rate stored by SetParam, so that must run first; the port uses
                // 8 data bits, no parity and one stop bit.
                Close();
                mSerialPort = new SerialPort(sendCom, baudRate, Parity.None, 8, StopBits.One);
                if (mSerialPort != null)
                {
                    mSerialPort.Open();
                    mSerialPort.ReadTimeout = 100;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public void SendData(byte[] buffer)
        {
            try
            {
                if (mSerialPort == null)
                {
                    return;
                }
                if (!mSerialPort.IsOpen)
                {
                    return;
                }
                mSerialPort.Write(buffer, 0, buffer.Length);

                // Gives the device 50 ms to reply before BytesToRead is checked, so a slower reply
                // counts as silence.
                Thread.Sleep(50);

                int receivedBytesNum = mSerialPort.BytesToRead;
                int readCount = 0;
                if (receivedBytesNum > 0)
                {
                    byte[] receivedBytes = new byte[receivedBytesNum];
                    readCount = mSerialPort.Read(receivedBytes, 0, receivedBytesNum);

                    // The reply is read only to empty the input buffer; its bytes are discarded.
                    wrcount = 0;
                }
                // Trace for silent 0x85 sends: the first makes wrcount 1 and resends, the second
                // makes it 2, reopens the port and resends, and the third makes it 3, resets it
                // and returns, so there are at most three writes.
                if ((receivedBytesNum == 0 && buffer[0] == 0x85) || (readCount == 0 && buffer[0] == 0x85))
                {
                    wrcount += 1;
                    if (wrcount == 2)
                    {
                        mSerialPort.Close();
                        Thread.Sleep(200);

                        mSerialPort = new SerialPort(sendCom, baudRate, Parity.None, 8, StopBits.One);
                        if (mSerialPort != null)
                        {
                            mSerialPort.Open();
                            SendData(buffer);
                            return;
                        }
                    }

                    if (wrcount == 3)
                    {
                        wrcount = 0;
                        return;
                    }

                    SendData(buffer);
                }
            }
            catch (Exception ex)
            {

            }
        }

        public byte[] SendDataResult(byte[] buffer, int ms)
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    mSerialPort.Write(buffer, 0, buffer.Length);

                    // Waits the caller's ms, then returns all bytes already buffered, or null if
                    // none came or the port is closed.
                    Thread.Sleep(ms);

                    int receivedBytesNum = mSerialPort.BytesToRead;
                    if (receivedBytesNum > 0)
                    {
                        byte[] receivedBytes = new byte[receivedBytesNum];
                        int readCount = mSerialPort.Read(receivedBytes, 0, receivedBytesNum);

                        if (readCount > 0)
                            return receivedBytes;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return null;
        }

        public byte[] SendDataResult(byte[] buffer, int len, int ms)
        {
            try
            {
                if (mSerialPort.IsOpen)
                {
                    mSerialPort.Write(buffer, 0, buffer.Length);

                    Thread.Sleep(ms);

                    if (mSerialPort.BytesToRead > 0)
                    {
                        // The array always has len bytes; if fewer arrive, say 5 of 8, the last 3
                        // stay zero.
                        byte[] receivedBytes = new byte[len];
                        int readCount = mSerialPort.Read(receivedBytes, 0, len);

                        if (readCount > 0)
                            return receivedBytes;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return null;
        }

        /// <summary>
        /// Only stores settings; an open port keeps its old ones until OpenSerialPort runs again.
        /// </summary>
        public void SetParam(string comPortName, int rate)
        {
            sendCom = comPortName;
            baudRate = rate;
        }

        public bool IsComEmpty()
        {
            return string.IsNullOrEmpty(sendCom);
        }

        public void Close()
        {
            if (mSerialPort != null && mSerialPort.IsOpen)
            {
                mSerialPort.Close();
            }
        }
    }
}
