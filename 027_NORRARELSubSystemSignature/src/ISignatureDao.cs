using System.Collections.Generic;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Signature
{
    /// <summary>
    /// 签收数据接口
    /// </summary>
    public interface ISignatureDao
    {
        /// <summary>
        /// 保存签收数据
        /// </summary>
        /// <returns></returns>
        bool Save(SignatureInfo signatureInfo);

        /// <summary>
        /// 查找签收数据
        /// </summary>
        /// <returns></returns>
        IList<SignatureInfo> FindList(SignatureInfo signatureInfo);

        /// <summary>
        /// 删除签收数据
        /// </summary>
        /// <param name="info"></param>
        void Delete(SignatureInfo info);

        /// <summary>
        /// 编辑签收数据
        /// </summary>
        /// <param name="list"></param>
        void Update(IList<SignatureInfo> list);
    }
}
