/*
 * Defines a StepThread whose constructor hands the base a delegate returning 1000 and a message
 * string.
 */
using NORRAREL.Framework.Client.CoreManager;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 清除揽发合一数据线程：通知界面清除已上传的行
    /// </summary>
    public class ClearUploadTakingAndUpTruck : StepThread
    {
        public ClearUploadTakingAndUpTruck() : base(() => 1000, "清除数据线程异常:")
        {
        }
    }
}
