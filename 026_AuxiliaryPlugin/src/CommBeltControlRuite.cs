/*
 * Controls a belt over Modbus TCP and sends all traffic through one monitor thread. RunBelt and
 * StopBelt only raise flags and return true at once. The monitor loop, which runs about every 10
 * ms, turns those flags into register writes. Every 200 passes it also reads the belt's holding
 * registers to pick up recovery, direct-pass and reset signals. On any exception the loop builds a
 * new client and reconnects with the address stored by Open.
 */
using System;
using static AuxiliaryPlugin.LogSystem;
using SocketCommunication;
using System.Threading;

namespace AuxiliaryPlugin
{
    public class CommBeltControlRuite : ICommBelt
    {
        private ushort Port;
        private bool _runningStatus;
        private Thread readMonitorThread;
        private string IP = string.Empty;
        private ModbusTcpAsyClient _tcpBeltControl = null;
        /// <summary>
        /// Counted in monitor loop passes, not milliseconds. At 200 passes of at least 10 ms each,
        /// a poll runs roughly every 2 s, plus whatever time the Modbus calls take.
        /// </summary>
        private int _timeHearbeat = 200;
        /// <summary>
        /// Set when a poll sees register 8 at 1, and never cleared in this class. From then on
        /// StopBelt returns without queueing a stop.
        /// </summary>
        private bool _signalModeDirectly = false;
        private bool _signalRecovery = false;

        //Upper requires Belt run
        private bool _commandRunBelt = false;
        //Upper requires Belt stop
        private bool _commandStopBelt = false;
        private object _tcpBeltLock = null;
        private EventWaitHandle _runBeltHandle;
        private EventWaitHandle _stopBeltHandle;

        public event EventHandler<AuxiliaryPlugin.WeighEventArgs> weightHandle;
        public CommBeltControlRuite()
        {
            //启动指令状态
            this._runBeltHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            //停止指令状态
            this._stopBeltHandle = new EventWaitHandle(false, EventResetMode.AutoReset);
            _tcpBeltLock = new object();
        }

        /// <summary>
        /// 开启TCP网口
        /// </summary>
        /// <param name="ip">IP地址</param>
        /// <param name="port">端口号</param>
        /// <returns>True,连接网口成功;False,打开失败</returns>
        public bool Open(string ip, int port)
        {
            try
            {
                // IP and Port are kept in fields because the monitor thread reconnects with them
                // after an error.
                IP = ip;
                // The port is narrowed to 16 bits without a check, so 70000 would become 4464.
                Port = (ushort)port;
                LogSystem.Log.InfoFormat("锐特皮带称: TO OPEN MODBUS TCP!");
                _tcpBeltControl = new ModbusTcpAsyClient();
                _tcpBeltControl.SocketErrorMessage += new MySocketAsyClient.ErrorMessageEventHandler(Tcp_MyTcpError);
                _tcpBeltControl.Connect(IP, Port);
                Log.InfoFormat("锐特皮带称: Modbus Tcp[{0}:{1}] Connect 成功!", ip, port);
                Thread.Sleep(500);
                // Set only after Connect succeeds and a 500 ms pause. The monitor loop exits as
                // soon as this flag turns false.
                _runningStatus = true;
                //启动监听线程
                readMonitorThread = new Thread(readMonitor);
                readMonitorThread.Start();
                Log.InfoFormat("锐特皮带称: Modbus Tcp[{0}:{1}] 初始化成功，启动监听线程!", ip, port);
                return true;
            }
            catch (Exception ex)
            {
                Log.InfoFormat("锐特皮带称: Modbus Tcp[192.168.2.1:502] 初始化失败：{0}!", ex.ToString());
                Log.Error(ex);
                if (_tcpBeltControl != null)
                {
                    _tcpBeltControl.SocketErrorMessage -= new MySocketAsyClient.ErrorMessageEventHandler(Tcp_MyTcpError);
                    try { _tcpBeltControl.Close(); } catch (Exception closeEx) { Log.Error(closeEx); }
                }
                return false;
            }
        }

