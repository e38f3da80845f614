/*
 * Writes a raw byte buffer to a serial port, opening the port for each call and closing it after
 * the write, with no parity, 8 data bits and one stop bit. The one-argument overload uses the port
 * name given to the constructor at 9600 baud; the other overload takes a port name and baud rate
 * per call. Neither reads a reply.
 */
using System;
using System.IO.Ports;


namespace NORRAREL.ThirdParty.IndustrialControl.IO
{
    public class SerialHelper
    {

        /// <summary>
        /// 发送端口
        /// </summary>
        public string SendPortName;


        public SerialHelper(string sendPortName)
        {
            this.SendPortName = sendPortName;

        }

        /// <summary>
        /// 向端口发送数据
        /// </summary>
        /// <param name="buffer"></param>
        public void SendDataToPort(byte[] buffer)
        {
            try
            {
                // Any exception from opening the port or writing to it is caught, so the method
                // returns normally whether or not the bytes went out.
                using (SerialPort serialPort = new SerialPort(SendPortName,9600, Parity.None, 8, StopBits.One))
                {

                if (serialPort.IsOpen)
                {

                    serialPort.Close();
                    serialPort.Open();
                }

                else
                {
                    serialPort.Open();
                    serialPort.ReadTimeout = 50;
                }

                // The whole buffer is written from offset 0. A null buffer throws here and is
                // caught like any other failure.
                serialPort.Write(buffer, 0, buffer.Length);
                serialPort.Close();
                }


            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Ignores SendPortName and uses the port name and baud rate passed in, so one instance can
        /// send to several ports.
        /// </summary>
        public void SendDataToPort(byte[] buffer,string strPortName,int baudRate)
        {
            try
            {
                using (SerialPort serialPort = new SerialPort(strPortName, baudRate, Parity.None, 8, StopBits.One))
                {


                if (serialPort.IsOpen)
                {

                    serialPort.Close();
                    serialPort.Open();
                }

                else
                {
                    serialPort.Open();
                    serialPort.ReadTimeout = 100;
                }

                serialPort.Write(buffer, 0, buffer.Length);
                serialPort.Close();
                }


            }
            catch (Exception ex)
            {
                throw;
            }

        }
    }
}
