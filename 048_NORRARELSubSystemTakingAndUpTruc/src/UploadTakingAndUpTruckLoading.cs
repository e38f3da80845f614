using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 上传揽发合一数据线程
    /// </summary>
    public class UploadTakingAndUpTruckLoading : ProccessThread
    {
        private readonly TakingAndUpTruckBiz takingAndUpTruckBiz = new TakingAndUpTruckBiz();

        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(takingAndUpTruckBiz.UploadTakingAndUpCarTruck());
            }
            catch (Exception ex)
            {
                Logger.Write("上传揽发合一数据线程异常:" + ex);
            }
            return true;
        }
    }
}