        public void Close()
        {
            try
            {
                _runningStatus = false;
                // Waits a fixed second instead of joining the thread, then closes the client. If
                // Open never created a client, the close throws and the error is logged.
                Thread.Sleep(1000); //确保监听函数已经退出
                _tcpBeltControl.Close();
                LogSystem.Log.InfoFormat("锐特皮带称: Modbus Tcp[192.168.2.1:502] 关闭成功!");
            }
            catch (Exception ex)
            {
                Log.InfoFormat("锐特皮带称: Modbus Tcp[192.168.2.1:502] 关闭失败：{0}!", ex.ToString());
                Log.Error(ex);
            }

        }

        public bool IsGekoutrue
        {
            get;
            set;
        }


        /// <summary>
        /// Set upper status as run-Belt 
        /// </summary>
        /// <returns></returns>
        public bool RunBelt()
        {
            _runBeltHandle.Reset();

            // Only flags the request. readMonitor performs the register write on its own thread
            // and clears the flag once the call returns, so true here means queued, not
            // acknowledged. A stop still queued is dropped: the latest request wins.
            _commandStopBelt = false;
            _commandRunBelt = true;

            return true;
        }

        /// <summary>
        /// Set upper status as stop-Belt 
        /// </summary>
        public bool StopBelt(int delayTime)
        {
            // Once direct-pass mode has been seen, stop requests are skipped but still reported as
            // successful.
            if (_signalModeDirectly)
            {
                return true;
            }

            _runBeltHandle.Reset();

            _commandRunBelt = false;
            _commandStopBelt = true;

            return true;
        }
        /// <summary>
        ///Monitor with tcp , send speed , with run-stop beltand upper status etc
        /// </summary>
        private void readMonitor()
        {
            int num = 0;
            while (_runningStatus)
            {
                Thread.Sleep(10);
                num++;

                if (_tcpBeltControl == null)
                {
                    Thread.Sleep(50);
                }
                else
                {
                    try
                    {
                        // All command need to be processed in this thread
                        //Run belt
                        if (_commandRunBelt)
                        {
                            // RunBelt and StopBelt each clear the other's flag, so only the latest
                            // request is written. Each flag is cleared only after
                            // PresetSingleRegister returns, so a throw leaves it set and the
                            // command is sent again after the reconnect.
                            Log.InfoFormat("锐特皮带称：Start to StartBelt PresetSingleRegister().");
                            int ret = _tcpBeltControl.PresetSingleRegister(6, 0, 2);
                            Log.InfoFormat("锐特皮带称：Finished to StartBelt PresetSingleRegister()，返回值ret={0}.", ret);
                            _commandRunBelt = false;
                        }
                        //Stop belt
                        if (_commandStopBelt)
                        {
                            Log.InfoFormat("锐特：发送停止皮带指令");
                            // Differs from the start write only in the second argument, 1 instead
                            // of 0.
                            int ret = _tcpBeltControl.PresetSingleRegister(6, 1, 2);
                            Log.InfoFormat("锐特皮带称：Finished to StopBelt PresetSingleRegister(),返回值ret={0}.", ret);
                            _commandStopBelt = false;


                        }

                        // The status poll runs once num reaches _timeHearbeat and resets num only
                        // at its end, so a poll that throws is retried on the very next pass.
                        if (num >= _timeHearbeat)
                        {
                            //datain[0] indicate error status
                            //datain[1] log the watch value (H_byte)
                            //datain[2] log the watch value (L_byte)
                            //datain[3] indicate weight value ,but for us is unuseful
                            //datain[4] indicate weight value ,but for us is unuseful
                            //datain[5] indicate belt status: run or stop
                            //datain[6] indicate whether belt is running to sorting status 
                            //note if datain[6] =1 that running to sorting status this time ,datain[6]=0 if out off sorting status  or only ask for DirectPass
                            //datain[7] indicate belt operation status is changeing to Recovery status ,will init trace.
                            //datain[8] indicate belt operation status is changeing to DirectPass
                            //datain[9] indicate reset belt  
                            int ret = _tcpBeltControl.ReadHoldingRegister(0, 20, 2);
                            Log.InfoFormat("[Norrarel1]锐特皮带称：Finished to StartBelt RecoverySingleRegister(),返回值ret={0}.", ret);
                            System.Threading.Thread.Sleep(20);
                            // Recovery takes precedence over direct pass: because of the else-if,
                            // index 8 is not checked in a poll where index 7 reads 1. Both signals
                            // latch true and are not cleared here.
                            if (1 == _tcpBeltControl.ReadWordValue[7])//回收状态
                            {
                                _signalRecovery = true;
                            }
                            else if (1 == _tcpBeltControl.ReadWordValue[8]) //直通状态
                            {
                                _signalModeDirectly = true;
                            }
                            // A reset reading sets IsBeltRecovery and writes register 9 back to 0,
                            // so the same reset is not reported again on the next poll.
                            if (1 == _tcpBeltControl.ReadWordValue[9])
                            {
                                //置位为1，表示皮带已复位，灯塔通知皮带置位为0，
                                IsBeltRecovery = true;
                                System.Threading.Thread.Sleep(20);
                                ret = _tcpBeltControl.PresetSingleRegister(9, 0, 2);
                                Log.InfoFormat("[Norrarel]锐特：皮带复位信号为1,置位皮带复位信号为0!,返回值ret={0}.", ret);
                            }
                            // Register 7 is written back to 0 on every poll, whatever was read.
                            ret = _tcpBeltControl.PresetSingleRegister(7, 0, 2); //0-not recoverying

                            num = 0;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reconnect path: after a 1 s pause, a new client replaces the old one and
                        // is subscribed to the error event again. If this also fails, the loop
                        // tries again on a later pass.
                        try
                        {
                            Log.Error(ex);
                            Thread.Sleep(1000);
                            if (!_runningStatus)
                            {
                                break;
                            }
                            LogSystem.Log.InfoFormat("重新连接锐特皮带称: TO OPEN MODBUS TCP!");
                            _tcpBeltControl.SocketErrorMessage -= new MySocketAsyClient.ErrorMessageEventHandler(Tcp_MyTcpError);
                            try { _tcpBeltControl.Close(); } catch (Exception closeEx) { Log.Error(closeEx); }
                            _tcpBeltControl = new ModbusTcpAsyClient();
                            _tcpBeltControl.SocketErrorMessage += new MySocketAsyClient.ErrorMessageEventHandler(Tcp_MyTcpError);
                            _tcpBeltControl.Connect(IP, Port);
                            Log.InfoFormat("锐特皮带称: Modbus Tcp 重连成功!");
                        }
                        catch (Exception ex1)
                        {
                            Log.Error(ex1);
                        }


                    }
                }
            }
        }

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

        private void Tcp_MyTcpError(object sender, ErrorMessageEventArgs e)
        {
            // Only closes the client and logs. Nothing reconnects here; a new client is created
            // only in readMonitor's catch block.
            _tcpBeltControl.Close();
            LogSystem.Log.InfoFormat("Tcp_MyTcpError:: MODBUS TCP通信故障,已断开连接请重新连接，具体原因如下：{0}!", e.Message.ToString());
        }

        public AuxiliaryPlugin.CommBeltBase.BeltType GetBeltType()
        {
            return AuxiliaryPlugin.CommBeltBase.BeltType.RuiTe;
        }

        /// <summary>
        /// 向分拣皮带发送数据分拣结果
        /// </summary>
        public bool SendResultData(int delayTime, int nErrCode, string strBarCode)
        {
            // Not provided for this belt type: the call always logs and returns false.
            Log.InfoFormat("Ruite does not support this function(SendResultData).");
            return false;
        }

        private bool isRunHeart = false;

        /// <summary>
        ///是否发送心跳
        /// </summary>
        public bool IsRunHeart
        {
            get { return isRunHeart; }
            set { this.isRunHeart = value; }
        }

        private int time4RunHeart = 500;

        /// <summary>
        ///发送心跳的时间间隔
        /// </summary>
        public int Time4RunHeart
        {
            get { return time4RunHeart; }
            set { time4RunHeart = value; }
        }

        private bool isBeltRecovery = false;

        /// <summary>
        /// readMonitor sets this to true when register 9 reads 1. Nothing in this class sets it
        /// back to false.
        /// </summary>
        public bool IsBeltRecovery
        {
            get { return isBeltRecovery; }
            set { isBeltRecovery = value; }
        }
    }
}
