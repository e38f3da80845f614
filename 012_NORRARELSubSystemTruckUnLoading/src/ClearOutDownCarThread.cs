/*
 * Two background workers built on ProccessThread. One runs the business-layer upload of unloading
 * records and passes its result to OnDoRefresh. The other only calls OnDoRefresh with 1000. Both
 * log exceptions and always return true from DoSomeThing.
 */
using System;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SubSystem.Service.Contract.Model;
using SqlSugar;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    internal class UploadOutDownCarThread : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
               // A new business object is made on each pass. An exception skips the refresh for
               // that pass.
               var result=new OpRecordContainerUnLoadingBiz().UploadArrivalDownCarInfo();
                this.OnDoRefresh(result);
            }
            catch (Exception ex)
            {
                Logger.Write("清除数据线程异常:" + ex);
            }
            return true;
        }

    }
    public class ClearOutDownCarThread: ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {

                this.OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("上传进港下车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
