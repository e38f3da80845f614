/*
 * Reads and writes DownCarInInfo rows in the local SubSystemOP.db database through SqlSugar, for
 * the Biz layer's storing, lookup, upload-status and delete steps. Each method gets its own client
 * from SqlSugarClientFactory and disposes it when the using block ends, so no connection outlives
 * a call. Lookups consider only rows with AuxOpCode "NEW", and main rows are told apart by OpCode
 * "170". Updates name their columns explicitly, so other fields stored on a row are left
 * untouched.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.DownCarInForCamera
{
    /// <summary>
    /// 车厢内部仓储（视频监控）
    /// </summary>
    public class DownCarInForCameraDao : IDownCarInForCameraDao
    {
        #region 落本地
        /// <summary>
        /// 下车数据落本地库
        /// </summary>
        /// <param name="downInfo"></param>
        /// <returns></returns>
        public bool Store(DownCarInInfo downInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns true when at least one row was inserted.
                return db.Insertable(downInfo).ExecuteCommand() > 0;
            }
        }
        #endregion

        public IList<DownCarInInfo> FindList(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                return db.Queryable<DownCarInInfo>().Where(m => m.WaybillNo == waybillNo && m.AuxOpCode == "NEW").ToList();
            }
        }

        /// <summary>
        /// 根据单号查询下车数据
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public DownCarInInfo FindDownCarInInfoByNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns the first matching row with AuxOpCode "NEW" for this waybill number.
                return db.Queryable<DownCarInInfo>().First(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo);
            }
        }

        /// <summary>
        /// 删除下车数据
        /// </summary>
        /// <param name="downInfo"></param>
        public void Delete(DownCarInInfo downInfo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                 // Removes every local row with this waybill number, whatever its AuxOpCode or
                 // OpCode.
                 db.Deleteable<DownCarInInfo>().Where(m => m.WaybillNo == downInfo.WaybillNo).ExecuteCommand();
            }
        }

        #region 更新数据表

        /// <summary>
        /// 更新数据表
        /// </summary>
        /// <param name="list"></param>
        public void Update(IList<DownCarInInfo> list)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Rows are matched by primary key, and only the four listed columns are written;
                // this is the batch write-back used after an upload.
                db.Updateable<DownCarInInfo>(list.ToArray()).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 更新单条数据
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSingle(DownCarInInfo info)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Writes only DeviceType, which CheckDownCar fills with the service's
                // "code,message" result.
                db.Updateable<DownCarInInfo>(info).UpdateColumns(it => new
                {
                    it.DeviceType
                }).ExecuteCommand();
            }
        }

        #endregion

        #region IRN
        /// <summary>
        /// IRN判断车厢数据在车厢下车主单表中是否已经存在
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public IList<DownCarInInfo> DownCarInMainInfo(DownCarInInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Returns every row for the container rather than one; the Biz layer uses only the
                // first element.
                return db.Queryable<DownCarInInfo>().Where(m => m.AuxOpCode == "NEW"&& m.ContainerNo== entity.ContainerNo
               && m.OpCode=="170").ToList();
            }
        }

        /// <summary>
        /// IRN修改集装箱下车主单表
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public void UpdateMain(DownCarInInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Besides the upload fields, this also writes OpCode and AuxOpCode from the
                // entity.
                db.Updateable<DownCarInInfo>(entity).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult,
                    it.OpCode,
                    it.AuxOpCode
                }).ExecuteCommand();
            }
        }

        /// <summary>
        /// 判断查无单号的快件在下车表是否存在
        /// </summary>
        /// <param name="waybillNo"></param>
        /// <returns></returns>
        public bool ExistWaybillNo(string waybillNo)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // 如果存在相同的单号则返回true,如果不存在则返回false
                if (db.Queryable<DownCarInInfo>().Where(m => m.AuxOpCode == "NEW" && m.WaybillNo == waybillNo
                && m.OpCode == "171").ToList().Count > 0)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region 上车
        /// <summary>
        /// 判断车厢数据在车厢下车主单表中是否已经存在
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public IList<DownCarInInfo> UpCarMainInfo(DownCarInInfo entity)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Uses the same filter as DownCarInMainInfo; CountDataDownCarByNo uses its row
                // count.
                return db.Queryable<DownCarInInfo>().Where(m => m.AuxOpCode == "NEW" && m.ContainerNo == entity.ContainerNo
               && m.OpCode == "170").ToList();
            }
        }


        /// <summary>
        /// 车厢内部下车数据落本地库
        /// </summary>
        /// <param name="downCarInInfoList"></param>
        /// <returns></returns>
        public bool StoreList(List<DownCarInInfo> downCarInInfoList)
        {
            using (var db = SqlSugarClientFactory.GetInstance("SubSystemOP.db"))
            {
                // Inserts the whole list in one command; returns true when any row was inserted.
                return db.Insertable(downCarInInfoList).ExecuteCommand() > 0;
            }
        }
        #endregion
    }
}
