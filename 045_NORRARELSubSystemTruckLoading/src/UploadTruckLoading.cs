/*
 * Sets up two StepThread steps, each passing the base a work delegate and the prefix used when
 * logging its exceptions. The upload step calls UploadInCarInfo on its own UpCarBiz.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// 定时上传
    /// </summary>
    public class UploadTruckLoading : StepThread
    {
        public UploadTruckLoading() : base(new UpCarBiz().UploadInCarInfo, "上传上车数据线程异常:")
        {
        }
    }

    /// <summary>
    /// 定时清理列表：每次清 1000 条
    /// </summary>
    public class ClearUploadTruck : StepThread
    {
        public ClearUploadTruck() : base(() => 1000, "清除上车数据线程异常:")
        {
        }
    }
}
