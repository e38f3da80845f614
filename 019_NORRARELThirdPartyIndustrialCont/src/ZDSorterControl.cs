/*
 * Controls three roller drives over Modbus RTU (NModbus4) on one serial port: drive 1 plus drive 2
 * or drive 3, which together tip a parcel to one side. Building the shared instance opens the
 * port, then enables all three drives for type 2 or disables them for type 3. Type 2 sorting moves
 * drives by a signed pulse count taken from the configured run time. Type 3 sorting instead writes
 * a signed speed, which also enables the drive, and disables each drive after a timed pause. All
 * register traffic passes through IDSWirte and IDSRead, spaced by a 30 ms timer that resets a
 * shared SendEnable flag.
 */
using System;
using System.Threading;
using System.Timers;
using System.IO.Ports;
using Modbus.Device;
using Modbus.Data;
using Modbus.IO;
using NORRAREL.ThirdParty.IndustrialControl.Log;
using NORRAREL.ThirdParty.IndustrialControl.Modbus;

namespace NORRAREL.ThirdParty.IndustrialControl
{
    /// <summary>
    /// 通讯协议类内部结构体，保存电机监控专用数据
    /// </summary>
    public class ZDSorterControl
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
        /// Initialised no later than the first Instance() call, which therefore opens the port and
        /// sets the drive states.
        /// </summary>
        private static ZDSorterControl _instance = new ZDSorterControl();
        /// <summary>
        /// 电机类单例
        /// </summary>
        /// <returns></returns>
        public static ZDSorterControl Instance()
        {
            return _instance;
        }
        #endregion

        protected System.IO.Ports.SerialPort IDSDriverSerial = null;
        protected global::Modbus.Device.IModbusSerialMaster master = null;

