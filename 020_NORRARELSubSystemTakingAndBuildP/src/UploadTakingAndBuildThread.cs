/*
 * Runs as a background worker step that uploads one batch of pending records per run and passes
 * that batch to OnDoRefresh.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndBuildPackage
{
    public class UploadTakingAndBuildThread : ProccessThread
    {
        TakingAndBuildPackageBiz theBiz = new TakingAndBuildPackageBiz();

        public override bool DoSomeThing()
        {
            try
            {
                var handleNums = theBiz.UploadTakingAndBuild();
                OnDoRefresh(handleNums);
            }
            catch (Exception e)
            {
                Logger.Write("上传揽收数据线程异常:" + e);
            }
            // Returns true even after an exception, which is only logged.
            return true;
        }
    }
}
