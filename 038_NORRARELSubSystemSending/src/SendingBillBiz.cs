/*
 * Passes dispatch requests straight through to one DAO, which reads and writes waybill records in
 * local storage. Through it the class saves single bills and one-key batches, queries and counts
 * them by branch, courier and upload status, reassigns couriers, records upload results and
 * deletes rows. Apart from the empty-list guard on AddSendingInfos, each method forwards its
 * arguments unchanged and returns whatever the DAO returns. Rules about duplicates, row limits and
 * status values therefore live in the DAO. A SendingBillBiz must be constructed before any method
 * is called, because only the constructor sets the DAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    public class SendingBillBiz
    {
        /// <summary>
        /// The field is static, so all instances share one DAO, and each new instance replaces it
        /// with a fresh SendingBillDao.
        /// </summary>
        static ISendingBillDao sendingBillDao;
        public SendingBillBiz()
        {
            sendingBillDao = new SendingBillDao();
        }

        /// <summary>
        /// Empties the whole one-key table for every branch and courier, since no filter is passed.
        /// </summary>
        public void ClearOneKeyBillTable()
        {
            sendingBillDao.ClearOneKeyBillTable();
        }


        /// <summary>
        /// 添加后送派件表单信息
        /// </summary>
        /// <param name="info">派件信息</param>
        /// <returns>true：添加成功;false:添加失败</returns>
        public bool AddSendingBillInfo(BillSendingInfo info)
        {
            return sendingBillDao.AddSendingBillInfo(info);
        }

        /// <summary>
        /// 保存后台下载一键发件信息
        /// </summary>
        /// <param name="sealInfo"></param>
        /// <returns></returns>
        public bool StoreOneKeyInfo(List<OneKeyBillSendingInfo> sealInfo)
        {
            // Plain insert: rows that already exist for the same waybill numbers are kept, so
            // storing the same download twice leaves duplicate rows, unlike AddSendingInfos.
            return sendingBillDao.StoreOneKeyInfo(sealInfo);
        }

        /// <summary>
        /// 查询待发件记录信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public List<OneKeyBillSendingInfo> GetOneKeyBillSending(OneKeyBillSendingInfo info, int flag)
        {
            // flag picks the filter: 0 has no courier, 1 has a non-null courier, 2 is one courier,
            // 3 is all rows, 4 is one courier at status 1, 5 is status 4, and any other value
            // filters by branch; info is read only for 2, 4 and the branch case.
            return sendingBillDao.GetOneKeyBillSending(info, flag);
        }

        /// <summary>
        /// 获取一键发件发件列表
        /// </summary>
        /// <param name="orgCode"></param>
        /// <param name="empCode"></param>
        /// <param name="uploadStatus"></param>
        /// <returns></returns>
        public List<OneKeyBillSendingInfo> GetOneKeyBillSendingList(string orgCode, string[] empCode, int uploadStatus)
        {
            // Returns at most 200 rows; GetOneKeyBillSendingCount applies the same filter without
            // that limit, so comparing the two shows whether more rows remain.
            return sendingBillDao.GetOneKeyBillSendingList(orgCode, empCode, uploadStatus);
        }

        /// <summary>
        /// 获取一键发件发件数量
        /// </summary>
        /// <param name="orgCode"></param>
        /// <param name="empCode"></param>
        /// <param name="uploadStatus"></param>
        /// <returns></returns>
        public int GetOneKeyBillSendingCount(string orgCode, string[] empCode, int uploadStatus)
        {
            return sendingBillDao.GetOneKeyBillSendingCount(orgCode, empCode, uploadStatus);
        }

        /// <summary>
        /// 派件完成后，修改后送派件表记录
        /// </summary>
        /// <param name="wayBills"></param>
        /// <param name="sendingInfo"></param>
        public void UpdateSendingByWayBill(string[] wayBills, OneKeyBillSendingInfo sendingInfo)
        {
            // Copies the courier and branch columns from sendingInfo onto every row whose waybill
            // number is in wayBills; its other fields are not written.
            sendingBillDao.UpdateSendingByWayBill(wayBills, sendingInfo);
        }

        /// <summary>
        /// 修改后台下载待发件记录信息
        /// </summary>
        /// <param name="sendingInfo"></param>
        /// <param name="empCode"></param>
        /// <returns></returns>
        public void UpdateSendingByEmpCode(OneKeyBillSendingInfo sendingInfo, string empCode)
        {
            sendingBillDao.UpdateSendingByEmpCode(sendingInfo, empCode);
        }

        /// <summary>
        /// 获取派件发件汇总列表
        /// </summary>
        /// <returns></returns>
        public  List<SendDisplay> GetSendGroupByOrgCodeList()
        {
            return sendingBillDao.GetSendGroupByOrgCodeList();
        }

        /// <summary>
        /// 根据部门编码查询下载数据情况
        /// </summary>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public List<SendDisplay> GetSendGroupByOrgCodeList(string orgCode)
        {
            // Although it shares the overload name, this one returns per-courier totals inside the
            // given branch, not per-branch totals.
            return sendingBillDao.GetSendGroupByEmpCodeList(orgCode);
        }

        /// <summary>
        /// 根据派件的主键Id修改记录信息
        /// </summary>
        /// <param name="sendingInfos"></param>
        /// <returns></returns>
        public void UpdateSendingById(OneKeyBillSendingInfo sendingInfos)
        {
            sendingBillDao.UpdateSendingById(sendingInfos);
        }

        /// <summary>
        /// 根据派件的主键Id修改记录信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="sendingInfos"></param>
        /// <returns></returns>
        public void UpdateSendingByIdArray(string[] ids, OneKeyBillSendingInfo sendingInfos)
        {
            // Writes one upload status, result and time from sendingInfos onto every row whose Id
            // is in ids, so a single outcome can be applied to a whole batch.
            sendingBillDao.UpdateSendingByIdArray(ids, sendingInfos);
        }

        /// <summary>
        /// 根据主键Id删除记录信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public void DeleteSendingBillByIds(string[] ids)
        {
            sendingBillDao.DeleteByIds(ids);
        }


        public BillSendingInfo GetSendingBillInfos(Expression<Func<BillSendingInfo, bool>> where)
        {
            return sendingBillDao.GetSendingBillInfos(where);
        }


        /// <summary>
        /// 修改派件主表
        /// </summary>
        /// <param name="sendInfo"></param>
        public void Update(BillSendingInfo sendInfo)
        {
            sendingBillDao.Update(sendInfo);
        }

        /// <summary>
        ///添加待发送件信息
        /// </summary>
        /// <param name="sources"></param>
        /// <returns></returns>
        public bool AddSendingInfos(List<OneKeyBillSendingInfo> sources)
        {
            // A null or empty list returns false before any storage is opened, so the DAO never
            // receives an empty batch from here.
            if (sources == null || sources.Count < 1)
            {
                return false;
            }
            return sendingBillDao.AddSendingInfos(sources);
        }


    }
}
