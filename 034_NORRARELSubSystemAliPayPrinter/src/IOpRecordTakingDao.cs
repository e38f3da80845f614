using System.Collections.Generic;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.AliPayPrinter
{
    /// <summary>
    /// 揽件数据库访问层
    /// </summary>
    public interface IOpRecordTakingDao
    {
        /// <summary>
        /// 插入揽件信息
        /// </summary>
        /// <param name="entity">实体信息</param>
        bool Insert(NewOpRecordTakingInfo entity);
        /// <summary>
        /// 修改揽件
        /// </summary>
        /// <param name="entity">实体信息</param>
        void Update(IList<NewOpRecordTakingInfo> entity);
        /// <summary>
        /// 修改揽件
        /// </summary>
        /// <param name="entity">实体信息</param>
        void Update(NewOpRecordTakingInfo entity);
        /// <summary>
        /// 揽件是否存在校验
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns></returns>
        bool ExistWaybillNo(string waybillNo);
        /// <summary>
        /// 获取揽件（改造前）
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo);
        /// <summary>
        /// 删除揽件
        /// </summary>
        /// <param name="entity">实体</param>
        void Delete(NewOpRecordTakingInfo entity);
        /// <summary>
        /// 根据游标关键字批量插入揽件数据
        /// </summary>
        /// <param name="list">需要批量保存的揽件数据</param>
        bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list);

    }
}
