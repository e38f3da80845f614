/*
 * Reads and writes the truck-loading scans in the OpUpCar table of the local SubSystemOP.db
 * through SqlSugar, one client per call. Detail rows carry the loading OpCode 131 and a waybill
 * number; the truck tag's header row carries OpCode 130 and no waybill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SqlSugar;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// Each method opens its own SqlSugar client and disposes it on return, so no two calls share a
    /// transaction.
    /// </summary>
    public class UpCarDao : IUpCarDao
    {
        private const string DbName = "SubSystemOP.db";

        public bool ExistWaybillNo(string waybillNo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // The result is true when at least one detail row (OpCode 131) carries this
                // waybill, and header rows never match.
                return sqlSugar.Queryable<UpCarInfo>().Where(m => m.WaybillNo == waybillNo && m.OpCode == "131").ToList().Count > 0;
            }
        }

        public IList<UpCarInfo> FindList(string waybillNo)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                return sqlSugar.Queryable<UpCarInfo>().Where(m => m.WaybillNo == waybillNo && m.OpCode == "131").ToList();
            }
        }

        public bool Store(UpCarInfo entity)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // The result is true when the insert affected at least one row.
                return sqlSugar.Insertable(entity).ExecuteCommand() > 0;
            }
        }

        public bool AddUpCarInfoList(List<UpCarInfo> list)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // The whole list goes to SqlSugar as one array in a single insert command.
                return sqlSugar.Insertable(list.ToArray()).ExecuteCommand() > 0;
            }
        }

        public IList<UpCarInfo> UpCarMainInfo(UpCarInfo entity)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // This returns the header rows of the truck tag. A null or empty CreateOrgCode
                // leaves the station filter off, so headers created by every station are returned.
                var query = sqlSugar.Queryable<UpCarInfo>().Where(m => m.ContainerNo == entity.ContainerNo && m.OpCode == "130");
                if (!string.IsNullOrEmpty(entity.CreateOrgCode))
                {
                    query = query.Where(m => m.CreateOrgCode == entity.CreateOrgCode);
                }
                return query.ToList();
            }
        }

        public void UpdateMain(UpCarInfo entity)
        {
            // A header update goes through the same three-column update as the detail rows.
            Update(new List<UpCarInfo> { entity });
        }

        public void Update(IList<UpCarInfo> list)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // SqlSugar matches each entity to its row by primary key, and only these three
                // columns are written, whatever else the entities hold.
                sqlSugar.Updateable(list.ToArray()).UpdateColumns(it => new
                {
                    it.UploadStatus,
                    it.UploadTime,
                    it.UploadResult
                }).ExecuteCommand();
            }
        }

        public void Delete(UpCarInfo entity)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // Every detail row of the waybill is removed, across all truck tags, while header
                // rows stay untouched. Only WaybillNo is read from the entity.
                sqlSugar.Deleteable<UpCarInfo>().Where(m => m.WaybillNo == entity.WaybillNo && m.OpCode == "131").ExecuteCommand();
            }
        }

        public void DeleteWhere(Expression<Func<UpCarInfo, bool>> expression)
        {
            using (SqlSugarClient sqlSugar = SqlSugarClientFactory.GetInstance(DbName))
            {
                // The caller's predicate decides the rows, and header and detail rows alike can
                // match it.
                sqlSugar.Deleteable<UpCarInfo>().Where(expression).ExecuteCommand();
            }
        }
    }
}
