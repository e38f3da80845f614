/*
 * Each run of the cleanup thread passes 1000 to OnDoRefresh, logs any exception and always returns
 * true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    class ClearTakingForThirdPartThread: ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write($"清除数据线程异常:{ex}");
            }
            return true;
        }
    }
}
