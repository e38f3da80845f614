/*
 * Stores dispatch records in the local SQLite file SubSystemOP.db through SqlSugar: single bills
 * in BillSendingInfo and downloaded batches in OneKeyBillSendingInfo. Every method opens its own
 * client from SqlSugarClientFactory and disposes it on return, so no connection or transaction
 * spans two calls. Inserts that must keep one row per waybill first delete old rows with the same
 * waybill number. All column updates go through UpdateBatch, which writes only the chosen columns
 * onto rows that match a predicate. The branch and courier summaries are raw SQL that count all
 * rows, plus the rows at upload status 2 and at status 4.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.Sending
{
    /// <summary>
    /// 派件表单服务类
    /// </summary>
    public class SendingBillDao: ISendingBillDao
    {
        #region 表单

        /// <summary>
        /// 添加单件派件服务单
        /// </summary>
        /// <param name="info">派件服务单信息</param>
        /// <returns>true：添加成功;false:添加失败</returns>
        public bool AddSendingBillInfo(BillSendingInfo info)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Deleting any row with the same waybill number before the insert keeps at most
                // one record per waybill, so saving a bill twice replaces it instead of
                // duplicating it.
                sugarDao.Deleteable<BillSendingInfo>(m => m.WaybillNo == info.WaybillNo).ExecuteCommand();
                return sugarDao.Insertable(info).ExecuteCommand() > 0;
            }
        }

        #endregion


        #region  运单

        /// <summary>
        /// 清空一键发件表
        /// </summary>
        public void ClearOneKeyBillTable()
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Deletes every one-key row with no condition.
                sugarDao.Deleteable<OneKeyBillSendingInfo>().ExecuteCommand();
                sugarDao.SqlQueryable<OneKeyBillSendingInfo>("VACUUM;");
            }
        }


        /// <summary>
        /// 保存后台下载一键发件信息
        /// </summary>
        /// <param name="sealInfo"></param>
        /// <returns></returns>
        public bool StoreOneKeyInfo(List<OneKeyBillSendingInfo> sealInfo)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns true when at least one row was inserted; existing rows with the same
                // waybill numbers are left in place.
                return sugarDao.Insertable(sealInfo).ExecuteCommand() > 0;
            }
        }


        /// <summary>
        /// 查询待发件记录信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public List<OneKeyBillSendingInfo> GetOneKeyBillSending(OneKeyBillSendingInfo info, int flag)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                switch (flag)
                {
                    case 0:
                        // Treats a null and an empty EmpCode alike as no courier assigned.
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(" EmpCode is null or EmpCode ='' ").ToList();

                    case 1:
                        // Only null is excluded here, so rows with an empty EmpCode appear in both
                        // the flag 0 and the flag 1 results.
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(" EmpCode is not null ").ToList();

                    case 2:
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m => m.EmpCode == info.EmpCode).ToList();

                    case 3:
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().ToList();


                    case 4:
                        // One courier's rows that are still at UploadStatus 1.
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m => m.EmpCode == info.EmpCode&&m.UploadStatus == 1).ToList();
                    case 5:
                        // All rows at status 4, the value that the summary queries count as
                        // failed.
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m =>m.UploadStatus == 4).ToList();

                    default:
                        // Every flag outside 0 to 5, negative values included, ends up here and
                        // filters by info.OrgCode.
                        return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m => m.OrgCode == info.OrgCode).ToList();
                }
            }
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
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // A row must match the branch and the status and have its EmpCode in the array.
                // There is no ordering, so the query does not fix which 200 rows come back. With
                // 350 matching rows this returns 200, while the count method returns 350.
                return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m => m.OrgCode == orgCode && m.UploadStatus == uploadStatus && empCode.Contains(m.EmpCode)).Take(200).ToList();
            }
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
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Uses the same filter as GetOneKeyBillSendingList but without the 200-row limit.
                return sugarDao.Queryable<OneKeyBillSendingInfo>().Where(m => m.OrgCode == orgCode && m.UploadStatus == uploadStatus && empCode.Contains(m.EmpCode)).Count();
            }
        }

        /// <summary>
        /// 根据主键Id删除记录信息
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public void DeleteByIds(string[] ids)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Deletes, in one command, the rows whose primary key is among ids.
                sugarDao.Deleteable<OneKeyBillSendingInfo>().In(ids).ExecuteCommand();
            }
        }

        #endregion


        #region  基础通用方法



        /// <summary>
        /// 获取派件主表服务单
        /// </summary>
        /// <param name="where">查询条件</param>
        /// <returns>派件服务单</returns>
        public BillSendingInfo GetSendingBillInfos(Expression<Func<BillSendingInfo, bool>> where)
        {
            // No raw SQL is passed, so only the expression filters the rows.
            return FindByClause(where);
        }


        /// <summary>
        /// 通过表达式获取派件服务单
        /// </summary>
        /// <param name="predicate"></param>
        /// <returns></returns>
        public BillSendingInfo FindByClause(Expression<Func<BillSendingInfo, bool>> predicate, string sqlwhere = "", object parameters = null)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The raw sqlwhere and its parameters are added only when the text is not blank;
                // the predicate is applied by First, which returns the first matching bill.
                return sugarDao.Queryable<BillSendingInfo>()
                .WhereIF(!string.IsNullOrWhiteSpace(sqlwhere), sqlwhere, parameters).First(predicate);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sendInfo"></param>
        public void Update(BillSendingInfo sendInfo)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Matches the row by the entity's primary key and writes all of its mapped
                // columns.
                sugarDao.Updateable(sendInfo).ExecuteCommand();
            }
        }

        #endregion  基础通用方法


        /// <summary>
        ///添加待发送件信息
        /// </summary>
        /// <param name="sources"></param>
        /// <returns></returns>
        public bool AddSendingInfos(List<OneKeyBillSendingInfo> sources)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Collects the waybill numbers of the incoming batch so that old rows for them are
                // removed first; the new values then replace the old ones. Two entries with the
                // same waybill inside sources are both inserted, because the delete runs before
                // the insert.
                List<string> billNos = sources.Select(s => s.WaybillNo).ToList();
                sugarDao.Deleteable<OneKeyBillSendingInfo>(d =>billNos.Contains( d.WaybillNo)).ExecuteCommand();
                return sugarDao.Insertable(sources).ExecuteCommand()>0;
            }
        }


        /// <summary>
        /// 获取派件发件汇总列表
        /// </summary>
        /// <returns></returns>
        public List<SendDisplay> GetSendGroupByOrgCodeList()
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // In SQLite a comparison such as uploadStatus = 2 yields 1 or 0, so SUM counts the
                // matching rows. A branch whose statuses are 1, 2, 2 and 4 gives TotalNum 4,
                // SendNum 2 and SendFaildNum 1. Count(uploadStatus) skips rows with a null status,
                // and the outer filter drops groups without an orgCode.
                var pa = sugarDao.Ado.SqlQuery<SendDisplay>("select * from ( select orgCode,orgName, Count(uploadStatus) as TotalNum ,SUM(uploadStatus =2) as SendNum,SUM(uploadStatus =4) as SendFaildNum from onekeybillsending  group by orgcode) where orgCode is not null").ToList();

                return pa;
            }
        }

        /// <summary>
        /// 获取派件发件汇总列表
        /// </summary>
        /// <param name="orgCode"></param>
        /// <returns></returns>
        public List<SendDisplay> GetSendGroupByEmpCodeList(string orgCode)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Groups by courier over the whole table, then keeps only the groups of the
                // requested branch; orgCode is bound as a parameter rather than spliced into the
                // SQL text.
                var pa = sugarDao.Ado.SqlQuery<SendDisplay>("select * from ( select orgCode,orgName,empCode,empName,datoubi, Count(uploadStatus) as TotalNum ,SUM(uploadStatus =2) as SendNum,SUM(uploadStatus =4) as SendFaildNum from onekeybillsending  group by empCode) where orgCode =@orgCode", new { orgCode = orgCode }).ToList();

                return pa;
            }
        }

        /// <summary>
        /// 修改后台下载待发件记录信息
        /// </summary>
        /// <param name="sendingInfo"></param>
        /// <param name="empCode"></param>
        /// <returns></returns>
        public void UpdateSendingByEmpCode(OneKeyBillSendingInfo sendingInfo, string empCode)
        {

            // Copies the courier and branch columns from sendingInfo onto rows at UploadStatus 1
            // whose EmpCode passes the string Contains test against empCode; rows at any other
            // status keep their assignment.
            UpdateBatch(sendingInfo, o => new { EmpCode = o.EmpCode, EmpName = o.EmpName, OrgCode = o.OrgCode, OrgName = o.OrgName }, o => empCode.Contains(o.EmpCode) && o.UploadStatus == 1);
        }


        /// <summary>
        /// 根据派件的主键Id修改记录信息
        /// </summary>
        /// <param name="sendingInfo"></param>
        /// <returns></returns>
        public void UpdateSendingById(OneKeyBillSendingInfo sendingInfo)
        {
            // The selector is built from sendingInfo.Id, so the same entity supplies both the new
            // upload values and the rows they go to.
            UpdateBatch(sendingInfo, o => new { UploadStatus = o.UploadStatus, UploadResult = o.UploadResult, UploadTime = o.UploadTime }, o => sendingInfo.Id.Contains(o.Id));
        }

        /// <summary>
        /// 根据派件的主键Id修改记录信息
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="sendingInfo"></param>
        /// <returns></returns>
        public void UpdateSendingByIdArray(string[] ids, OneKeyBillSendingInfo sendingInfo)
        {
            // Sets the same three upload columns as UpdateSendingById but picks rows from an
            // explicit id array; the count from UpdateBatch is discarded.
            UpdateBatch(sendingInfo, o => new { UploadStatus = o.UploadStatus, UploadResult = o.UploadResult, UploadTime = o.UploadTime }, o => ids.Contains(o.Id));
        }

        /// <summary>
        /// 派件完成后，修改后送派件表记录
        /// </summary>
        /// <param name="wayBills"></param>
        /// <param name="sendingInfo"></param>
        public void UpdateSendingByWayBill(string[] wayBills, OneKeyBillSendingInfo sendingInfo)
        {
            // Upload status is not checked, so rows that were already uploaded are reassigned as
            // well.
            UpdateBatch(sendingInfo, o =>new { EmpCode = o.EmpCode,EmpName=o.EmpName,OrgCode=o.OrgCode,OrgName=o.OrgName }, o => wayBills.Contains(o.WaybillNo));
        }


        /// <summary>
        /// 根据实体更新符合条件的记录，条件没有传时更新所有
        /// 返回成功更新的记录数
        /// </summary>
        /// <param name="newObj">要更新的实体</param>
        /// <param name="updateColumns"></param>
        /// <param name="where">更新条件表达式</param>
        /// <returns></returns>
        public int UpdateBatch(OneKeyBillSendingInfo newObj, Expression<Func<OneKeyBillSendingInfo, object>> updateColumns, Expression<Func<OneKeyBillSendingInfo, bool>> where = null)
        {
            using (var sugarDao = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // UpdateColumns limits the SET clause to the members named in the anonymous type;
                // every other value in newObj is ignored.
                var op = sugarDao.Updateable(newObj).UpdateColumns(updateColumns);
                // Without a predicate, every row in the table gets the chosen columns.
                if (where != null)
                {
                    op = op.Where(where);
                }
                // Returns the number of rows changed, which is 0 when nothing matched.
                return op.ExecuteCommand();
            }
        }
    }
}
