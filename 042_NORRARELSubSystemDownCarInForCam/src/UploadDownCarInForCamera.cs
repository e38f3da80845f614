/*
 * Background work step that asks the business layer to upload pending unloading records and passes
 * the returned list to the refresh hook. Exceptions are logged, and the method always returns
 * true.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarInForCamera
{
    public class UploadDownCarInForCamera : ProccessThread
    {
        /// <summary>
        /// One business instance is created per thread object and reused on every pass.
        /// </summary>
        private DownCarInForCameraBiz downCarInBiz = new DownCarInForCameraBiz();

        public override bool DoSomeThing()
        {
            try
            {
                IList<DownCarInInfo> downCarList = downCarInBiz.UploadDownCarInInfo();

                OnDoRefresh(downCarList);

            }
            catch (Exception ex)
            {
                Logger.Write("上传进港下车数据线程异常:" + ex);
            }
            return true;

        }
    }


}
