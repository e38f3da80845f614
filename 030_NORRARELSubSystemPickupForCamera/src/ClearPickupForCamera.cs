/*
 * Background worker for clearing: each DoSomeThing pass hands 1000 to OnDoRefresh, logs any
 * exception, and always returns true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.PickupForCamera
{
    /// <summary> 
    /// 清除数据线程
    /// </summary> 
    class ClearPickupForCamera : ProccessThread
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

            // true is returned even after a logged exception.
            return true;
        }
    }
}
