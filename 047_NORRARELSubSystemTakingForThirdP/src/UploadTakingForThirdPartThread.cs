/*
 * Each run calls UploadTakingInfo on one biz instance and passes the returned list to OnDoRefresh.
 * Any exception is logged, and true is returned either way.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    public class UploadTakingForThirdPartThread: ProccessThread
    {
        /// <summary>
        /// Created once per thread object and reused on every run.
        /// </summary>
        private readonly OpRecordTakingForThirdPartBiz takingBiz = new OpRecordTakingForThirdPartBiz();

        public override bool DoSomeThing()
        {
            try
            {
                var takingInfoList = takingBiz.UploadTakingInfo();
                OnDoRefresh(takingInfoList);

            }
            catch (Exception ex)
            {
                Logger.Write($"上传揽收数据线程异常:{ex}");
            }
            return true;
        }
    }
}
