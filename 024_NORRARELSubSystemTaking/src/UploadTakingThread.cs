/*
 * Runs OpRecordTakingBiz.UploadTakingInfo as this StepThread's work, with a fixed exception-log
 * prefix.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 上传揽件数据线程
    /// </summary>
    public class UploadTakingThread : StepThread
    {
        public UploadTakingThread() : base(new OpRecordTakingBiz().UploadTakingInfo, "上传揽收数据线程异常:")
        {
        }
    }
}
