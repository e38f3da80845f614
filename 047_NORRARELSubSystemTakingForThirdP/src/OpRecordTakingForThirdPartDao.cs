/*
 * Reads and writes NewOpRecordTakingInfo rows in the local SubSystemOP.db store through SqlSugar.
 * Each method gets its own client from SqlSugarClientFactory and disposes it before returning, so
 * no connection is shared between calls. Both queries look only at rows whose AuxOpCode is "NEW",
 * and the single-entity Update wraps its argument in an array and reuses the list overload.
 */
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingForThirdPart
{
    /// <summary>
    /// 揽件本地库（SubSystemOP.db）访问
    /// </summary>
    public class OpRecordTakingForThirdPartDao : IOpRecordTakingForThirdPartDao
    {
        public bool Insert(NewOpRecordTakingInfo entity)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Insertable(entity).ExecuteCommand() > 0;
            }
        }

        public void Update(IList<NewOpRecordTakingInfo> entity)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Only these four columns are written, so other changed fields on the entities are
                // not saved.
                db.Updateable(entity.ToArray()).UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
        }

        public void Update(NewOpRecordTakingInfo entity)
        {
            Update(new[] { entity });
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The "310" filter applies here only; the list query below returns NEW rows of any
                // op code.
                return db.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "310").ToList().Count > 0;
            }
        }

        public IList<NewOpRecordTakingInfo> OpRecordTakingInfoList(string waybillNo)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Queryable<NewOpRecordTakingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo).OrderBy("CreateTime desc").ToList();
            }
        }

        public void Delete(NewOpRecordTakingInfo entity)
        {
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Matches on waybill number alone, so rows for that waybill are removed whatever
                // their AuxOpCode.
                db.Deleteable<NewOpRecordTakingInfo>().Where(m => m.WaybillNo == entity.WaybillNo).ExecuteCommand();
            }
        }

        public bool AddTakingInfoList(IList<NewOpRecordTakingInfo> list)
        {
            // An empty list counts as success without opening the database.
            if (list.Count == 0)
                return true;
            using (SqlSugarClient db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Insertable(list.ToList()).ExecuteCommand() == list.Count;
            }
        }
    }
}
