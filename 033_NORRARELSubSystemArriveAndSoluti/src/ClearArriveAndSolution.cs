/*
 * Background task step that calls OnDoRefresh with 1000 on each run, logs any exception instead of
 * rethrowing it, and always returns true, even after a failure.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.ArriveAndSolution
{
    class ClearArriveAndSolution : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception e)
            {
                Logger.Write("清除数据线程异常:" + e);
            }
            return true;
        }


    }
}
