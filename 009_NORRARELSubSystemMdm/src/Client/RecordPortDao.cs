/*
 * Stores downloaded voice-sorting port records into the shared local database and reads them back.
 * Store merges by Id inside one transaction. FindAllRecordPort returns only Status "VALID" rows,
 * while FindRecordPortCount counts every row whatever its status, so the two results can disagree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class RecordPortDao : IRecordPortDao
    {
        /// <summary>
        /// 远程下载的声音分拣信息数据写入本地数据库
        /// </summary>
        /// <param name="list">声音分拣信息</param>
        /// <returns></returns>
        public long Store(List<RecordPortInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    // Existing rows with the same Ids are removed first so the insert does not
                    // duplicate them; rows whose Ids are absent from the download remain.
                    db.Deleteable<RecordPortInfo>().In(ids).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                };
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
        /// 查询本地数据库声音分拣信息
        /// </summary>
        /// <returns></returns>
        public IList<RecordPortInfo> FindAllRecordPort()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<RecordPortInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                Logger.Write("查询声音分拣信息失败:" + ex);
            }
            return new List<RecordPortInfo>();
        }

        /// <summary>
        /// 查询本地数据库声音分拣的数量
        /// </summary>
        /// <returns>声音分拣表总数</returns>
        public int FindRecordPortCount()
        {
            int count = 0;
            try
            {
                // The count loads every row into memory and takes the list length. For example, 5
                // stored rows with 2 not VALID give 5 here but 3 from FindAllRecordPort. On
                // failure, 0 is returned.
                return count = SqlSugarClientFactory.DB.Queryable<RecordPortInfo>().ToList().Count;
            }
            catch (Exception ex)
            {
                Logger.Write("查询声音分拣数量失败:" + ex);
            }
            return count;
        }
    }
}
