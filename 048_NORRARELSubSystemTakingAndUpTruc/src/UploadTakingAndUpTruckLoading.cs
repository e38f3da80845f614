/*
 * Hands a new TakingAndUpTruckBiz's UploadTakingAndUpCarTruck method and an error caption to the
 * StepThread base constructor, adding no behaviour of its own.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 上传揽发合一数据线程
    /// </summary>
    public class UploadTakingAndUpTruckLoading : StepThread
    {
        public UploadTakingAndUpTruckLoading() : base(new TakingAndUpTruckBiz().UploadTakingAndUpCarTruck, "上传揽发合一数据线程异常:")
        {
        }
    }
}