        private System.Timers.Timer SafeCommu_timer = null;
        /// <summary>
        /// Cleared by every request and set again by the next timer tick; the wait loops poll it
        /// before sending.
        /// </summary>
        private bool SendEnable = true;
        private ZDSorterControl()
        {
            // When the port fails to open, the drives are not touched and master stays null. Each
            // later request then throws, and the sorting methods end up in their catch blocks.
            if (Init(GlobalVariable.MORTORCOMPORT,38400) == -1)  //cbc480所使用的控制电机串口号，需要我们进行初始化
            {
                Logger<ZDSorterControl>.Debug("初始化电动滚筒失败");
                return;
            }
            // Type 3 starts with drives off to match sortingGoodstwo, which enables a drive
            // through SP_SET and disables it after each sort. Type 2's pulse moves never enable a
            // drive themselves, so they are enabled here once.
            if (GlobalVariable.MOTORCYLINDER == 3)
            {
                try
                {
                    // One try block covers all three calls, so a failure on drive 1 leaves drives
                    // 2 and 3 untouched.
                    DriverOFF(1);
                    DriverOFF(2);
                    DriverOFF(3);
                }
                catch (Exception ex)
                {
                    Logger<ZDSorterControl>.Debug("电动滚筒----使能---失败" + ex);
                }
            }
            else
            {
                try { DriverON(1); } //使能电机
                catch (Exception ex) { Logger<ZDSorterControl>.Debug("电动滚筒----使能---失败" + ex); }
                try { DriverON(2); } //使能电机
                catch (Exception ex) { Logger<ZDSorterControl>.Debug("电动滚筒----使能---失败" + ex); }
                try { DriverON(3); } //使能电机
                catch (Exception ex) { Logger<ZDSorterControl>.Debug("电动滚筒----使能---失败" + ex); }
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
                    master = global::Modbus.Device.ModbusSerialMaster.CreateRtu(IDSDriverSerial);
                    // Each request waits up to 50 ms for writing and for the reply, and is retried
                    // up to twice, 40 ms apart, before NModbus4 throws.
                    master.Transport.WriteTimeout = 50;
                    master.Transport.ReadTimeout = 50;
                    master.Transport.Retries = 2;
                    master.Transport.WaitToRetryMilliseconds = 40;
                }
                // The timer auto-resets, so it keeps ticking every 30 ms until Unint stops it, and
                // each tick only sets SendEnable.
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
        /// Elapsed handler; it runs on a thread-pool thread, not on the sending thread.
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
        /// Polls SendEnable with at most ten 1 ms sleeps, then sends regardless. One value goes as
        /// a single-register write; more values go as a multiple-register write from startAddress,
        /// sendbuf[0] first. Restarting the timer afterwards makes the next request's wait count
        /// from the end of this one.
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
        /// Uses the same spacing as IDSWirte for a holding-register read; NModbus4 exceptions reach
        /// the caller unchanged.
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
        public int Pc_RunDrumMotor(byte id,int pul)
        {
            // The 32-bit count is split high word first into registers 0x50 and 0x51. For example,
            // 20000 sends 0x0000, 0x4E20, and -20000 sends 0xFFFF, 0xB1E0. The return value is
            // always 0.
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
            // Returns the single raw register read at 0xE3, not a Driver_Monitor.
            ushort orderCode = 0;
            orderCode = 0xe3;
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
            //用速度除局电机转速得到一个比例给写的规划速度，进行计算
            int udatanum;
            ushort[] orderData;
            ushort startAddress = 0;
            startAddress = 0x06;
            orderData = new ushort[1];
            // Integer division truncates: 2000 × 8192 / 3000 = 5461. A negative speed stays
            // negative through the division and wraps in the ushort cast, so -2000 goes out as
            // 0xEAAB (60075).
            udatanum = speed * 8192 / 3000;
            orderData[0] = (ushort)(udatanum);
            IDSWirte(id, startAddress, orderData);
            // Writing the speed also leaves the drive enabled, which sortingGoodstwo relies on
            // before it later calls DriverOFF.
            DriverON(id);
        }
        /// <summary>
        /// 分拣到指定的格口
        /// 分拣设备是在传送带两边各安装一个滚筒，分拣时判断是左边滚筒动还是右边滚筒动，可能需要两个滚筒运动。
        /// </summary>
        /// <param name="sortNo">目前传入的不是格口号，是1-4的左右回滚或滑顺。左回滚为1，左滑顺为2，右回滚为3,右滑顺为4</param>
        /// <returns></returns>
        public bool sortingGoods(int sortNo)
        {
            try
            {
                // Both settings are parsed on every call; a bad value lands in the catch and
                // returns false before any drive moves. dd is the pause in milliseconds between
                // drive 1 and the second drive. pul is run time × 400, so a run time of 50 gives
                // 20000 pulses.
                int dd = int.Parse(GlobalVariable.MORTORDELAYTIME);
                int pul = int.Parse(GlobalVariable.MORTORRUNTIME)*400;
                // Drive 1 turns by -pul for sorts 1 and 2 and by +pul for sorts 3 and 4. The
                // second drive is drive 2 for sorts 1-2 and drive 3 for sorts 3-4, and its sign
                // picks the roll-back or slide-through variant. Any other sortNo moves nothing and
                // returns true.
                if (sortNo == 1)
                {
                    Pc_RunDrumMotor(1,-pul );
                    // Thread.Sleep blocks the calling thread for dd ms, so one sort takes at least
                    // dd plus two Modbus round trips.
                    System.Threading.Thread.Sleep(dd);
                    Pc_RunDrumMotor(2, -pul);
                    return true;

                }
                if (sortNo == 2)
                {
                    Pc_RunDrumMotor(1,-pul);
                    System.Threading.Thread.Sleep(dd);
                    Pc_RunDrumMotor(2,pul);
                    return true;
                }
                if (sortNo == 3)
                {
                    Pc_RunDrumMotor(1, pul);
                    System.Threading.Thread.Sleep(dd);
                    Pc_RunDrumMotor(3, -pul);
                    return true;
                }
                if (sortNo == 4)
                {
                    Pc_RunDrumMotor(1,pul);
                    System.Threading.Thread.Sleep(dd);
                    Pc_RunDrumMotor(3, pul);
                    return true;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 分拣到指定的格口
        /// 分拣设备是在传送带两边各安装一个滚筒，分拣时判断是左边滚筒动还是右边滚筒动，可能需要两个滚筒运动。
        /// </summary>
        /// <param name="sortNo">目前传入的不是格口号，是1-4的左右回滚或滑顺。左回滚为1，左滑顺为2，右回滚为3,右滑顺为4</param>
        /// <returns></returns>
        public bool sortingGoodstwo(int sortNo)
        {
            try
            {
                // Each drive runs from its SP_SET to its DriverOFF. With dd = 100, drive 1 is
                // enabled at 0 ms and the second drive at about 100. Drive 1 is disabled at about
                // 120 and the second drive at about 220, so each runs roughly dd + 20 ms plus bus
                // time.
                int dd = int.Parse(GlobalVariable.MORTORDELAYTIME);
                int speed = int.Parse(GlobalVariable.MORTORSPEED);
                // Signs follow sortingGoods: drive 1 is negative for sorts 1-2 and positive for
                // 3-4, and the second drive's sign picks the variant. Other sortNo values do
                // nothing and return true.
                if (sortNo == 1)
                {
                    SP_SET(1, -speed);
                    System.Threading.Thread.Sleep(dd);
                    SP_SET(2, -speed);
                    System.Threading.Thread.Sleep(20);
                    DriverOFF(1);
                    System.Threading.Thread.Sleep(dd);
                    DriverOFF(2);
                   


                    return true;

                }
                if (sortNo == 2)
                {
                    SP_SET(1, -speed);
                    System.Threading.Thread.Sleep(dd);
                    SP_SET(2, speed);
                    System.Threading.Thread.Sleep(20);
                    DriverOFF(1);
                    System.Threading.Thread.Sleep(dd);
                    DriverOFF(2);
                    return true;
                }
                if (sortNo == 3)
                {
                    SP_SET(1, speed);
                    System.Threading.Thread.Sleep(dd);
                    SP_SET(3, -speed);
                    System.Threading.Thread.Sleep(20);
                    DriverOFF(1);
                    System.Threading.Thread.Sleep(dd);
                    DriverOFF(3);
                    return true;
                }
                if (sortNo == 4)
                {
                    SP_SET(1, speed);
                    System.Threading.Thread.Sleep(dd);
                    SP_SET(3, speed);
                    System.Threading.Thread.Sleep(20);
                    DriverOFF(1);
                    System.Threading.Thread.Sleep(dd);
                    DriverOFF(3);
                    return true;
                }
                return true;
            }
            catch (Exception)
            {
                // All three drives are disabled on any failure, including drives this sort did not
                // use. Each call is guarded on its own, so a failure on one drive does not stop the
                // others and the method still returns false.
                try { DriverOFF(1); } catch (Exception) { }
                try { DriverOFF(2); } catch (Exception) { }
                try { DriverOFF(3); } catch (Exception) { }
                return false;
            }
        }

    }
}
