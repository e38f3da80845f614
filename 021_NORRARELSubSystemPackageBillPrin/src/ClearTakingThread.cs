/*
 * Defines a ProccessThread subclass whose pass calls OnDoRefresh with 1000, noted as a one-second
 * pause, and always returns true so the loop keeps calling it. An exception is logged without
 * stopping the loop.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Model;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.PackageBillPrinter
{
    /// <summary>
    /// 定时清除自提件数据线程
    /// </summary>
    class ClearTakingThread : ProccessThread
    {
        /// <summary>
        /// 线程主体
        /// </summary>
        /// <returns>返回True一直循环，False停止循环</returns>
        public override bool DoSomeThing()
        {
            try
            {
                //暂停时间1s
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("清除数据线程异常:" + ex);
            }
            return true;
        }
    }
}
