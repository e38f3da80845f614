/*
 * Sends an outlet number and a barcode to a controller as Modbus RTU register writes over a serial
 * line at 9600 baud, 8N1. The caller sets ComStr, SlaveId and StartAddr, then calls
 * SendModbusData. That method opens the port, writes one register per digit in a single call and
 * closes the port when the using block ends.
 */
using System;
using Modbus.Device;
using System.IO.Ports;

namespace NORRAREL.ThirdParty.IndustrialControl.Modbus
{
    public class ModbusHelper
    {
        /// <summary>
        /// COM端口号
        /// </summary>
        public string ComStr { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public int SlaveId { get; set; }




        /// <summary>
        /// 寄存器起始地址
        /// </summary>
        public int StartAddr { get; set; }

        public void init()
        {
        }

        /// <summary>
        /// 发送格口号和条码
        /// </summary>
        /// <param name="gekouNo"></param>
        /// <param name="billNo"></param>
        public void SendModbusData(string gekouNo, string billNo)
        {
            try
            {
                using (SerialPort sp = new SerialPort(this.ComStr))
                {
                    //设置串口的参数　　
                    sp.BaudRate = 9600;
                    sp.DataBits = 8;

                    sp.Parity = Parity.None;
                    sp.StopBits = StopBits.One;
                    sp.Open();

                    IModbusSerialMaster master = ModbusSerialMaster.CreateRtu(sp);

                    // Both casts are unchecked, so out-of-range settings wrap; for example, a
                    // SlaveId of 300 becomes 44.
                    byte id = (byte)this.SlaveId;
                    ushort startAddr = (ushort)this.StartAddr;

                    // Each character must be a decimal digit: outlet "12" and barcode "345" give
                    // registers 1, 2, 3, 4, 5 from StartAddr upward. Any other character makes
                    // int.Parse throw before the write, so nothing is sent and the exception goes
                    // to the caller.
                    String strData = gekouNo + billNo;

                    ushort[] data = new ushort[strData.Length];

                    char[] charData = strData.ToCharArray();
                    string senddata = string.Empty;
                    for (int i = 0; i < charData.Length; i++)
                    {
                        data[i] = (ushort)int.Parse(charData[i].ToString());
                        senddata += (ushort)int.Parse(charData[i].ToString());
                    }

                    master.WriteMultipleRegisters(id, startAddr ,data);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
           
        }


    }
}
