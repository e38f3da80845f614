/*
 * Background upload worker: each DoSomeThing pass asks PickingForCameraBiz to upload and forwards
 * the resulting list to OnDoRefresh.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.PickupForCamera
{
    /// <summary>
    /// 上传取件数据线程
    /// </summary> 
    public class UploadPickingForCamera : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                // A new PickingForCameraBiz is created on every pass, so no instance state carries
                // over between passes.
                IList<PickingInfo> list = new PickingForCameraBiz().UploadPickingInfo();
                OnDoRefresh(list);
            }
            catch (Exception ex)
            {
                Logger.Write("上传取件数据线程异常:" + ex);
            }

            // Any exception is only logged, and true is returned regardless.
            return true;
        }
    }
}
