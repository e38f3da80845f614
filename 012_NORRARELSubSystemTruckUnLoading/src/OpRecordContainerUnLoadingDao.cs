/*
 * Reads and writes the outbound-unloading scans in the OpRecordArrivalDownCar table of the local
 * SubSystemOP.db through SqlSugar, one client per call. The table has no primary key, so updates
 * and deletes match rows by Id. Lookups consider only rows with AuxOpCode "NEW"; the container's
 * main rows carry OpCode "170" and the parcels "171".
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckUnLoading
{
    public class OpRecordContainerUnLoadingDao : IOpRecordContainerUnLoadingDao
    {
        private const string DbName = "SubSystemOP.db";

        public void Insert(OpRecordArrivalDownCarInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                db.Insertable(entity).ExecuteCommand();
            }
        }

        public void Update(IList<OpRecordArrivalDownCarInfo> entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                foreach (var item in entity)
                {
                    db.Updateable(item).UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode })
                        .Where(m => m.Id == item.Id).ExecuteCommand();
                }
            }
        }

        public void UpdateMain(OpRecordArrivalDownCarInfo entity)
        {
            Update(new List<OpRecordArrivalDownCarInfo> { entity });
        }

        public void DeleteSingle(OpRecordArrivalDownCarInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                db.Deleteable<OpRecordArrivalDownCarInfo>().Where(m => m.Id == entity.Id).ExecuteCommand();
            }
        }

        public IList<OpRecordArrivalDownCarInfo> ArrivalDownCarMainInfo(OpRecordArrivalDownCarInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                return db.Queryable<OpRecordArrivalDownCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.ContainerNo == entity.ContainerNo && m.OpCode == "170").ToList();
            }
        }

        public bool ExistWaybillNo(string waybillNo)
        {
            return OpRecordArrivalDownCarList(waybillNo).Count > 0;
        }

        public IList<OpRecordArrivalDownCarInfo> OpRecordArrivalDownCarList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance(DbName))
            {
                return db.Queryable<OpRecordArrivalDownCarInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.OpCode == "171").ToList();
            }
        }
    }
}
