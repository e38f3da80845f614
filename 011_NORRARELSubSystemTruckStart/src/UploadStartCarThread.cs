/*
 * Background step that runs StartCarBiz.UploadInCarInfo and passes the resulting list to the base
 * thread's refresh; exceptions are logged rather than rethrown, and it always returns true.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckStart
{
    /// <summary>
    /// 定时上传
    /// </summary>
    public class UploadStartCarThread : ProccessThread
    {
        StartCarBiz startCarBiz = new StartCarBiz();

        public override bool DoSomeThing()
        {
            try
            {
                IList<StartCarInfo> result = startCarBiz.UploadInCarInfo();
                OnDoRefresh(result);
            }
            catch (Exception ex)
            {
                Logger.Write("上传发车数据线程异常:" + ex);
            }


            return true;
        }
    }
}
