/*
 * Derives from StepThread, passing a delegate that returns 1000 and the error prefix "清除数据线程异常:".
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 清除揽件数据线程：通知界面清除已上传的行
    /// </summary>
    class ClearTakingThread : StepThread
    {
        public ClearTakingThread() : base(() => 1000, "清除数据线程异常:")
        {
        }
    }
}
