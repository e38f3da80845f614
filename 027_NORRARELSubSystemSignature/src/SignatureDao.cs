/*
 * Stores sign-off records in the local SubSystemOP.db database through SqlSugar. Each method opens
 * its own client from SqlSugarClientFactory and disposes it when done, so no connection or
 * transaction spans two calls.
 */
using SqlSugar;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 对象签收到操作类
    /// </summary>
    public class SignatureDao : ISignatureDao
    {
        /// <summary>
        /// 异步保存
        /// </summary>
        /// <param name="signatureInfo"></param>
        /// <returns></returns>
        public bool Save(SignatureInfo signatureInfo)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Counts as saved only when the insert affects more than zero rows.
                return db.Insertable(signatureInfo).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        /// <param name="signatureInfo"></param>
        /// <returns></returns>
        public IList<SignatureInfo> FindList(SignatureInfo signatureInfo)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Only records with DeleteTag 0 are returned, and the query applies no other
                // filter.
                IList<SignatureInfo> resultList = db.Queryable<SignatureInfo>().Where(p => p.DeleteTag == 0).ToList();

                return resultList;

            }
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="info"></param>
        public void Delete(SignatureInfo info)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Physically removes the row keyed by info.Id, unlike the DeleteTag filter used
                // when reading.
                db.Deleteable<SignatureInfo>().In(info.Id).ExecuteCommand();
            }
        }

        /// <summary>
        /// 更新列表的状态信息
        /// </summary>
        /// <param name="list"></param>
        public void Update(IList<SignatureInfo> list)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Rows are matched by primary key and only these five columns are written, so
                // other stored fields keep their values; the upload methods rely on this to save
                // the server's status, result and DeleteTag.
                db.Updateable(list.ToArray()).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.AuxOpCode,
                    it.DeleteTag
                }).ExecuteCommand();
            }
        }
    }
}
