/*
 * Connects the sign-off screen to the server and the local store. New records are saved through
 * the shared DAO, and the two check methods send a field dictionary to the server only when their
 * flag is set. The two upload methods take pending records of one sign-off kind from
 * FrmSignature.ScanedList, send up to fifty, and store the records the server returns.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Client.Net;
using NORRAREL.Framework.Utility;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 对象签收信息处理类
    /// </summary>
    public class SignatureBiz
    {

        /// <summary>
        /// Static, so all instances share it; every constructor call replaces it with a new
        /// SignatureDao, so at least one instance must be built before any call.
        /// </summary>
        private static ISignatureDao signatureDao;

        /// <summary>
        /// 构造方法
        /// </summary>
        public SignatureBiz()
        {
            signatureDao = new SignatureDao();
        }

        #region
        /// <summary>
        /// 异步保存
        /// </summary>
        /// <param name="signatureInfo"></param>
        /// <returns></returns>
        public bool AsyncStore(SignatureInfo signatureInfo)
        {
            // True when the DAO's insert wrote at least one row.
            return signatureDao.Save(signatureInfo);
        }

        #endregion

        /// <summary>
        /// 上传正常签收信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public BodyResponse<object> NormalSignatureCheck(IDictionary<string, object> info, bool flag)
        {
            // When flag is false no request is made and null is returned, so callers must check
            // for null before reading the response.
            if (flag)
            {
                return SignatureServices.NormalSignatureCheck(info);
            }
            return null;
        }

        /// <summary>
        /// 上传异常签收信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public BodyResponse<object> AbnormalSignatureCheck(IDictionary<string, object> data, bool flag)
        {
            // Same rule as NormalSignatureCheck: a false flag returns null.
            if (flag)
            {
                return SignatureServices.AbnormalSignatureCheck(data);
            }
            return null;
        }


        /// <summary>
        /// 说明：上传签收成功的信息
        /// [最多50]
        /// </summary>
        /// <returns></returns>
        public IList<SignatureInfo> UploadSuccessSignInfo()
        {
            IList<SignatureInfo> list = FrmSignature.ScanedList;

            // Reads the in-memory scanned list, not the database; with 120 matching records only
            // the first 50 are sent and the rest wait for later calls.
            List<SignatureInfo> resultList = list?.Where(p => p.UploadStatus == 1 && p.ContactResult == "正常签收")?.Take(50)?.ToList();

            if (resultList?.Count > 0)
            {
                IList<SignatureInfo> signlist = SignatureServices.UploadSucessSignInfo(resultList);
                // The server's returned list, not resultList, is what gets written locally, so the
                // stored upload fields come from the server's reply.
                signatureDao.Update(signlist);
                return resultList;
            }
            return new List<SignatureInfo>();
        }

        /// <summary>
        /// 说明：上传异常签收的信息
        /// [最多50]
        /// </summary>
        /// <returns></returns>
        public IList<SignatureInfo> UploadFailSignInfo()
        {
            IList<SignatureInfo> list = FrmSignature.ScanedList;
            // Same selection as the normal upload, but only records marked as exception sign-offs,
            // still capped at 50.
            List<SignatureInfo> resultList = list?.Where(p => p.UploadStatus == 1 && p.ContactResult == "异常签收")?.Take(50)?.ToList();
            if (resultList?.Count > 0)
            {
                IList<SignatureInfo> signlist = SignatureServices.UploadFailSignInfo(resultList);
                signatureDao.Update(signlist);
                return resultList;
            }
            return new List<SignatureInfo>();
        }

    }
}
