/*
 * Sends 8-byte frames to up to three roller motors on one serial port, opened at 38400 baud when
 * the shared instance is built. sortingGoods maps a sort number from 1 to 4 to a pair of motors
 * and directions. It sends one configuration frame per motor and then a single run frame. Motor 1
 * is always configured with delay 0, while the second motor, 2 or 3, gets the configured delay.
 * Settings come from GlobalVariable strings parsed on each call, and every frame ends with an XOR
 * of bytes 1-6.
 */
using System;
using NORRAREL.ThirdParty.IndustrialControl.IO;
using NORRAREL.ThirdParty.IndustrialControl.Log;
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    public class SorterControl
    {
        private static SorterControl _instance = new SorterControl();

        public static SorterControl Instance()
        {
            return _instance;
        }

        SerialPortHelper serialPort1 = null;
        public SorterControl()
        {
            try
            {
                // Open failures are caught and logged here, so building the instance does not
                // throw on them.
                serialPort1 = new SerialPortHelper();
                if (!string.IsNullOrEmpty(GlobalVariable.MORTORCOMPORT))
                {
                    //串口号由外部设定
                    serialPort1.SetParam(GlobalVariable.MORTORCOMPORT, 38400);
                    serialPort1.OpenSerialPort();
                }
            }
            catch (Exception ex)
            {
                Logger<SorterControl>.Debug("新华胜电动滚筒失败"+ex);
            }
        }

        public void CloseControl()
        {
            serialPort1.Close();
        }

        /**
         * 功能：配置滚筒马达控制信息
         * 参数：setDrumMotorInfo：滚筒马达控制信息
         */
        public void Pc_SetDrumMotorInfo(DrumMotorInfo setDrumMotorInfo)
        {
            // Packs the same layout as SmallBeltControl's configuration frame with a different
            // leading byte. Byte 1 holds direction in bit 6 and the address in bits 0-5. Bytes 2-4
            // hold the low seven bits of speed, delay and run time, and byte 5 holds their
            // overflow bits.
            byte[] sendData = new byte[8];
            byte i;
            byte crc = 0x00;

            sendData[0] = 0x85;
            sendData[1] = (byte)((setDrumMotorInfo.direction & 0x01) << 6 | setDrumMotorInfo.motorAddr & 0x3f);
            sendData[2] = (byte)(setDrumMotorInfo.speed & 0x7F);
            sendData[3] = (byte)(setDrumMotorInfo.delayTime & 0x7F);
            sendData[4] = (byte)(setDrumMotorInfo.runTime & 0x7F);
            // For example, delay 200 (0xC8) becomes 0x48 in byte 3 and sets bit 0 here, while
            // addresses 1-3 need no high bits.
            sendData[5] = (byte)((setDrumMotorInfo.motorAddr >> 6 & 0x03) << 3 | ((setDrumMotorInfo.runTime >> 7 & 0x01) << 1) | setDrumMotorInfo.delayTime >> 7 & 0x01);
            sendData[6] = setDrumMotorInfo.runIndex;
            // The checksum skips byte 0 and XORs bytes 1-6 into byte 7.
            for (i = 1; i < 7; i++)
            {
                crc ^= sendData[i];
            }
            sendData[7] = crc;
            serialPort1.SendData(sendData);
        }
        /**
           * 功能：运行滚筒马达
           * 参数：runIndex,索引值
           */
        public void Pc_RunDrumMotor(byte runIndex)
        {
            // The run frame carries a fixed 0x1F in byte 1 instead of one motor's address. With
            // runIndex 0 the checksum comes out as 0x1F.
            byte[] sendData = new byte[8];
            byte i;
            byte crc = 0x00;

            sendData[0] = 0x8a;
            sendData[1] = 0x1f;
            sendData[2] = 0x00;
            sendData[3] = 0x00;
            sendData[4] = 0x00;
            sendData[5] = 0x00;
            sendData[6] = runIndex;
            for (i = 1; i < 7; i++)
            {
                crc ^= sendData[i];
            }
            sendData[7] = crc;

            serialPort1.SendData(sendData);
        }
        //通过一段皮带机，进行发送
        public bool sortingGoods(int sortNo)
        {
            // Sort 1 gives motors 1 and 2 both direction 1, and sort 2 gives motor 1 direction 1
            // with motor 2 direction 0. Sort 3 gives motor 1 direction 0 with motor 3 direction 1,
            // and sort 4 gives motors 1 and 3 both direction 0. Any other number sends only the
            // run frame, with no new configuration. Every path returns true except the catch,
            // which logs the error and returns false.
            try
            {
                // One info object serves both motors, because each Pc_SetDrumMotorInfo call has
                // already packed the fields into its own buffer before they are overwritten.
                DrumMotorInfo info = new DrumMotorInfo();

                if (sortNo == 1)
                {
                    //左拨轮
                    info.motorAddr = 0x01;
                    info.direction = 0x01;
                    // The byte cast keeps the low eight bits and framing then keeps seven for
                    // speed: MORTORSPEED 300 becomes 44 here and 44 in the frame.
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = 0x00;
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    //右拨轮
                    info.motorAddr = 0x02;
                    info.direction = 0x01;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    // Only the second motor is given MORTORDELAYTIME; motor 1 keeps delay 0.
                    info.delayTime = (byte)int.Parse(GlobalVariable.MORTORDELAYTIME);
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    // One run frame follows both configurations, and its runIndex 0 matches the
                    // index set in both.
                    Pc_RunDrumMotor(0x00);
                    return true;

                }
                if (sortNo == 2)
                {
                    //左拨轮
                    info.motorAddr = 0x01;
                    info.direction = 0x01;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = 0x00;
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    //右拨轮
                    info.motorAddr = 0x02;
                    info.direction = 0x00;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = (byte)int.Parse(GlobalVariable.MORTORDELAYTIME);
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    Pc_RunDrumMotor(0x00);
                    return true;
                }
                if (sortNo == 3)
                {
                    //左拨轮
                    info.motorAddr = 0x01;
                    info.direction = 0x00;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = 0x00;
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    //右拨轮
                    info.motorAddr = 0x03;
                    info.direction = 0x01;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = (byte)int.Parse(GlobalVariable.MORTORDELAYTIME);
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    Pc_RunDrumMotor(0x00);
                    return true;
                }
                if (sortNo == 4)
                {
                    //左拨轮
                    info.motorAddr = 0x01;
                    info.direction = 0x00;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = 0x00;
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);

                    //右拨轮
                    info.motorAddr = 0x03;
                    info.direction = 0x00;
                    info.speed = (byte)int.Parse(GlobalVariable.MORTORSPEED);
                    info.delayTime = (byte)int.Parse(GlobalVariable.MORTORDELAYTIME);
                    info.runTime = (byte)int.Parse(GlobalVariable.MORTORRUNTIME);
                    info.runIndex = 0x00;
                    Pc_SetDrumMotorInfo(info);
                    Pc_RunDrumMotor(0x00);
                    return true;
                }
                Pc_RunDrumMotor(0x00);
                return true;
            }
            catch (Exception ex)
            {
                Logger<SorterControl>.Debug("新华胜电动滚筒失败" + ex);
                return false;
            }
        }
    }
    /// <summary>
    /// Byte-sized counterpart of drumMotor; any narrowing happens where callers cast into these
    /// fields.
    /// </summary>
    public class DrumMotorInfo
    {
        public byte motorAddr;
        public byte direction;
        public byte speed;
        public byte delayTime;
        public byte runTime;
        public byte runIndex;
    }

    public class SortingInfo
    {
        /**
* 这个结构体是新增的结构体
* 作用是：可以转移双边模式和单边模式下，速度和时间参数都各不同的问题。
* 由于电机需要转动的时间是确定的，而带宽本身有不同的速度。
* 双边模式中，传输带正向拨动，反向可能会存在阻力。
* 修改：根据使用者可以动态的定义 滚筒转动的时间和 滚筒转动的速度
*/
        public byte exitNumber;
        public byte motorSpeed;
        public byte mortorRunTime;
        public byte delayTime;
    }
}
