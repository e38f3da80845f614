/*
 * Persists StartCarInfo rows in the local SubSystemOP.db database through SqlSugar. Each method
 * opens its own client and disposes it, so no connection or transaction spans two calls. Every
 * query is limited to OpCode "169", and most lookups also require AuxOpCode "NEW". The business
 * layer calls these methods to store, check, update and delete records.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Service.Contract.Model;
using NORRAREL.SubSystem.Mdm.Client;

namespace NORRAREL.SubSystem.SolutionCar
{
    public class SolutionCarDao : ISolutionCarDao
    {
        public bool Store(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Insertable(soluCarInfo).ExecuteCommand() > 0;
            }
        }

        public IList<StartCarInfo> FindList(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The caller supplies only the UploadStatus to match. Its other fields are
                // ignored.
                return db.Queryable<StartCarInfo>().Where(m => m.UploadStatus == soluCarInfo.UploadStatus && m.AuxOpCode == "NEW" && m.OpCode == 169.ToString()).ToList();
            }
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Loads all matching rows and then counts them, so any count above zero means the
                // waybill is already recorded.
                var result = db.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == 169.ToString()).ToList();
                if (result.Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        public void UpdateBatch(IList<StartCarInfo> list)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Only these four columns are written, so a row's other stored fields are left
                // unchanged.
                db.Updateable(list.ToArray()).UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
        }

        public void Update(StartCarInfo info)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                db.Updateable(info).UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
        }

        public void Delete(StartCarInfo soluCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Removes every op-169 row for the waybill, whatever its AuxOpCode or upload
                // status, and not just the row that was passed in.
                db.Deleteable<StartCarInfo>().Where(m => m.WaybillNo == soluCarInfo.WaybillNo && m.OpCode == 169.ToString()).ExecuteCommand();
            }
        }


        public IList<StartCarInfo> SolutionCarInfoList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns only rows with UploadStatus 2, newest CreateTime first. This is the
                // status the upload flow does not select.
                return db.Queryable<StartCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.UploadStatus == 2 && m.OpCode == 169.ToString()).OrderBy("CreateTime desc").ToList();
            }
        }

        public StartCarInfo FindSolutionCarInfobyNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // If several rows match, only the first one returned is used.
                return db.Queryable<StartCarInfo>().First(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == 169.ToString());
            }
        }

    }
}
