using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 清除揽件数据线程：通知界面清除已上传的行
    /// </summary>
    class ClearTakingThread : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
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
