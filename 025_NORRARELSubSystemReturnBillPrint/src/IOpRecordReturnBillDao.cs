/*
 * Declares the storage contract for return-bill operation records, keyed by waybill number.
 * Inserts report success as a bool, while updates and deletes return nothing.
 */
using SqlSugar;
using System.Collections;
using System.Collections.Generic;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.ReturnBillPrinter
{
    /// <summary>
    /// GetList returns a list for one waybill number, so the contract allows several records per
    /// number, whereas ExistWaybillNo only answers whether any exists.
    /// </summary>
    public interface IOpRecordReturnBillDao
    {
        /// <summary>
        /// 插入操作记录
        /// </summary>
        bool Insert(OpRecordReturnBillDO entity);

        /// <summary>
        /// 批量插入
        /// </summary>
        bool BatchInsert(IList<OpRecordReturnBillDO> list);

        /// <summary>
        /// 更新操作记录
        /// </summary>
        void Update(OpRecordReturnBillDO entity);

        /// <summary>
        /// 批量更新
        /// </summary>
        void BatchUpdate(IList<OpRecordReturnBillDO> entity);

        /// <summary>
        /// 查询是否存在
        /// </summary>
        bool ExistWaybillNo(string waybillNo);

        /// <summary>
        /// 获取列表
        /// </summary>
        IList<OpRecordReturnBillDO> GetList(string waybillNo);

        /// <summary>
        /// 删除操作记录
        /// </summary>
        void Delete(OpRecordReturnBillDO entity);
    }
}
