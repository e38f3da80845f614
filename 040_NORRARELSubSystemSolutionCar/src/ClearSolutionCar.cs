/*
 * Background job that calls the base class's refresh hook with a fixed value on each pass. It logs
 * any exception and returns true either way.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.SolutionCar
{
    /// <summary>
    /// 清除历史数据
    /// </summary>
    class ClearSolutionCar : ProccessThread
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
