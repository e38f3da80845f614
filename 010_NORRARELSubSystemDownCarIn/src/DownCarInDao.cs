/*
 * Reads and writes the inbound-unloading scans in the OpRecordDownCarIn table of the local
 * SubSystemOP.db through SqlSugar, one client per call. Lookups consider only rows with AuxOpCode
 * "NEW"; the container's main rows carry OpCode "170" and the parcels "171".
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarIn
{
    /// <summary>
    /// Each method opens and disposes its own client, so no connection or transaction spans two
    /// calls; BatchDelete and UpdateMain therefore commit call by call.
    /// </summary>
    public class DownCarInDao : IDownCarInDao
    {
        private const string DbName = "SubSystemOP.db";

        /// <summary>
        /// True when the insert reports at least one affected row.
        /// </summary>
        public bool Store(DownCarInInfo downInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                return db.Insertable(downInfo).ExecuteCommand() > 0;
            }
        }

        public IList<DownCarInInfo> FindList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Returns main and parcel rows alike, because OpCode is not filtered.
                return db.Queryable<DownCarInInfo>().Where(m => m.WaybillNo == waybillNo && m.AuxOpCode == "NEW").ToList();
            }
        }

        public DownCarInInfo FindDownCarInInfoByNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // First yields null when no NEW row has this waybill number; with several matches,
                // no order is set here.
                return db.Queryable<DownCarInInfo>().First(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo);
            }
        }

        public void Delete(DownCarInInfo downInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Matches on WaybillNo alone, so every row with that number is removed, whatever
                // its OpCode or AuxOpCode, not only the row passed in.
                db.Deleteable<DownCarInInfo>().Where(m => m.WaybillNo == downInfo.WaybillNo).ExecuteCommand();
            }
        }

        /// <summary>
        /// Opens one client per element through Delete; an empty list does nothing.
        /// </summary>
        public void BatchDelete(IList<DownCarInInfo> list)
        {
            foreach (var downInfo in list)
            {
                Delete(downInfo);
            }
        }

        public void Update(IList<DownCarInInfo> list)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Writes only the four upload columns; with no Where here, SqlSugar matches each
                // element by the entity's primary key.
                db.Updateable(list.ToArray()).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        public IList<DownCarInInfo> DownCarInMainInfo(DownCarInInfo downCarInInfo)
        {
            // Delegates to UpCarMainInfo; only ContainerNo of the argument is read.
            return UpCarMainInfo(downCarInInfo);
        }

        public void UpdateMain(DownCarInInfo downCarInInfo)
        {
            // Wraps the single row so it goes through the same four-column update.
            Update(new List<DownCarInInfo> { downCarInInfo });
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Counts only parcel rows, so a container's main row never counts as a scanned
                // waybill.
                return db.Queryable<DownCarInInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "171").ToList().Count > 0;
            }
        }

        public IList<DownCarInInfo> UpCarMainInfo(DownCarInInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Only ContainerNo of the argument is used; the list is empty, not null, when
                // nothing matches.
                return db.Queryable<DownCarInInfo>().Where(m => m.AuxOpCode == "NEW" && m.ContainerNo == entity.ContainerNo && m.OpCode == "170").ToList();
            }
        }
    }
}
