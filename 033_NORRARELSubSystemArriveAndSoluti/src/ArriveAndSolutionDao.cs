/*
 * Reads and writes StartCarInfo rows in the SubSystemOP.db database through SqlSugar, each method
 * opening its own client and disposing it when done. Queries are scoped to rows with OpCode "160"
 * and the business type text, and most also require AuxOpCode "NEW". The Biz layer stores scans
 * here, checks duplicates, records upload results in batches and deletes rows after the server
 * agrees.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.ArriveAndSolution
{
    public class ArriveAndSolutionDao : IArriveAndSolutionDao
    {
        private const string dbFileName = "SubSystemOP.db";

        /// <summary>
        /// 插入到解合一数据
        /// </summary>
        /// <param name="soluCarInfo">到解合一数据实体类</param>
        public bool Store(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // True when the insert affected at least one row.
                return db.Insertable(soluCarInfo).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 根据上传状态查询到解合一数据
        /// </summary>
        /// <param name="soluCarInfo">到解合一数据实体类</param>
        /// <returns>到解合一数据实体类集合</returns>
        public IList<StartCarInfo> FindList(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // Only UploadStatus is taken from the argument; all other filter values are fixed.
                return db.Queryable<StartCarInfo>().Where(m => m.UploadStatus == soluCarInfo.UploadStatus
                   && m.AuxOpCode == "NEW"
                   && m.OpCode == "160"
                   && m.BusinessTypeCode == "到解合一").ToList();
            }
        }

        /// <summary>
        /// 检查运单是否已经扫描输入操作
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>true 已经操作  false 没有操作过</returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // Status is not filtered, so a waybill counts as scanned whether pending or
                // uploaded; the whole match list is loaded just to test its count.
                var list = db.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW"
                    && m.WaybillNo == waybillNo
                    && m.OpCode == "160"
                    && m.BusinessTypeCode == "到解合一").ToList();
                if (list.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 批量操作更新（平滑过渡用的批量操作）
        /// </summary>
        /// <param name="list">到解合一数据实体类集合</param>
        public void UpdateBatch(IList<StartCarInfo> list)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // SqlSugar matches each entity by primary key and writes only these four columns,
                // leaving other columns untouched; a null list throws in ToArray.
                db.Updateable(list.ToArray()).UpdateColumns(it => new
                { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 更新到解合一数据
        /// </summary>
        /// <param name="info">到解合一数据实体类</param>
        public void Update(StartCarInfo info)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // Same four-column update as UpdateBatch, for a single row.
                db.Updateable(info).UpdateColumns(it => new
                { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 根据运单号，操作类型代码、业务类型删除数据
        /// </summary>
        /// <param name="soluCarInfo">到解合一数据实体类</param>
        public void Delete(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // No AuxOpCode or status filter: every row for this waybill with these codes is
                // removed, uploaded ones included.
                db.Deleteable<StartCarInfo>().Where(m => m.WaybillNo == soluCarInfo.WaybillNo
                    && m.OpCode == "160"
                    && m.BusinessTypeCode == "到解合一").ExecuteCommand();
            }
        }

        /// <summary>
        /// 获取运单列表 
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        /// <returns>数据实体类集合</returns>
        public IList<StartCarInfo> ArriveAndSolutionInfoList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(dbFileName))
            {
                // Rows with UploadStatus 2 for one waybill, newest CreateTime first; an unknown
                // waybill gives an empty list.
                return db.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW"
                   && m.WaybillNo == waybillNo
                   && m.UploadStatus == 2
                   && m.OpCode == "160"
                   && m.BusinessTypeCode == "到解合一").OrderBy("CreateTime desc").ToList();
            }
        }
    }
}
