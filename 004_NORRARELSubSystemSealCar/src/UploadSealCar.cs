/*
 * Background steps of the seal view: UploadSealCar runs SealCarBiz.UploadSealCarInfo and hands the
 * batch to the view's refresh; ClearSealCar hands the view the number of rows to trim. Exceptions
 * are logged rather than rethrown, and both always return true.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.SealCar
{
    /// <summary>
    /// 定时上传
    /// </summary>
    public class UploadSealCar : ProccessThread
    {
        private readonly SealCarBiz sealCarBiz = new SealCarBiz();

        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(sealCarBiz.UploadSealCarInfo());
            }
            catch (Exception ex)
            {
                Logger.Write("上传封车数据线程异常:" + ex);
            }
            return true;
        }
    }

    /// <summary>
    /// 定时清理列表：每次清 1000 条
    /// </summary>
    public class ClearSealCar : ProccessThread
    {
        public override bool DoSomeThing()
        {
            try
            {
                OnDoRefresh(1000);
            }
            catch (Exception ex)
            {
                Logger.Write("清除封车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
