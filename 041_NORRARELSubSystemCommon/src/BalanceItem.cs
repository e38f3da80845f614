/*
 * Reads weights from a serial-port scale and pushes each new value to the UI. Construction sets
 * port defaults, lets BalanceSetting.txt override them and subscribes to DataReceived; Start or
 * the Balance accessor then opens the port. For each burst of data, ReadWeight reads sixteen bytes
 * and finds the value between two delimiter bytes. AnalyzeWeight parses that value into the weight
 * field, and ReceivedEvent invokes Change on the owning control's thread. Errors are swallowed
 * throughout, and Weight becomes 0 when a frame cannot be parsed.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
namespace NORRAREL.SubSystem.Common
{    
    public class BalanceItem : SerialPort
    {
        private readonly Control m_Item;
        public event BalanceChange Change;
        private decimal m_weight;
        private int[] m_DecimalSetting;
        /// <summary>
        /// Number of characters parsed when DecimalSetting is set, derived in its setter.
        /// </summary>
        private int m_DecimalLen;
        /// <summary>
        /// 小数点设置(获取所有小数点数量)
        /// </summary>
        public int[] DecimalSetting
        {
            get { return m_DecimalSetting; }
            set 
            { 
                // Length is digits before the point plus digits after plus one for the point; for
                // example {3, 2} gives 6, enough for text like 012.34. The array must hold at
                // least two entries.
                m_DecimalLen= value[0] + value[1] + 1;
                m_DecimalSetting = value;
            }
        }
        /// <summary>
        /// 获取当前重量
        /// </summary>
        public decimal Weight { get { return m_weight;} }

       
        private static BalanceItem m_BalanceItem;
        /// <summary>
        /// 获取全局静态实例
        /// </summary>
        public static BalanceItem Balance
        {
            get
            {
                // Double-checked locking creates one shared instance. Every access also calls
                // OpenBalance, so reading Balance reopens the port if it was closed.
                if (m_BalanceItem == null)
                {
                    lock (typeof(BalanceItem))
                    {
                        if (m_BalanceItem == null)
                        {
                            m_BalanceItem = new BalanceItem();
                        }
                    }
                }
                m_BalanceItem.OpenBalance();
                return m_BalanceItem;
            }
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public BalanceItem()
        {
            // The first open form becomes the thread target for Change callbacks, so at least one
            // form must already be open.
            m_Item = Application.OpenForms[0];
            PortName = "COM1";
            BaudRate = 1200;
            // A threshold of 16 matches the fixed 16-byte frame that ReadWeight reads.
            ReceivedBytesThreshold = 16;
            BindEvent();
        }
        /// <summary>
        /// 使用应用程序活动窗体传参构造函数
        /// </summary>
        /// <param name="item">控件</param>
        public BalanceItem(Control item)
        {           
            m_Item =  item;           
            PortName = "COM1";
            BaudRate = 1200;
            ReceivedBytesThreshold = 16;
            BindEvent();
        }
        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="item">应用窗体对象</param>
        /// <param name="portName">波特率端口名</param>
        /// <param name="baudRate">比特率</param>
        /// <param name="hold">通讯协议截流长度</param>
        public BalanceItem(Control item,string portName,int baudRate,int hold)
            :base(portName,baudRate)
        {
            m_Item = item;           
            PortName = portName;
            BaudRate = baudRate;            
            // BindEvent runs ReadSetting next, so BalanceSetting.txt, when present, overrides
            // these arguments.
            ReceivedBytesThreshold = hold;
            BindEvent();
        }
        /// <summary>
        /// 读取设置信息文件内容
        /// </summary>
        protected void ReadSetting()
        {
            //获取秤的配置信息,和当前文件相同目录下的BalanceSetting.txt文件。
            //PortName|比特率|ReceivedBytesThreshold
            if (System.IO.File.Exists("BalanceSetting.txt"))
            {
                // The relative path resolves against the current working directory. The lines are
                // port name, baud rate and threshold, in that order; a missing line or a
                // non-numeric value throws.
                string[] strS = System.IO.File.ReadAllLines("BalanceSetting.txt");
                PortName = strS[0];
                BaudRate = Convert.ToInt32(strS[1]);
                ReceivedBytesThreshold = Convert.ToInt32(strS[2]);
            }
        }
        /// <summary>
        /// 开始工作
        /// </summary>
        /// <param name="chg">重量变化通知</param>
        public void Start(BalanceChange chg)
        {
            // Each call adds another subscriber, so calling Start twice delivers each weight
            // twice.
            Change += chg;
            OpenBalance();
        }
        /// <summary>
        /// 打开电子秤
        /// </summary>
        public void OpenBalance()
        {
            try
            {
                // The lock keeps concurrent callers from opening the same port at the same time.
                lock (this)
                {
                    try
                    {
                        if (!IsOpen)
                        {
                            DataReceived -= ReceivedEvent;
                            DataReceived += ReceivedEvent;
                            Open();
                        }
                    }
                    catch (System.IO.IOException)
                    {
                        // An IOException, such as an absent port, leaves the port closed. The
                        // outer catch ignores every other error, so a failure to open is silent.
                        if (IsOpen) Close();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 开始工作
        /// </summary>
        /// <param name="control">显示重量的控件</param>
        public void Start(Control control)
        {
            Change += (w) => { control.Text = w.ToString(); };
            OpenBalance();
        }
        /// <summary>
        /// 绑定通讯事件
        /// </summary>
        protected void BindEvent()
        {
            ReadSetting();
            DataReceived += ReceivedEvent;
        }

        /// <summary>
        /// 接受通讯后发送的事件通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ReceivedEvent(object sender,SerialDataReceivedEventArgs e)
        {
            try
            {
                //确定接受串口
                ReadWeight((SerialPort)sender);
                //如果使用事件机制
                if (Change != null)
                {
                    try
                    {
                        //以当前窗口为主线程
                        m_Item.Invoke(Change, Weight);
                    }
                    catch (Exception ex)
                    {
                        // A disposed form means the UI is gone, so the port is closed instead of
                        // failing. Any other exception is rethrown, only for the outer catch to
                        // drop it.
                        if(!(ex is ObjectDisposedException))
                        {//如果不是窗口释放则抛出异常
                            throw ex;
                        }
                        CloseBalance();                    
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 读取电子秤的信息
        /// </summary>
        /// <param name="port">串口端口</param>
        protected void ReadWeight(SerialPort port)
        {
           // ReadByte blocks until each byte arrives, so this waits for all 16 bytes.
           byte[] bs = new byte[16];            
           int i = bs.Length;
           int? start = null;
           int? end = null;
           // Bytes fill the array from index 15 down to 0, so the array holds them in reverse of
           // arrival order. The first delimiter (byte 61) sets end at its index, and each later
           // one sets start just past itself. Example: delimiters stored at 12 and 3 give start 4
           // and end 12.
           while (i-- > 0)
           {
                bs[i] = (byte)port.ReadByte();
                if (bs[i] == 61 )
                {
                    if (end == null) end = i;
                    else start = i + 1;
                }
           }            
           m_weight = AnalyzeWeight(bs, start, end);

        }
        /// <summary>
        /// 关闭电子秤
        /// </summary>
        public void CloseBalance()
        {
            try
            {
                // Unsubscribing first stops new frames from updating Weight while the port closes.
                DataReceived -= ReceivedEvent;
                m_weight = 0;
                // Pumping pending messages lets a ReceivedEvent that is waiting inside Invoke
                // finish before the port closes.
                Application.DoEvents();
                //关闭电子秤工作
                Close();
            }
            catch { }
        }
        /// <summary>
        /// 删除当前通讯事件
        /// </summary>
        public void RemoveBalance(BalanceChange balance)
        {
            Change -= balance;
        }
        /// <summary>
        /// 转换数据
        /// </summary>
        /// <param name="bs">byte[16]数组</param>
        /// <param name="start">起始接受点</param>
        /// <param name="end">终结接受点</param>
        /// <returns></returns>
        protected decimal AnalyzeWeight(byte[] bs, int? start, int? end)
        {
            try
            {
                if (DecimalSetting != null)
                {
                   // With DecimalSetting, a fixed number of characters is taken from start and end
                   // is ignored. Any parse failure, including a null start when fewer than two
                   // delimiters arrived, returns 0.
                   return decimal.Parse(Encoding.ASCII.GetString(bs, start.Value, m_DecimalLen));
                }
                else
                {
                    // Example: start 4 and end 12 parse the eight characters between the
                    // delimiters.
                    return decimal.Parse(Encoding.ASCII.GetString(bs, start.Value, end.Value - start.Value));
                }
            }catch{
                return 0;
            }
        }       
    }

}
