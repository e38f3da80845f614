/*
 * Background step that runs UpCarBiz.UploadInCarInfo and passes the resulting list to the base
 * thread's refresh; exceptions are logged rather than rethrown, and it always returns true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// 定时上传
    /// </summary>
    public class UploadTruckLoading : ProccessThread
    {
        private readonly UpCarBiz upCarBiz = new UpCarBiz();

        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(upCarBiz.UploadInCarInfo());
            }
            catch (Exception ex)
            {
                Logger.Write("上传上车数据线程异常:" + ex);
            }
            return true;
        }
    }

    /// <summary>
    /// 定时清理列表：每次清 1000 条
    /// </summary>
    public class ClearUploadTruck : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("清除上车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
