/*
 * Reads and writes PickingInfo rows in the local SubSystemOP.db database through SqlSugar. Every
 * method opens its own client from SqlSugarClientFactory and disposes it when done, so no
 * connection or transaction spans two calls. The lookup queries only consider rows whose AuxOpCode
 * is "NEW".
 */
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;
using System.Linq.Expressions;

namespace NORRAREL.SubSystem.PickupForCamera
{
    public class PickingForCameraDao : IPickingForCameraDao
    {
        public bool Store(PickingInfo pickingInfo)
        {
            using(var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // True when at least one row was inserted.
                return db.Insertable(pickingInfo).ExecuteCommand() > 0;
            }
        }

        public IList<PickingInfo> FindList(PickingInfo pickingInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
              // Only the UploadStatus of the argument is used as a filter; its other fields are
              // ignored.
              return db.Queryable<PickingInfo>().Where(m => m.UploadStatus== pickingInfo.UploadStatus && m.AuxOpCode=="NEW").ToList();
            }
        }

        //判断包裹号是否store (在店扫描)
        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // True only when a NEW row with this waybill number and OpCode "311" exists; every
                // match is loaded just to count them.
                if(db.Queryable<PickingInfo>().Where(m => m.AuxOpCode == "NEW"  && m.WaybillNo==waybillNo && m.OpCode=="311").ToList().Count>0)
                {
                    return true;
                }
                return false;
            }
        }


        public void UpdateBatch(IList<PickingInfo> list)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Only the four upload columns are written, so the other stored fields of these
                // rows stay as they are.
                PickingInfo[] array = list.ToArray();
                // 更新全部,如果表中有主键，做为条件，如果没有所有字段做为条件               
                db.Updateable(array).UpdateColumns(it => new { it.UploadStatus, it.UploadTime,it.UploadResult, it.AuxOpCode }).ExecuteCommand();
            }
               
             
            
        }
        public void Update(PickingInfo info)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Same four-column update as UpdateBatch, applied to a single record.
                db.Updateable(info).UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult, it.AuxOpCode }).ExecuteCommand(); 

            }
          
        }
        public void Delete(PickingInfo pickingInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Removes every row with the same waybill number, not only the record passed in.
                db.Deleteable<PickingInfo>().Where(m => m.WaybillNo == pickingInfo.WaybillNo).ExecuteCommand();
            }
           
        }

        public IList<PickingInfo> PickingInfoList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns uploaded rows (status 2) for this number, newest CreateTime first.
                return db.Queryable<PickingInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo && m.UploadStatus == 2).OrderBy("CreateTime desc").ToList();
            }
        }

        public bool StoreList(List<PickingInfo> pickingInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The whole list is inserted in one command; true when any row was inserted.
                return db.Insertable(pickingInfo).ExecuteCommand() > 0;
            }
        }
    }
}
