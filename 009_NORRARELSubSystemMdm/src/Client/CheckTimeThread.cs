/*
 * Runs as a task under the global transaction manager, and each time it fires it reads the current
 * time from the time service over HTTP (the "timeServiceURL" entry of ServiceConfigs.xml) and
 * passes it to CoreTime.CheckTime.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using Newtonsoft.Json;
using System.IO;
using System.Net;
using System.Windows.Forms;
using C5.Mdm.Client;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 检查网络时间任务
    /// </summary>
    public class CheckTimeThread : TransThread
    {
        /// <summary>
        /// 构造
        /// </summary>
        public CheckTimeThread() : base(GlobalCache.Instance.TransMgt)
        {
        }

        /// <summary>
        /// doing
        /// </summary>
        /// <param name="evt"></param>
        /// <param name="transStatus"></param>
        /// <param name="tag"></param>
        public override void DoSomeThing(int evt, ref TransStatus transStatus, ref object tag)
        {
           
            // The time is fetched on every run, so each check uses a fresh value.
            CoreTime.CheckTime(GetServerTime());
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        private DateTime GetServerTime()
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(ServiceConfigs.GetServiceElement("timeServiceURL")?.ServiceAddress);
                string jsonResult;
                // The response is closed once read: an open one holds one of the few connections
                // allowed to the server, and the other requests to it wait.
                using (var resp = req.GetResponse())
                using (var respStream = resp.GetResponseStream())
                {
                    //Json解析
                    jsonResult = new StreamReader(respStream).ReadToEnd();
                }
                // The JSON body is read into the DateServerTime shape, and the time comes from
                // Data.ServerTime through Convert.ToDateTime.
                var result = JsonConvert.DeserializeObject<InitSystemTimeTask.DateServerTime>(jsonResult);
                return Convert.ToDateTime(result.Data.ServerTime);
            }
            catch (Exception)
            {
                // Any failure, whether a missing entry, network, parsing or a missing Data field,
                // returns the local clock, so CheckTime receives local time instead of server time.
                return DateTime.Now;
            }


        }
    }
}
