/*
 * Drives a roller motor over Modbus RTU through NModbus4, on a serial port opened with 8 data
 * bits, no parity and one stop bit. The single instance is created on first use. Its constructor
 * opens the port, enables drive 1 and writes the configured speed, stopping at the first step that
 * fails; a failed enable closes the port again. All register access goes through IDSWirte and
 * IDSRead, which share a SendEnable flag with a 30 ms timer to space requests apart. sortingGoods
 * turns the sort number into a signed pulse count and sends it to drive 1 as a position move.
 */
using System;
using System.Threading;
using System.Timers;
using System.IO.Ports;
using Modbus.Device;
using Modbus.Data;
using Modbus.IO;
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    /// <summary>
    /// 通讯协议类内部结构体，保存电机监控专用数据
    /// </summary>
    public class ZDSmallBeltControl
    {
        public struct Driver_Monitor
        {
            public bool status_run;  //驱动器的运行状态指示  1表示运行状态
            public bool status_ov_i;     //电机电流过载状态指示 1 表示过载
            public bool status_ov_u;     //驱动器输入电压过压状态指示 1表示过压
            public bool status_err_enc;  //驱动器编码器异常状态指示  1 编码器异常
            public bool status_ov_q;     //电机发热量过载状态指示  1过载
            public bool status_ov_load;  //电机负载过载状态指示 1 过载
            public bool status_ov_t;     //驱动器功率单元过温状态指示 1表示过温
            public bool status_con_mode;   //驱动器当前控制模式  0位置模式 1速度模式
            public float voltage;      //电机工作电压
            public float current;      //电机工作电流
            public int outspeed;       //电机当前输出速度
            public int setpos;         //驱动器设定位置
            public int realpos;        //电机实时编码器的值
            public UInt16 status16;      //系统状态

        };

        #region   public 
        /// <summary>
        /// Initialised no later than the first Instance() call, so that call opens the port,
        /// enables the drive and sets its speed.
        /// </summary>
        private static readonly ZDSmallBeltControl _instance = new ZDSmallBeltControl();
        /// <summary>
        /// 电机类单例
        /// </summary>
        /// <returns></returns>
        public static ZDSmallBeltControl Instance()
        {
            return _instance;
        }
        #endregion

        protected System.IO.Ports.SerialPort IDSDriverSerial = null;
        protected global::Modbus.Device.IModbusSerialMaster master = null;
        private System.Timers.Timer SafeCommu_timer = null;
        /// <summary>
        /// Cleared by every request and set again by the next timer tick. The wait loops in
        /// IDSWirte and IDSRead poll it to hold back the following request.
        /// </summary>
        private bool SendEnable = true;
        private ZDSmallBeltControl()
        {
            // If the open fails, the drive is neither enabled nor given a speed, and master stays
            // null.
            if (Init(GlobalVariable.MORTORCOMPORT, 38400) == -1)  //scu所使用的控制电机串口号，进行初始化
            {
                return;
            }
            try
            {
                DriverON((Byte)1); //使能电机
            }
            catch (Exception)
            {
                // The port is closed again, as after a failed open, so no move goes to a disabled
                // drive and sortingGoods reports the failure.
                Unint();
                return;
            }
            try
            {
                // MORTORSPEED is parsed here; a missing or non-numeric value lands in the catch
                // and no speed is written.
                SP_SET((Byte)1, int.Parse(GlobalVariable.MORTORSPEED));//由SCU的PARAM.INI读取速度，设置滚筒电机速度
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// 打开串口
        /// </summary>
        /// 
        /// <param name="port">要打开的串口</param>
        /// <param name="baud">波特率</param>
        /// <returns>0-成功 -1失败</returns>
        public int Init(string port, int baud)
        {
            int Return = 0;
            String name = port;
            int baudrate = baud;
            Parity parity = Parity.None;
            int databits = 8;
            StopBits stopBits = StopBits.One;
            try
            {
                IDSDriverSerial = new System.IO.Ports.SerialPort(name, baudrate, parity, databits, stopBits);
                if (IDSDriverSerial != null) //打开串口
                {
                    IDSDriverSerial.Open();
                    // Each request waits up to 50 ms for writing and for the reply, and is retried
                    // up to twice, 40 ms apart, before NModbus4 throws.
                    master = global::Modbus.Device.ModbusSerialMaster.CreateRtu(IDSDriverSerial);
                    master.Transport.WriteTimeout = 50;
                    master.Transport.ReadTimeout = 50;
                    master.Transport.Retries = 2;  //重试次数
                    master.Transport.WaitToRetryMilliseconds = 40;
                }
                // The timer auto-resets, so it keeps ticking every 30 ms, and each tick only sets
                // SendEnable.
                SafeCommu_timer = new System.Timers.Timer(30);
                SafeCommu_timer.Elapsed += new System.Timers.ElapsedEventHandler(sendDelayTimer);
                SafeCommu_timer.Start();
            }
            catch (Exception)
            {
                // A port that opened before a later step threw is closed again, and the caller
                // gets -1.
                if (IDSDriverSerial != null) IDSDriverSerial.Close();
                Return = -1;
            }
            return Return;
        }
        /// <summary>
        /// Elapsed handler; it runs on a thread-pool thread, not on the thread that sends.
        /// </summary>
        private void sendDelayTimer(object sender, System.EventArgs e)
        {
            SendEnable = true;
        }
        /// <summary>
        /// 正常关闭通讯口
        /// </summary>
        public void Unint()
        {
            System.Threading.Thread.Sleep(100);
            if (IDSDriverSerial != null)
                IDSDriverSerial.Close();
            if (SafeCommu_timer != null)
                SafeCommu_timer.Stop();
        }
        private void IDSWrite(byte[] sendbuf)
        {
            int delaytime = 10;
            while ((!SendEnable) && (delaytime > 0))
            {
                delaytime--;
                System.Threading.Thread.Sleep(1);
            }
            IDSDriverSerial.Write(sendbuf, 0, sendbuf.Length);
            SafeCommu_timer.Stop();
            SendEnable = false;
            SafeCommu_timer.Start();
        }
        /// <summary>
        /// Polls SendEnable with at most ten 1 ms sleeps, then sends whether or not the flag came
        /// back. One value goes as a single-register write (function 6); more values go as a
        /// multiple-register write (function 16) from startAddress, sendbuf[0] first. Restarting
        /// the timer afterwards makes the next request's wait count from the end of this one.
        /// </summary>
        private void IDSWirte(byte id, ushort startAddress, ushort[] sendbuf)
        {
            int delaytime = 10;
            while ((!SendEnable) && (delaytime > 0))
            {
                delaytime--;
                System.Threading.Thread.Sleep(1);
            }
                if (sendbuf.Length == 1)
                master.WriteSingleRegister(id, startAddress, sendbuf[0]);
            else
                master.WriteMultipleRegisters(id, startAddress, sendbuf);
            SafeCommu_timer.Stop();
            SendEnable = false;
            SafeCommu_timer.Start();
        }
        /// <summary>
        /// Uses the same spacing as IDSWirte for a holding-register read; NModbus4 timeout and
        /// slave exceptions reach the caller unchanged.
        /// </summary>
        private ushort[] IDSRead(byte id, ushort startAddress, ushort readnum)
        {
            ushort[] registers;
            int delaytime = 10;
            while ((!SendEnable) && (delaytime > 0))
            {
                delaytime--;
                System.Threading.Thread.Sleep(1);
            }
                registers = master.ReadHoldingRegisters(id, startAddress, readnum);
            SafeCommu_timer.Stop();
            SendEnable = false;
            SafeCommu_timer.Start();
            return registers;
        }

        /// <summary>
        /// 驱动器使能
        /// </summary>
        public void DriverON(byte id)
        {
            // Register 0 takes 1 to enable; DriverOFF writes 0 to the same register.
            ushort startAddress = 0;
            ushort[] orderData = new ushort[1];
            orderData[0] = 1;
            startAddress = 0;
            IDSWirte(id, startAddress, orderData);
        }
        /// <summary>
        ///驱动器脱机
        /// </summary>
        public void DriverOFF(byte id)
        {
            ushort startAddress = 0;
            ushort[] orderData = new ushort[1];
            orderData[0] = 0;
            startAddress = 0;
            IDSWirte(id, startAddress, orderData);
        }

        /// <summary>
        ///  运动多少角度：脉冲数/3200*360度（工程设置每转脉冲数为3200）
        /// 一般滚筒的齿轮齿数先设定为：分子：501/齿数501；分母：149/齿数1645/转速6950
        /// 一般脉冲设定为：分子：2000/分母3048 每个脉冲设定：分子：6300/分母19200
        /// </summary>
        public int Pc_RunDrumMotor(byte id, int pul)
        {
            // The 32-bit count is split high word first into registers 0x50 and 0x51. For example,
            // 40000 sends 0x0000, 0x9C40, and -40000 sends 0xFFFF, 0x63C0, its two's-complement
            // halves. The return value is always 0.
            int ret = 0;
            ushort[] orderData;
            ushort startAddress = 0;
            startAddress = 0x50;
            orderData = new ushort[2];
            orderData[1] = (ushort)(pul);       //低 16位
            orderData[0] = (ushort)(pul >> 16); //高 16位
            IDSWirte(id, startAddress, orderData);
            return ret;
        }
        /// <summary>
        /// 获取电机状态
        /// </summary>
        /// <returns></returns>
        public ushort[] GetDriverMessage(byte id)
        {
            ushort orderCode = 0;
            orderCode = 0xe3;
            // One holding register at 0xE3 is read and returned as it is; the array has one
            // element when the read succeeds.
            return IDSRead(id, orderCode, 1);
        }
        /// <summary>
        /// 清除驱动器状态
        /// </summary>
        public void CLRERR(byte id)
        {
            ushort[] orderData;
            ushort startAddress = 0;
            orderData = new ushort[1];
            orderData[0] = 0;
            // Writes 0 to register 74 with a single-register write.
            startAddress = 74;
            IDSWirte(id, startAddress, orderData);
        }
        /// <summary>
        /// 设置运动速度 3000RPM = 8192数值;   2000RPM = 5461
        /// </summary>
        public void SP_SET(byte id, int speed)
        {
            int udatanum;
            ushort[] orderData;
            ushort startAddress = 0;
            startAddress = 0x06;
            orderData = new ushort[1];
            // Scales rpm through a double and truncates: 2000 gives 5461.33, sent as 5461. A
            // negative speed wraps in the ushort cast, so -2000 goes out as 0xEAAB.
            udatanum = (int)((speed / 3000.0) * (8192.0));
            orderData[0] = (ushort)(udatanum);
            IDSWirte(id, startAddress, orderData);
        }

        /// <summary>
        /// pul is runtime × 400 pulses, so runtime 50 gives 20000. sortNo 0 moves drive 1 by +pul
        /// and sortNo 1 by -pul. Any other value sends nothing and still returns true. false comes
        /// only from a caught port or Modbus exception.
        /// </summary>
        public bool sortingGoods(int sortNo, int runtime, int speed)
        {
            try
            {
                int pul = runtime * 400;
                if (sortNo == 0)
                {
                    Pc_RunDrumMotor(1, pul);
                    return true;
                }
                if (sortNo == 1)
                {
                    Pc_RunDrumMotor(1, -pul);
                    return true;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
