/*
 * Background worker pass: uploads pending normal and then exceptional receipts, merges both result
 * lists and raises a refresh with them.
 */
using System;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 上传签收数据服务
    /// </summary>
    public class UploadSignatureLoading : ProccessThread
    {
        /// <summary>
        /// 具体处理
        /// </summary>
        /// <returns></returns>
        private SignatureBiz signatureBiz = new SignatureBiz();
        public override bool DoSomeThing()
        {
            try
            {
                var sucessInfos = signatureBiz.UploadSuccessSignInfo();
                var failInfos = signatureBiz.UploadFailSignInfo();
                // Union drops items equal under default equality, so a record returned by both
                // calls is reported once.
                var infos = sucessInfos.Union(failInfos);
                OnDoRefresh(infos);
            }
            catch (Exception ex)
            {
                Logger.Write("上传签收数据线程异常:" + ex);
            }
            // Returns true even after an exception, which is only logged.
            return true;
        }
    }
}
