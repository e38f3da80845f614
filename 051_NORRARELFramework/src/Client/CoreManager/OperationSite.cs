/*
 * Settings, message types and a singleton for reporting performance per workstation. Views
 * register an OperSiteRequestConfigure and are then started. Every 60 seconds a thread-pool timer
 * asks each started view to refresh its display. When this machine's workstation settings are
 * valid, it also posts the view's statistics and raises RefreshOperSiteInfo with the ranking
 * returned. Workstation settings come from the ActionSiteSettingInit handler and count only when
 * their organisation code and MAC match the logged-in station and this machine.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 操作台设置
    /// </summary>
    public class ActionSiteSettings
    {
        public string ActionSiteName { get; set; }

        public string ActionSiteDesc { get; set; }

        /// <summary>
        /// 所属网点
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 所在电脑的 MAC
        /// </summary>
        public string MacAddress { get; set; }
    }

    /// <summary>
    /// 电子秤类型
    /// </summary>
    public enum DigitBalanceType
    {
        /// <summary>
        /// 连续发送重量
        /// </summary>
        Continuous = 0,

        /// <summary>
        /// 应答发送重量
        /// </summary>
        Request = 1,

        /// <summary>
        /// 带稳定标志与精度的重量
        /// </summary>
        Stable = 2
    }

    /// <summary>
    /// 电子秤串口设置
    /// </summary>
    public class ElecBalanceSettings
    {
        /// <summary>
        /// Default returns a new instance on each read, so changing one does not affect another
        /// caller's copy.
        /// </summary>
        public static ElecBalanceSettings Default => new ElecBalanceSettings();

        public DigitBalanceType DigitBalanceType { get; set; }

        public string PortName { get; set; } = "COM1";

        public string BaudRate { get; set; } = "9600";

        public string DataBits { get; set; } = "8";

        public Parity Parity { get; set; } = Parity.None;

        public StopBits StopBits { get; set; } = StopBits.One;

        /// <summary>
        /// ElectrictWeightHelper.GetStableWeight needs StableNo+1 equal readings, so 0 accepts the
        /// latest reading on its own.
        /// </summary>
        public int StableNo { get; set; }

        /// <summary>
        /// Readings are rounded to this many decimals when the value is positive; 0 leaves them as
        /// read.
        /// </summary>
        public int Precision { get; set; }
    }

    /// <summary>
    /// 操作台效能统计的上报内容
    /// </summary>
    public class OperSiteRequest
    {
        /// <summary>
        /// 平均效率（件/小时）
        /// </summary>
        public int averagePerf { get; set; }

        public string opCode { get; set; }

        public string macAddress { get; set; }

        /// <summary>
        /// 操作量
        /// </summary>
        public int opTotal { get; set; }

        public string opStartTime { get; set; }
    }

    /// <summary>
    /// 操作台效能排名
    /// </summary>
    public class OperSiteResponse
    {
        /// <summary>
        /// 最高效率（件/小时）
        /// </summary>
        public int MaxAveragePerf { get; set; }

        public int RankSelf { get; set; }

        public int RankTotal { get; set; }
    }

    /// <summary>
    /// 视图在效能统计中的登记
    /// </summary>
    public class OperSiteRequestConfigure
    {
        public FrmBase FrmBase { get; set; }

        /// <summary>
        /// 取当前统计
        /// </summary>
        public Func<OperSiteRequest> ServerRequestCall { get; set; }

        /// <summary>
        /// 刷新视图的统计显示
        /// </summary>
        public Action<bool> RefreshLocal { get; set; }
    }

    public class OperSiteResponseArgs : EventArgs
    {
        public FrmBase FrmBase { get; set; }

        public OperSiteResponse ServerResponse { get; set; }
    }

    /// <summary>
    /// 操作台效能统计：开始后每分钟刷新登记的视图，并把其统计上报到 indexURL 的 /appManager/pc/opPlatform/rank，
    /// 以应答的排名触发 RefreshOperSiteInfo
    /// </summary>
    public class OperationSiteHelper
    {
        /// <summary>
        /// Used as both the timer's first delay and its period.
        /// </summary>
        private const int RefreshSeconds = 60;
        private readonly List<OperSiteRequestConfigure> _configures = new List<OperSiteRequestConfigure>();
        /// <summary>
        /// Views that have called Start; a registered view is refreshed only once it is also in
        /// this set.
        /// </summary>
        private readonly HashSet<FrmBase> _started = new HashSet<FrmBase>();
        private readonly Timer _timer;

        /// <summary>
        /// The instance is created when the class is first used, and creating it starts the timer.
        /// </summary>
        public static OperationSiteHelper Instance { get; } = new OperationSiteHelper();

        /// <summary>
        /// 读取操作台设置
        /// </summary>
        public static event Func<ActionSiteSettings> ActionSiteSettingInit;

        /// <summary>
        /// 保存操作台设置
        /// </summary>
        public static event Action<ActionSiteSettings> ActionSiteSettingSetted;

        public event EventHandler<OperSiteResponseArgs> RefreshOperSiteInfo;

        private OperationSiteHelper()
        {
            // System.Threading.Timer fires on thread-pool threads, so RefreshLocal callbacks and
            // RefreshOperSiteInfo handlers run off the UI thread.
            _timer = new Timer(_ => Refresh(), null, RefreshSeconds * 1000, RefreshSeconds * 1000);
        }

        /// <summary>
        /// 本机的操作台设置（属于当前网点与本机时）
        /// </summary>
        public ActionSiteSettings OperationSiteSetting { get; private set; }

        public bool IsSeted
        {
            get
            {
                // Settings are loaded on the first check; a setting that does not match leaves the
                // property null, so it is loaded again on every later check.
                if (OperationSiteSetting == null)
                {
                    LoadSetting();
                }
                return !string.IsNullOrWhiteSpace(OperationSiteSetting?.ActionSiteName);
            }
        }

        public void LoadSetting()
        {
            var setting = ActionSiteSettingInit?.Invoke();
            // Example: settings saved for station A on this machine are ignored once a user of
            // station B logs in, or once the wired card's MAC changes.
            bool own = setting != null
                && setting.OrgCode == AuthManager.AuthUserInfo?.StationCode
                && setting.MacAddress == ComputerHelper.GetWireNetCardMac();
            OperationSiteSetting = own ? setting : null;
        }

        public void Register(OperSiteRequestConfigure configure)
        {
            lock (_configures)
            {
                // Registering again for the same view replaces its entry instead of adding a
                // second one.
                _configures.RemoveAll(c => c.FrmBase == configure.FrmBase);
                _configures.Add(configure);
            }
        }

        public void UnRegister(FrmBase frmBase)
        {
            lock (_configures)
            {
                _configures.RemoveAll(c => c.FrmBase == frmBase);
                // The view is also removed from _started, so a view that registers again must call
                // Start again.
                _started.Remove(frmBase);
            }
        }

        /// <summary>
        /// 开始统计该视图
        /// </summary>
        public void Start(FrmBase frmBase)
        {
            lock (_configures)
            {
                // _started shares the lock of _configures; Start may come before Register, and the
                // view is picked up once both have been called.
                _started.Add(frmBase);
            }
        }

        private void Refresh()
        {
            List<OperSiteRequestConfigure> started;
            lock (_configures)
            {
                // A snapshot is taken under the lock, so the network calls below run without
                // holding it.
                started = _configures.Where(c => _started.Contains(c.FrmBase)).ToList();
            }
            foreach (var configure in started)
            {
                try
                {
                    // The local refresh runs for every started view, even when the workstation is
                    // not set.
                    configure.RefreshLocal?.Invoke(true);
                    if (!IsSeted || configure.ServerRequestCall == null)
                    {
                        continue;
                    }
                    // Trailing slashes are trimmed from the service address, so an address ending
                    // in / does not produce a double slash.
                    string url = ServiceConfigs.GetServiceElement("indexURL")?.ServiceAddress?.TrimEnd('/') + "/appManager/pc/opPlatform/rank";
                    // The view's callback builds the request on the timer thread, and the call is
                    // made synchronously with the app's request timeout.
                    var response = NetHelper.SendJsonDataForSearch<BodyResponse<OperSiteResponse>>(url, configure.ServerRequestCall(), AppConst.ReqTimeOutSeconds);
                    if (response != null && response.IsRequestOK && response.Data != null)
                    {
                        // The event is raised only for an OK response with data, and it carries
                        // the view so handlers can update the right one.
                        RefreshOperSiteInfo?.Invoke(this, new OperSiteResponseArgs { FrmBase = configure.FrmBase, ServerResponse = response.Data });
                    }
                }
                catch (Exception ex)
                {
                    // A failure for one view is logged and the loop moves on to the next view.
                    Logger.Write(ex);
                }
            }
        }
    }
}
