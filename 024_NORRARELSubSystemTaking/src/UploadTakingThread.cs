using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 上传揽件数据线程
    /// </summary>
    public class UploadTakingThread : ProccessThread
    {
        private readonly OpRecordTakingBiz takingBiz = new OpRecordTakingBiz();

        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(takingBiz.UploadTakingInfo());
            }
            catch (Exception ex)
            {
                Logger.Write("上传揽收数据线程异常:" + ex);
            }
            return true;
        }
    }
}
