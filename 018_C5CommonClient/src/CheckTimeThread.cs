/*
 * Runs as a worker thread step that resyncs the local clock with the server time. It skips the
 * resync when either the system parameter or the control setting PACKAGE_GETTIME is "Client".
 */
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace C5.Common.Client
{
    /// <summary>
    /// 同步服务器时间线程类
    /// </summary>
    public class CheckTimeThread : TransThread
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckTimeThread(TransManagement transManagement)
            : base(transManagement)
        { }

        public override void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag)
        {
            try
            {
                var time = SystemData.GetStringValue("PACKAGE_GETTIME", "Server");
                // The system parameter defaults to "Server". A "Client" value returns before
                // transStatus is set, leaving it as the caller passed it.
                if (time == "Client")
                {
                    Logger.Write("--------------系统采用客户机时间--------");
                    return;
                }
                var time2 = SystemControlSettings.Instance().GetString("PACKAGE_GETTIME");
                if (time2 == "Client")
                {
                    Logger.Write("--------------公共控制类系统采用客户机时间--------");
                    return;
                }

                string serverTime = NORRAREL.Framework.Client.Net.ServiceInvoker.Invoke<C5.Framework.Service.SystemManager.ISystemManagerService, string>(service => service.GetServiceDateTime(), "取系统信息失败！");

                // A network or conversion failure lands in the catch, which only logs and reports
                // Error, so CheckTime is never reached.
                CoreTime.CheckTime(System.Convert.ToDateTime(serverTime));
                transStatus = TransStatus.Succeed;
            }
            catch (System.Exception ex)
            {
                Logger.Write("连接时间服务器出错:" + ex.Message);
                transStatus = TransStatus.Error;
            }
        }
    }
}
