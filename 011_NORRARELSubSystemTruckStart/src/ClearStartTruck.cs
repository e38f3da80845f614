/*
 * Background step that calls the base thread's refresh with 1000, logs any exception instead of
 * rethrowing it, and always returns true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.TruckStart
{
    public class ClearStartTruck : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("清除发车数据线程异常:" + ex);
            }


            return true;
        }
    }
}
