using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    /// <summary>
    /// 清除揽发合一数据线程：通知界面清除已上传的行
    /// </summary>
    public class ClearUploadTakingAndUpTruck : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("清除数据线程异常:" + ex);
            }
            return true;
        }
    }
}
