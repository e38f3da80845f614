/*
 * Startup task that removes expired logs and then oversized ones through LocalLogManager. A
 * failure is shown to the user and reported by message, but it is not rethrown from Do.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 删除旧日志任务
    /// </summary>
    public class DeleteOldLogTask : InitTaskBase
    {
        public override void Do()
        {
            OnMessage("正在删除旧日志，请稍后...");

            try
            {
                LocalLogManager logManager = new LocalLogManager();

                logManager.DeleteOldLog();

                logManager.DeleteLargeLog();

                OnMessage("删除旧日志操作完成。");
            }
            catch (System.Exception ex)
            {
                CommonUI.HandleUIException(ex);
                OnMessage("删除旧日志时异常，将无法正常启动系统！");
            }
        }
    }
}
