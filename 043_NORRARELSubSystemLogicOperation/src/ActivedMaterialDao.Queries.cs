/*
 * Reads and writes material records in the local SubSystemOP.db table, with each call opening its
 * own client and disposing it. Queries load the whole table, then filter and page it in memory
 * through DaoCriterion, so totals are counted on the filtered rows before paging. The sno
 * overloads also keep only rows whose number range holds the given number. Update and Delete find
 * their row by ActivedMaterialId.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Data.Model;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Criterion;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 激活物料数据访问：本地操作库 SubSystemOP.db 的 ActivedMaterialInfo 表，以 ActivedMaterialId 识别记录
    /// </summary>
    public partial class ActivedMaterialDao
    {
        private const string DbName = "SubSystemOP.db";

        private static List<ActivedMaterialInfo> FindAll(PageCriterion<ActivedMaterialCriterion> criterion)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                return DaoCriterion.Filter(db.Queryable<ActivedMaterialInfo>().ToList(), criterion);
            }
        }

        /// <summary>
        /// 号段（StartNo 至 EndNo）包含单号 sno 的物料
        /// </summary>
        private static List<ActivedMaterialInfo> FindBySno(string sno, PageCriterion<ActivedMaterialCriterion> criterion)
        {
            // The compare is ordinal and inclusive, and sno must have StartNo's length, so
            // equal-length digit strings order as numbers. For example, the range 1000 to 1999
            // holds 1500 and 1999 but not 15000.
            return FindAll(criterion).Where(m => m.StartNo != null && m.EndNo != null && sno.Length == m.StartNo.Length
                && string.CompareOrdinal(m.StartNo, sno) <= 0 && string.CompareOrdinal(sno, m.EndNo) <= 0).ToList();
        }

        public PageData<ActivedMaterialInfo> FindActivedMaterialData(PageCriterion<ActivedMaterialCriterion> criterion)
        {
            var rows = FindAll(criterion);
            // TotalCount is the number of filtered rows, and the page holds at most PageSize of
            // them.
            return new PageData<ActivedMaterialInfo> { Data = DaoCriterion.Page(rows, criterion), TotalCount = rows.Count };
        }

        public IList<ActivedMaterialInfo> FindActivedMaterialData(string sno, PageCriterion<ActivedMaterialCriterion> criterion)
        {
            // Returns only the page; CountData with the same sno gives the total.
            return DaoCriterion.Page(FindBySno(sno, criterion), criterion);
        }

        public int CountData(PageCriterion<ActivedMaterialCriterion> criterion)
        {
            return FindAll(criterion).Count;
        }

        public int CountData(string sno, PageCriterion<ActivedMaterialCriterion> criterion)
        {
            return FindBySno(sno, criterion).Count;
        }

        public void Insert(ActivedMaterialInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                db.Insertable(entity).ExecuteCommand();
            }
        }

        public void Update(ActivedMaterialInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                db.Updateable(entity).Where(m => m.ActivedMaterialId == entity.ActivedMaterialId).ExecuteCommand();
            }
        }

        public void Delete(ActivedMaterialInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Only the Id of entity is used, so its other fields need not match.
                db.Deleteable<ActivedMaterialInfo>(m => m.ActivedMaterialId == entity.ActivedMaterialId).ExecuteCommand();
            }
        }
    }
}
