/*
 * Background job that, on each pass, asks SolutionCarBiz for the records to upload and hands that
 * list to the base class's refresh hook. Exceptions from either step are logged, and the pass
 * always returns true.
 */
using System;
using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.Net;

namespace NORRAREL.SubSystem.SolutionCar
{
    /// <summary>
    /// 解车上传线程
    /// </summary>
    public class UploadSolutionCar : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                IList<StartCarInfo> canUploadStorage = new SolutionCarBiz().UploadSolutionCarInfo();

                OnDoRefresh(canUploadStorage);
            }
            catch (Exception ex)
            {
                Logger.Write("上传解车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
