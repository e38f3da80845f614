/*
 * The electronic scale on a serial port, shared by the weighing views. Its settings come from
 * SettingIniter, which a startup task registers. The port is read by a thread of its own: the scale
 * sends frames of "=" followed by the weight text written backwards ("=00.5100" is 15.00). The
 * latest readings decide the stable weight; every bound editor (one per weighing view) shows every new reading.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using DevExpress.XtraEditors;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class ElectrictWeightHelper
    {
        private static readonly object locker = new object();
        private static ElectrictWeightHelper instance;

        /// <summary>
        /// 读取电子秤配置
        /// </summary>
        public static event Func<ElecBalanceSettings> SettingIniter;

        private readonly ElecBalanceSettings setting;
        private readonly SerialPort port;
        private readonly List<double> readings = new List<double>();
        // Bound editors outlive a Reset: the next instance feeds them too.
        private static readonly List<TextEdit> boundEdits = new List<TextEdit>();
        private volatile bool running;
        private Thread reader;

        public static ElectrictWeightHelper Instance
        {
            get
            {
                lock (locker)
                {
                    return instance ?? (instance = new ElectrictWeightHelper(SettingIniter?.Invoke()));
                }
            }
        }

        /// <summary>
        /// 有电子秤配置，可以接收重量
        /// </summary>
        public bool CanReceive => setting != null;

        /// <summary>
        /// 串口已打开
        /// </summary>
        public bool IsInited => port != null && port.IsOpen;

        private ElectrictWeightHelper(ElecBalanceSettings setting)
        {
            this.setting = setting;
            if (setting == null)
            {
                return;
            }
            try
            {
                port = new SerialPort(setting.PortName, int.Parse(setting.BaudRate), setting.Parity, int.Parse(setting.DataBits), setting.StopBits) { ReadTimeout = 500 };
                port.Open();
                running = true;
                reader = new Thread(ReadPort) { IsBackground = true, Name = "ElectrictWeight" };
                reader.Start();
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// 关闭串口，按新配置重新连接（无绑定的编辑框时在下次取实例时连接）
        /// </summary>
        public void Reset()
        {
            lock (locker)
            {
                running = false;
                // The reader ends within its read timeout; a port closed under a read lets it read a reused descriptor.
                reader?.Join();
                if (IsInited)
                {
                    port.Close();
                }
                if (instance == this)
                {
                    // Views already bound follow the scale again at once, with the settings saved before the Reset.
                    instance = boundEdits.Any(e => !e.IsDisposed) ? new ElectrictWeightHelper(SettingIniter?.Invoke()) : null;
                }
            }
        }

        /// <summary>
        /// 每次读到重量都写入编辑框（各称重界面的编辑框都写入）
        /// </summary>
        public void BindElectWeight(TextEdit edit)
        {
            lock (boundEdits)
            {
                boundEdits.RemoveAll(e => e.IsDisposed || e == edit);
                boundEdits.Add(edit);
            }
        }

        /// <summary>
        /// 最近 StableNo+1 次读数相同时返回该重量，否则返回 0
        /// </summary>
        public double GetStableWeight()
        {
            lock (readings)
            {
                int needed = (setting?.StableNo ?? 0) + 1;
                if (readings.Count < needed)
                {
                    return 0;
                }
                var last = readings.Skip(readings.Count - needed).ToList();
                return last.All(w => w == last[0]) ? last[0] : 0;
            }
        }

        private void ReadPort()
        {
            var frame = new StringBuilder();
            while (running)
            {
                int b;
                try
                {
                    b = port.ReadByte();
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    return;
                }
                if (b != '=')
                {
                    frame.Append((char)b);
                    continue;
                }
                var text = new string(frame.ToString().Reverse().ToArray());
                frame.Clear();
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double weight))
                {
                    OnWeight(setting.Precision > 0 ? Math.Round(weight, setting.Precision) : weight);
                }
            }
        }

        private void OnWeight(double weight)
        {
            lock (readings)
            {
                readings.Add(weight);
                if (readings.Count > 20)
                {
                    readings.RemoveAt(0);
                }
            }
            TextEdit[] edits;
            lock (boundEdits)
            {
                edits = boundEdits.ToArray();
            }
            foreach (var edit in edits.Where(e => e.IsHandleCreated))
            {
                edit.BeginInvoke(new Action(() => edit.Text = weight.ToString(CultureInfo.InvariantCulture)));
            }
        }
    }
}
