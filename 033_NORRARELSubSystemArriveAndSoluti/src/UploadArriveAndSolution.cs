/*
 * Background task step that gets a list from ArriveAndSolutionBiz.UploadArriveAndSolutionInfo and
 * passes it to OnDoRefresh. Exceptions from either call are logged, and true is always returned.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;
namespace NORRAREL.SubSystem.ArriveAndSolution
{
    public class UploadArriveAndSolution : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                // A new business object is created on every run, so nothing is kept here between
                // runs.
                IList<StartCarInfo> list = new ArriveAndSolutionBiz().UploadArriveAndSolutionInfo();
                OnDoRefresh(list);
            }
            catch (Exception e)
            {
                Logger.Write("上传解车数据线程异常:" + e);
            }
            return true;
        }


    }
}
