/*
 * Background step that calls OnDoRefresh with 1000 on every run, logs any exception instead of
 * letting it escape, and always returns true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.DownCarIn
{
    class ClearDownCarIn : ProccessThread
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
