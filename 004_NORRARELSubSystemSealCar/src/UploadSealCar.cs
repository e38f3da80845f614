/*
 * Background steps of the seal view: UploadSealCar runs SealCarBiz.UploadSealCarInfo and hands the
 * batch to the view's refresh; ClearSealCar hands the view the number of rows to trim.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.SealCar
{
    /// <summary>
    /// 定时上传
    /// </summary>
    public class UploadSealCar : StepThread
    {
        public UploadSealCar() : base(new SealCarBiz().UploadSealCarInfo, "上传封车数据线程异常:")
        {
        }
    }

    /// <summary>
    /// 定时清理列表：每次清 1000 条
    /// </summary>
    public class ClearSealCar : StepThread
    {
        public ClearSealCar() : base(() => 1000, "清除封车数据线程异常:")
        {
        }
    }
}
