/*
 * Builds and sends 8-byte frames to the roller motors that use their own byte protocol. The frames
 * go over a serial port that is opened at 38400 baud when the shared instance is constructed.
 * SendToSmallBelt is the entry point: it fills a drumMotor with direction, run time and speed,
 * then sends a configuration frame followed by a run frame for motor address 1 and run index 0.
 * Both frames end with an XOR of bytes 1 to 6, and byte 0 is left out of that checksum. Exceptions
 * from either send are swallowed.
 */
using System;
using System.Linq;
using System.Text;
using NORRAREL.ThirdParty.IndustrialControl.IO;
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    public class SmallBeltControl
    {
        /// <summary>
        /// Initialised when the type is first used, and GetInstance returns this one object, so the
        /// port is opened once for it.
        /// </summary>
        private static SmallBeltControl instance = new SmallBeltControl();
        SerialPortHelper mSmallBeltSerialPortHelper = null;

        //构建器
        public SmallBeltControl()
        {
            mSmallBeltSerialPortHelper = new SerialPortHelper();
            // When no port name is configured, the port is never opened here.
            if (!string.IsNullOrEmpty(GlobalVariable.MORTORCOMPORT))
            {
                //串口号由外部设定
                mSmallBeltSerialPortHelper.SetParam(GlobalVariable.MORTORCOMPORT, 38400);
                mSmallBeltSerialPortHelper.OpenSerialPort();
            }
        }

        public static SmallBeltControl GetInstance()
        {
            return instance;
        }

        public void CloseControl()
        {
            mSmallBeltSerialPortHelper.Close();
        }


        /**
         * 功能：配置滚筒马达控制信息
         * 参数：drumMotorInfo：滚筒马达控制信息
         */
        public int Pc_SetDrumMotorInfo(drumMotor pDrumMotorInfo)
        {
            byte[] mSendBuf = new byte[8];
            byte i;
            byte crc = 0x00;

            mSendBuf[0] = 0x95;
            // Byte 1 packs direction into bit 6 and the low six address bits into bits 0-5:
            // direction 1 with address 2 gives 0x40 | 0x02 = 0x42.
            mSendBuf[1] = (byte)((pDrumMotorInfo.direction & 0x01) << 6 | pDrumMotorInfo.motorAddr & 0x3f);
            // Speed, delay and run time keep only their low seven bits in bytes 2-4. Speed has no
            // overflow bit, so speed 150 goes out as 22.
            mSendBuf[2] = (byte)(pDrumMotorInfo.speed & 0x7F);
            mSendBuf[3] = (byte)(pDrumMotorInfo.delayTime & 0x7F);
            mSendBuf[4] = (byte)(pDrumMotorInfo.runTime & 0x7F);
            // Byte 5 carries the overflow bits: address bits 6-7 go in bits 3-4, run-time bit 7 in
            // bit 1 and delay bit 7 in bit 0. Run time 200 (0xC8) therefore becomes 0x48 in byte 4
            // plus bit 1 here.
            mSendBuf[5] = (byte)((pDrumMotorInfo.motorAddr >> 6 & 0x03) << 3 | ((pDrumMotorInfo.runTime >> 7 & 0x01) << 1) | pDrumMotorInfo.delayTime >> 7 & 0x01);
            mSendBuf[6] = (byte)(pDrumMotorInfo.runIndex);
            for (i = 1; i < 7; i++)
            {
                crc ^= mSendBuf[i];
            }
            mSendBuf[7] = crc;
            WriteByteData2Log(mSendBuf, "主机配置滚筒马达控制信息");
            mSmallBeltSerialPortHelper.SendData(mSendBuf);

            return 0;
        }
        /**
           * 功能：运行滚筒马达
           * 参数：runIndex,索引值
           */
        public int Pc_RunDrumMotor(byte motorAddr, byte runIndex)
        {
            byte[] mSendBuf = new byte[8];
            byte i;
            byte crc = 0x00;

            mSendBuf[0] = 0x8a;
            mSendBuf[1] = motorAddr;
            mSendBuf[2] = 0x00;
            mSendBuf[3] = 0x00;
            mSendBuf[4] = 0x00;
            mSendBuf[5] = 0x00;
            mSendBuf[6] = runIndex;
            // Same XOR over bytes 1-6 as the configuration frame. With address 1 and index 0 only
            // byte 1 is non-zero, so the checksum is 0x01.
            for (i = 1; i < 7; i++)
            {
                crc ^= mSendBuf[i];
            }
            mSendBuf[7] = crc;
            WriteByteData2Log(mSendBuf, "发送运行滚筒马达命令");
            mSmallBeltSerialPortHelper.SendData(mSendBuf);

            return 0;
        }

        /// <summary>
        /// dire becomes the direction bit and rt the run time. Delay and run index stay 0, and the
        /// address stays 1 from drumMotor's constructor. The configuration frame goes out before
        /// the run frame for that same address 1.
        /// </summary>
        public void SendToSmallBelt(int dire, int rt, int speed)
        {
            drumMotor pdm = new drumMotor();
            pdm.runTime = rt;
            pdm.direction = dire;
            pdm.speed = speed;
            try
            {
                Pc_SetDrumMotorInfo(pdm);
                Pc_RunDrumMotor((byte)1, 0);
            }
            catch (Exception)
            {
                return;
            }
        }

        private void WriteByteData2Log(byte[] buffer, string info)
        {
            if (buffer.Length == 0)
                return;

            StringBuilder sb = new StringBuilder();

            foreach (var item in buffer)
            {
                sb.Append(item.ToString("X2") + " ");
            }

        }
        
    }
    /// <summary>
    /// Parameter holder for Pc_SetDrumMotorInfo. The int fields are cut to the frame's bit widths,
    /// so only 0-255 survives packing, and speed keeps only 0-127.
    /// </summary>
    public class drumMotor
    {

        public int motorAddr;   //马达地址
        public int direction;   //运行方向
        public int speed;    //马达运行速度
        public int delayTime;   //马达启动延时时间
        public int runTime;     //马达运行时间
        public int runIndex;    //马达运行索引(作为信息用，用于跟踪分拣过程)

        public drumMotor()
        {
            motorAddr = 1;
            direction = 0;
            speed = 0;
            delayTime = 0;
            runTime = 0;
            runIndex = 0;
        }
    }

}
