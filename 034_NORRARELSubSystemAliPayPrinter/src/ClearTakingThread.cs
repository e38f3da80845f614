/*
 * A ProccessThread worker whose DoSomeThing only sends OnDoRefresh with the value 1000, logs any
 * exception from that notification and always returns true.
 */
using System;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    /// <summary>
    /// 清除揽件数据线程
    /// </summary>
    class ClearTakingThread : ProccessThread
    {
        /// <summary>
        /// 处理业务
        /// </summary>
        /// <returns></returns>
        public override bool DoSomeThing()
        {
            
            try
            {
                OnDoRefresh(1000);//通知界面 已执行（表示线程已经完成了。显示自几分钟后执行）
            }
            catch (Exception ex)
            {
                Logger.Write("清除数据线程异常:" + ex);
            }
            return true;
        }

    }
}
