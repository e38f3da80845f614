/*
 * Drives one belt over a serial line using fixed five-byte frames. Open starts a reader thread
 * and, when heartbeats are enabled, a heartbeat thread; both loop while _runningStatus is true.
 * Close clears that flag, joins both threads and only then closes the port. RunBelt and StopBelt
 * write a command on the caller's thread and block up to 50 ms on an event that the reader thread
 * sets when the start/stop reply arrives, resending up to twice. The reader also answers
 * mode-switch and reset frames from the scale and raises weightHandle for them.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.ServiceProcess;
using static AuxiliaryPlugin.LogSystem;

namespace AuxiliaryPlugin
{
    public class CommBeltControl : ICommBelt
    {

        public event EventHandler<AuxiliaryPlugin.WeighEventArgs> weightHandle;

        private const int _byteSize = 5;
        private const int _runStopResponseTimeout = 50; //指令应答超时报警时间50ms
        /// <summary>
        /// Used as both the read and the write timeout. A write timeout surfaces as the
        /// TimeoutException caught in RunBelt and StopBelt, and a read timeout makes readMonitor
        /// drop any partial frame.
        /// </summary>
        private const int _serialReadTimeout = 1000;     //串口读超时时间1000ms   

        /// <summary>
        /// Each command and reply is one fixed frame of _byteSize bytes. readMonitor compares each
        /// received frame against these arrays byte for byte, and a frame that matches none is only
        /// logged.
        /// </summary>
        private readonly byte[] runControlBs = { 0X88, 0x84, 0X00, 0X00, 0x16 };         
        private readonly byte[] stopControlBs = { 0x88, 0x84, 0X01, 0X00, 0x16 };        
        private readonly byte[] runStopResponseBs = { 0X88, 0x04, 0X00, 0X00, 0x16 };  
        private readonly byte[] runHeartControlBs = { 0X88, 0x84, 0X13, 0X00, 0x16 };     
        private readonly byte[] runHeartResponseBs = { 0X88, 0x04, 0X13, 0X00, 0x16 };
        private readonly byte[] directPassBs = { 0X88, 0x09, 0X00, 0X00, 0x16 };         
        private readonly byte[] workPassBs = { 0X88, 0x09, 0X01, 0X00, 0x16 };           
        private readonly byte[] passResponseBs = { 0X88, 0x89, 0X00, 0X00, 0x16 };  
        private readonly byte[] resetBs = { 0X88, 0x06, 0X00, 0X00, 0x16 };          
        private readonly byte[] resetResponseBs = { 0X88, 0x86, 0X00, 0X00, 0x16 };    

        /// <summary>
        /// Read only when Open runs, so it must be set before Open to change whether the heartbeat
        /// thread starts.
        /// </summary>
        private bool isRunHeart = true;       
        private int time4RunHeart = 500;    

        //串口监听发送线程
        private Thread readMonitorThread;

        //心跳发送线程
        private Thread runHeartThread;
        private SerialPort _serialPort;
        /// <summary>
        /// Auto-reset events. readMonitor sets both when the shared start/stop reply arrives, and
        /// RunBelt and StopBelt each wait on their own.
        /// </summary>
        private EventWaitHandle _runBeltHandle;
        private EventWaitHandle _stopBeltHandle;
        private bool _runningStatus;


        public CommBeltControl()
        {
            //启动指令状态
            this._runBeltHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            //停止指令状态
            this._stopBeltHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
        }

        /// <summary>
        /// 开启串口
        /// </summary>
        /// <param name="portName">串口名称</param>
        /// <param name="baudRate">波特率</param>
        /// <returns>True,串口打开成功;False,打开失败</returns>
        public bool Open(string portName, int baudRate)
        {
            try
            {
                //串口配置 8 n1
                _serialPort = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
                //设置串口读超时时间1000ms
                _serialPort.ReadTimeout = _serialReadTimeout;
                //设置串口写超时时间1000ms
                _serialPort.WriteTimeout = _serialReadTimeout;
                _serialPort.Open();
                // Set before the threads start, because both of their loops exit as soon as it is
                // false.
                _runningStatus = true;
                //启动监听线程
                readMonitorThread = new Thread(readMonitor);
                readMonitorThread.Start();

                if (isRunHeart)
                {
                    //启动发送心跳线程
                    runHeartThread = new Thread(runHeart);
                    runHeartThread.Start();
                }

                Log.InfoFormat("朗动称： 串口{0} 波特率{1} ReadTimeOut:{2} 初始化成功，启动监听线程", portName, baudRate, _serialReadTimeout);
                return true;
            }
            catch (Exception ex)
            {
                Log.InfoFormat("朗动称： 串口{0} 波特率{1} 初始化失败", portName, baudRate);
                Log.Error(ex);
                return false;
            }
        }

        public void Close()
        {
            try
            {
                // Clearing the flag first lets both loops finish. A join can wait up to the 1000
                // ms read timeout for a blocked Read, or up to one heartbeat interval, and the
                // port is closed only after both threads have ended so neither writes to a closed
                // port.
                _runningStatus = false;

                if (readMonitorThread != null)
                {
                    readMonitorThread.Join();
                }

                if (runHeartThread != null)
                {
                    runHeartThread.Join();
                }

                if (_serialPort != null)
                {
                    _serialPort.Close();
                }
                Log.Info("朗动称： 关闭串口成功");
            }
            catch (Exception ex)
            {
                Log.Error("朗动称： 关闭串口失败" + ex);
            }
        }

        private int RunCount = 0;
        public bool RunBelt()
        {
            try
            {
                // Drops any signal left over from an earlier reply, including one raised for a
                // stop command, since a single reply frame sets both events.
                _runBeltHandle.Reset();
                Log.InfoFormat("朗动称： 发送启动指令 {0}，响应超时:{1}", BitConverter.ToString(runControlBs), _runStopResponseTimeout);
                _serialPort.Write(runControlBs, 0, _byteSize);

                // On a timeout RunCount rises and RunBelt calls itself. The first and second
                // misses resend; the third miss (RunCount 3) logs, resets the count and returns
                // false through every nested call, so at most three frames go out. A reply clears
                // RunCount in readMonitor, not here.
                if (!_runBeltHandle.WaitOne(_runStopResponseTimeout))
                {
                    RunCount++;

                    if (RunCount <= 2)
                    {
                        Log.ErrorFormat("朗动称：没有收到应答指令，重新发送启动指令，第{0}次", RunCount.ToString());
                        if (!RunBelt())
                        {
                            return false;
                        }

                    }
                    else
                    {
                        Log.ErrorFormat("朗动称：重新发送启动指令，第{0}次，不再重新发送", RunCount.ToString());
                        RunCount = 0;
                        return false;
                    }
                }

                return true;
            }
            catch (System.TimeoutException e)
            {
                // Covers a write that exceeds the 1000 ms WriteTimeout. Other failures, such as a
                // port that was never opened, land in the general catch below.
                Log.Error("朗动称：发送启动指令超时" + e);
                return false;
            }
            catch (Exception ex)
            {
                Log.Error("朗动称： 发送启动指令失败" + ex);
                return false;
            }
        }

        private int StopCount = 0;
        public bool StopBelt(int delayTime)
        {
            try
            {
                Log.InfoFormat("朗动称： 停止指令延时:{0}", delayTime);
                // The delay runs on the caller's thread before anything is sent. Resends pass 0,
                // so the delay applies only once per stop request.
                Thread.Sleep(delayTime);
                _stopBeltHandle.Reset();
                Log.InfoFormat("朗动称： 发送停止指令 {0}，响应超时:{1}", BitConverter.ToString(stopControlBs), _runStopResponseTimeout);
                _serialPort.Write(stopControlBs, 0, _byteSize);

                if (!_stopBeltHandle.WaitOne(_runStopResponseTimeout))
                {
                    // Follows the same retry rule as RunBelt, counted in StopCount: up to two
                    // resends, then false.
                    StopCount++;
                    if (StopCount <= 2)
                    {
                        Log.ErrorFormat("朗动称：没有收到应答指令，重新发送停止指令，第{0}次", StopCount.ToString());
                        if (!StopBelt(0))
                        {
                            return false;
                        }

                    }
                    else
                    {
                        Log.ErrorFormat("朗动称：重新发送停止指令，第{0}次，不再重新发送", StopCount.ToString());
                        StopCount = 0;
                        return false;
                    }
                }

                return true;
            }
            catch (System.TimeoutException e)
            {
                Log.Error("朗动称：发送停止指令超时" + e);
                return false;
            }
            catch (Exception ex)
            {
                Log.Error("朗动称： 发送停止指令失败" + ex);
                return false;
            }
        }

        private void readMonitor()
        {
            int readNum = 0;
            int num = 0;
            int num1 = 0;
            while (_runningStatus)
            {
                try
                {
                    // A fresh buffer for each frame, so bytes from the previous frame never leak
                    // into the next comparison.
                    byte[] buf = new byte[_byteSize];
                    byte[] bits = new byte[1];
                    num = 0;
                    while (_runningStatus)
                    {
                        try
                        {
                            readNum = _serialPort.Read(bits, 0, 1);
                            if (readNum == 1)
                            {
                                // Every 0x88 byte restarts the frame and discards any partial
                                // bytes collected so far, which lets the reader fall back into
                                // step after a lost byte.
                                if (bits[0] == 0X88)
                                {
                                    //处理错帧后面的数据
                                    if (num != 0)
                                    {
                                        Log.Info("丢掉错位的串口数据" + BitConverter.ToString(buf) + "串口数据位数：" + num);
                                    }
                                    //收到新的数据帧起始符
                                    buf[0] = bits[0];
                                    num = 1;
                                    continue;
                                }
                                else
                                {
                                    buf[num++] = bits[0];
                                }
                                // Five collected bytes count as a whole frame and end the inner
                                // loop so the frame can be matched.
                                if (num == _byteSize)
                                {
                                    break;
                                }
                            }
                        }
                        catch (System.TimeoutException)
                        {
                            //超时将接收缓存清空
                            Log.Info("串口读取超时即清空接收缓存");
                            // A frame whose bytes are separated by more than 1000 ms of silence is
                            // never matched, because the timeout empties the buffer.
                            buf = new byte[_byteSize];
                            num = 0;
                        }
                    }

                    //直通模式
                    if (ByteEquals(buf, directPassBs))
                    {
                        Log.Info("朗动称：接收状态切换 直通模式" + BitConverter.ToString(buf));
                        // The reply is written before weightHandle is raised, so the scale gets
                        // its answer without waiting for subscribers. Subscribers run on this
                        // reader thread and hold up the next read until they return.
                        _serialPort.Write(passResponseBs, 0, _byteSize);
                        Log.Info("朗动称：应答状态切换 直通模式" + BitConverter.ToString(passResponseBs));

                        if (weightHandle != null)
                        {
                            weightHandle(this, new WeighEventArgs(WeighEventArgs.WeighStatus.directPass));
                        }
                    }
                    //工作模式
                    else if (ByteEquals(buf, workPassBs))
                    {
                        Log.Info("朗动称：接收到状态切换 工作模式" + BitConverter.ToString(buf));
                        // Work mode gets the same reply frame as direct pass; only the status
                        // passed to subscribers differs.
                        _serialPort.Write(passResponseBs, 0, _byteSize);
                        Log.Info("朗动称：应答状态切换 工作模式" + BitConverter.ToString(passResponseBs));

                        if (weightHandle != null)
                        {
                            weightHandle(this, new WeighEventArgs(WeighEventArgs.WeighStatus.workPass));
                        }
                    }
                    //复位
                    else if (ByteEquals(buf, resetBs))
                    {
                        Log.Info("朗动称：接收到状态切换 复位命令" + BitConverter.ToString(buf));
                        _serialPort.Write(resetResponseBs, 0, _byteSize);
                        Log.Info("朗动称：应答状态切换 复位命令" + BitConverter.ToString(resetResponseBs));

                        if (weightHandle != null)
                        {
                            weightHandle(this, new WeighEventArgs(WeighEventArgs.WeighStatus.reset));
                        }
                    }
                    //启动 或 停止指令的应答
                    else if (ByteEquals(buf, runStopResponseBs))
                    {
                        Log.Info("朗动称：接收启动或停止命令应答" + BitConverter.ToString(buf));
                        // One reply frame serves both start and stop, so both retry counters are
                        // cleared and both events are set. The waiting call consumes its own
                        // event, and the other event is cleared by the Reset at the start of the
                        // next command.
                        StopCount = 0;
                        RunCount = 0;
                        if (_runBeltHandle != null)
                        {
                            _runBeltHandle.Set();
                        }
                        if (_stopBeltHandle != null)
                        {
                            _stopBeltHandle.Set();
                        }
                    }
                    //心跳指令应答
                    else if (ByteEquals(buf, runHeartResponseBs))
                    {
                        num1++;
                        // Logs only every fifth heartbeat reply, which keeps the log small.
                        if (num1 > 4)
                        {
                            Log.Info("朗动串口称：心跳应答，称-->上位机" + BitConverter.ToString(buf));
                            num1 = 0;
                        }
                    }
                    else
                    {
                        Log.Info("朗动称： 接收到未知命令" + BitConverter.ToString(buf));
                    }

                    Thread.Sleep(10); // 休眠10ms, 防止CPU过载
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        private void runHeart()
        {
            int num = 0;
            //保持发送心跳
            while (_runningStatus)
            {
                try
                {
                    // Sends a heartbeat frame every Time4RunHeart ms. The interval is read on each
                    // pass, so a change takes effect on the next cycle. Every fifth send is
                    // logged, which is about every 2.5 s at the default 500 ms.
                    _serialPort.Write(runHeartControlBs, 0, _byteSize);

                    num++;
                    if (num > 4)
                    {
                        Log.Info("朗动串口称：发送心跳，上位机-->称" + BitConverter.ToString(runHeartControlBs));
                        num = 0;
                    }
                    Thread.Sleep(time4RunHeart);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// Walks the length of b1. If b2 is shorter, the out-of-range index throws, and that
        /// exception is caught, logged and reported as not equal.
        /// </summary>
        private bool ByteEquals(byte[] b1, byte[] b2)
        {
            try
            {
                for (int i = 0; i < b1.Length; i++)
                {
                    if (b1[i] != b2[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
        }

        public AuxiliaryPlugin.CommBeltBase.BeltType GetBeltType()
        {
            return AuxiliaryPlugin.CommBeltBase.BeltType.LangDong;
        }

        /// <summary>
        /// 向分拣皮带发送数据分拣结果
        /// </summary>
        public bool SendResultData(int delayTime, int nErrCode, string strBarCode)
        {
            // Not provided for this belt type: the call always logs and returns false.
            Log.InfoFormat("LangDong does not support this function(SendResultData).");
            return false;
        }

        /// <summary>
        ///是否发送心跳
        /// </summary>
        public bool IsRunHeart
        {
            get { return isRunHeart; }
            set { this.isRunHeart = value; }
        }

        /// <summary>
        ///发送心跳的时间间隔
        /// </summary>
        public int Time4RunHeart
        {
            get { return time4RunHeart; }
            set { time4RunHeart = value; }
        }

        public bool IsGekoutrue
        {
            get;
            set;
        }

        private bool isBeltRecovery;

        public bool IsBeltRecovery
        {
            get { return isBeltRecovery; }
            set { isBeltRecovery = value; }
        }
    }
}
