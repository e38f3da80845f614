/*
 * Reads and writes OpRecordTakingAndUpTruckInfo rows in the local SubSystemOP.db database through
 * SqlSugar. Every method opens its own client from SqlSugarClientFactory and disposes it at the
 * end, so no connection or transaction spans two calls. Lookups count only rows whose AuxOpCode is
 * "NEW", while Delete removes by waybill number whatever the AuxOpCode. The insert methods report
 * differently: the single Store returns any affected row, the bulk list method requires an exact
 * count, and AddTakingAndUpTruckContainer reports nothing.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TakingAndUpTruck
{
    public class TakingAndUpTruckDao : ITakingAndUpTruckDao
    {
        /// <summary>
        /// 保存
        /// </summary>
        public bool Store(OpRecordTakingAndUpTruckInfo upCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Insertable(upCarInfo).ExecuteCommand() > 0;
            }
        }

        /// <summary>
        /// 批量存入装卸车信息
        /// </summary>
        public bool Store(IList<OpRecordTakingAndUpTruckInfo> upCarInfos)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns true as soon as the affected count is above zero. Unlike
                // AddTakingAndUpCarTruckList, it does not compare the count with upCarInfos.Count.
                return db.Insertable(upCarInfos.ToArray()).ExecuteCommand() > 0;
            }
        }
        /// <summary>
        /// 获取指定上传状态的装车记录
        /// </summary>
        public IList<OpRecordTakingAndUpTruckInfo> FindList(OpRecordTakingAndUpTruckInfo upCarInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // The argument's UploadStatus is its only field used as a filter. All other fields
                // on upCarInfo are ignored.
                return (from p in db.Queryable<OpRecordTakingAndUpTruckInfo>()
                        where p.UploadStatus == upCarInfo.UploadStatus && p.AuxOpCode == "NEW"
                        select p).ToList();
            }
        }

        /// <summary>
        /// 更新装车状态
        /// </summary>
        public void Update(IList<OpRecordTakingAndUpTruckInfo> list)
        {
            using(var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Rows are matched by the entity's primary key as SqlSugar maps it. Only the four
                // listed columns are written, so other changed fields on the objects are not
                // saved.
                db.Updateable(list.ToArray())
                    .UpdateColumns(it => new { it.UploadStatus, it.UploadTime, it.UploadResult ,it.AuxOpCode})
                    .ExecuteCommand();
            }
                
        }
        /// <summary>
        /// 新增装卸车信息
        /// </summary>
        public void AddTakingAndUpTruckContainer(OpRecordTakingAndUpTruckInfo takingAndUpTruckInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                db.Insertable(takingAndUpTruckInfo).ExecuteCommand();
            }
        }
        /// <summary>
        /// 查询当前装卸车明细界面是否已存在输入的运单号的扫描记录
        /// </summary>
        /// <param name="waybillNo">运单号</param>
        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Loads all matching rows just to count them. A single "NEW" row with this waybill
                // number is enough to return true.
                var list = db.Queryable<OpRecordTakingAndUpTruckInfo>()
                    .Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo)
                    .ToList();
                return list.Count > 0;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete(OpRecordTakingAndUpTruckInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                 // Matches on WaybillNo alone, so every row with that waybill is removed, whatever
                 // its AuxOpCode or other fields.
                 db.Deleteable<OpRecordTakingAndUpTruckInfo>().Where(m => m.WaybillNo == entity.WaybillNo).ExecuteCommand();
            }
        }

        /// <summary>
        /// 根据运单号查询装卸车信息记录
        /// </summary>
        public IList<OpRecordTakingAndUpTruckInfo> OpRecordTakingAndUpTruckInfoList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Uses the same filter as ExistWaybillNo, so a non-empty list here goes with true
                // there for the same waybill.
                return db.Queryable<OpRecordTakingAndUpTruckInfo>()
                    .Where(m =>m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo).ToList();
            }
        }
        /// <summary>
        /// 批量插入离线装卸车数据
        /// </summary>
        public bool AddTakingAndUpCarTruckList(List<OpRecordTakingAndUpTruckInfo> sources)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns true only when the affected count equals the list size. For example, 10
                // sources with 10 rows affected gives true, while 9 affected gives false.
                return db.Insertable(sources).ExecuteCommand() == sources?.Count;
            }
        }
    }
}
