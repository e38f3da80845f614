/*
 * A ProccessThread worker that runs one upload pass per DoSomeThing call. It asks
 * OpRecordTakingBiz to upload the pickup records and passes the result to OnDoRefresh for
 * listeners. Exceptions are logged, and it always returns true.
 */
using System;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    /// <summary>
    /// 上传揽件数据线程
    /// </summary>
    public  class UploadTakingThread : ProccessThread
    {
        /// <summary>
        /// One business object is created per thread object and reused on every pass.
        /// </summary>
        readonly OpRecordTakingBiz takingBiz = new OpRecordTakingBiz();

        /// <summary>
        /// 处理业务
        /// </summary>
        /// <returns></returns>
        public override bool DoSomeThing()
        {
            try
            {
                //解析结果
                var response = takingBiz.UploadTakingInfo();
                OnDoRefresh(response);
            }
            catch (Exception ex)
            {
                Logger.Write("上传揽收数据线程异常:" + ex);
            }
            return true;
        }
    }
}
