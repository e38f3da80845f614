/*
 * Background step that asks DownCarInBiz for records through UploadDownCarInInfo and hands the
 * returned list to OnDoRefresh. An exception from either call is logged, and the step still
 * returns true.
 */
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    public class UploadDownCarIn : ProccessThread
    {
        private DownCarInBiz downCarInBiz = new DownCarInBiz();
        public override bool DoSomeThing()
        {
            try
            {
                IList<DownCarInInfo> entitys = downCarInBiz.UploadDownCarInInfo();
                OnDoRefresh(entitys);
            }
            catch (Exception ex)
            {
                Logger.Write("上传进港下车数据线程异常:" + ex);
            }
            return true;
        }
    }
}
