/*
 * Stores waybill number ranges in the local database and finds which ranges hold a given waybill
 * number. Store replaces a batch by Id in one transaction and Delete clears the table; both pass
 * exceptions on. FindAllBigMaterial lists the VALID ranges, FindNorrarelBigMaterial matches a
 * number against each range's startNo and endNo, and FindBigMaterialCount counts all rows. These
 * reads log errors and return an empty list or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using DevExpress.XtraSplashScreen;
using NORRAREL.SubSystem.Mdm.Contract;
using DevExpress.XtraEditors;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 大物料数据操作类
    /// </summary>
    public class BigMaterialDao : IBigMaterialDao
    {
        /// <summary>
        /// 保存大物料
        /// </summary>
        /// <param name="list">数据源</param>
        public long Store(List<BigMaterialInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    // Only stored ranges whose Id appears in the batch are deleted, so this pair
                    // acts as a replace for those ranges and leaves the rest.
                    List<string> ids = list.Select(s => s.Id).ToList();
                    db.Deleteable<BigMaterialInfo>().In(ids).ExecuteCommand();
                    db.Insertable<BigMaterialInfo>(list).ExecuteCommand();
                };
                // Success gives the batch size; a rolled-back transaction gives 0.
                if (db.Ado.UseTran(action).IsSuccess)
                {
                    return list.Count;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除全部大物料数据
        /// </summary>
        public long Delete()
        {
            try
            {
                // No filter is applied, so the command targets every range. The count the command
                // reports is returned, and a failure propagates.
                return SqlSugarClientFactory.DB.Deleteable<BigMaterialInfo>().ExecuteCommand();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 查询所有大物料
        /// </summary>
        public IList<BigMaterialInfo> FindAllBigMaterial()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<BigMaterialInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询大号段信息失败:" + ex);
            }
            return new List<BigMaterialInfo>();
        }

        /// <summary>
        /// When waybillNo is given, this keeps ranges with startNo &lt;= waybillNo &lt;= endNo
        /// through a parameterised SQL condition, with both bounds included. For example, 1005
        /// matches a range from 1000 to 1999 and also one ending at 1005. A null or empty number
        /// adds no condition, so every range comes back. Status is not checked here, so ranges that
        /// FindAllBigMaterial hides can still match.
        /// </summary>
        public IList<BigMaterialInfo> FindNorrarelBigMaterial(string waybillNo)
        {
            try
            {
                IList<BigMaterialInfo> entityList = SqlSugarClientFactory.DB.Queryable<BigMaterialInfo>().
                    WhereIF(!string.IsNullOrEmpty(waybillNo), "@waybill between startNo and endNo", new { waybill = waybillNo }).ToList();
                return entityList;
            }
            catch (Exception ex)
            {
                Logger.Write("查询大号段信息失败:" + ex);
            }
            return new List<BigMaterialInfo>();
        }
        /// <summary>
        /// 查询大物料数据数量
        /// </summary>
        public int FindBigMaterialCount()
        {
            int count = 0;
            try
            {
                // Loads and counts every range regardless of Status.
                count = SqlSugarClientFactory.DB.Queryable<BigMaterialInfo>().ToList().Count; ;
            }
            catch (Exception ex)
            {
                Logger.Write("查询大号段数量失败:" + ex);
            }
            return count;
        }

        
    }
}
