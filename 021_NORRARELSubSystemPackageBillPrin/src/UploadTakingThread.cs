/*
 * Defines a ProccessThread subclass whose pass always returns true, so the base loop keeps calling
 * it. Any exception raised inside the try is written to the log instead of ending the loop.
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
    /// 定时上传自提件数据线程
    /// </summary>
    public class UploadTakingThread : ProccessThread
    {
        /// <summary>
        /// 线程主体
        /// </summary>
        /// <returns>返回True一直循环，False停止循环</returns>
        public override bool DoSomeThing()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Logger.Write("上传数据线程异常:" + ex);
            }
            return true;
        }
    }
}
