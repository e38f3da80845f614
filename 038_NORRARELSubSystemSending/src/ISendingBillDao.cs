/*
 * Defines the local storage contract for delivery data kept on the desk. Single delivery records
 * can be added, found through an expression over BillSendingInfo, and updated. One-click records
 * can be cleared, stored or added in bulk, and read back or counted by station, a set of employee
 * codes and an upload status. They can also be updated by waybill, id or employee, deleted by ids,
 * and summarized as groups for display. SqlSugar is imported for the implementation side.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Service.Contract.Model;
using SqlSugar;

namespace NORRAREL.SubSystem.Sending
{
    public interface ISendingBillDao
    {
        /// <summary>
        /// 保存单个派件信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        bool AddSendingBillInfo(BillSendingInfo info);

        /// <summary>
        /// 清空一键派件数据
        /// </summary>
        void ClearOneKeyBillTable();

        /// <summary>
        /// 保存一键派件数据
        /// </summary>
        /// <param name="sealInfo"></param>
        /// <returns></returns>
        bool StoreOneKeyInfo(List<OneKeyBillSendingInfo> sealInfo);

        /// <summary>
        /// 根据人员获取一键派件中需要扫描的数据
        /// </summary>
        /// <param name="info"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        List<OneKeyBillSendingInfo> GetOneKeyBillSending(OneKeyBillSendingInfo info, int flag);

        /// <summary>
        /// 根据网点+工号+uploadstatus查询集合
        /// </summary>
        /// <param name="orgCode"></param>
        /// <param name="empCode"></param>
        /// <param name="uploadStatus"></param>
        /// <returns></returns>
        List<OneKeyBillSendingInfo> GetOneKeyBillSendingList(string orgCode, string[] empCode, int uploadStatus);

        /// <summary>
        /// Uses the same filter as GetOneKeyBillSendingList but returns only how many records
        /// match; the employee code array lets one call cover several employees.
        /// </summary>
        int GetOneKeyBillSendingCount(string orgCode, string[] empCode, int uploadStatus);

        void DeleteByIds(string[] ids);

        /// <summary>
        /// （单个）派件查询
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        BillSendingInfo GetSendingBillInfos(Expression<System.Func<BillSendingInfo, bool>> where);

        /// <summary>
        /// 更新派件信息
        /// </summary>
        /// <param name="sendInfo"></param>
        void Update(BillSendingInfo sendInfo);

        /// <summary>
        /// 批量新增一键派件信息
        /// </summary>
        /// <param name="sources"></param>
        /// <returns></returns>
        bool AddSendingInfos(List<OneKeyBillSendingInfo> sources);

        /// <summary>
        /// Applies the values in sendingInfo to every record whose waybill number is in the given
        /// array.
        /// </summary>
        void UpdateSendingByWayBill(string[] wayBills, OneKeyBillSendingInfo sendingInfo);

        void UpdateSendingByEmpCode(OneKeyBillSendingInfo sendingInfo, string empCode);
        
        void UpdateSendingById(OneKeyBillSendingInfo sendingInfo);

        /// <summary>
        /// Applies sendingInfo to each record whose id is in the array, so one call can update a
        /// selection.
        /// </summary>
        void UpdateSendingByIdArray(string[] ids, OneKeyBillSendingInfo sendingInfo);

        /// <summary>
        /// Returns display summaries grouped by station; the overload below groups by employee
        /// within one station.
        /// </summary>
        List<SendDisplay> GetSendGroupByOrgCodeList();

        List<SendDisplay> GetSendGroupByEmpCodeList(string orgCode);
    }
}
