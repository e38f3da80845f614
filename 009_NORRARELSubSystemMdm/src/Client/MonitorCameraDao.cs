/*
 * Stores downloaded OSD camera records and reads back the active ones from the shared local
 * database. Store merges by Id rather than replacing the table, and FindMonitorCamera only returns
 * rows with Status "VALID" and IsDel "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class MonitorCameraDao : IMonitorCameraDao
    {
        /// <summary>
        /// 远程下载的OSD摄像头信息数据写入本地数据库
        /// </summary>
        /// <param name="list">OSD摄像头信息</param>
        /// <returns></returns>
        public long Store(List<MonitorCameraInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    // Only rows whose Id is in the download are deleted before the whole list is
                    // inserted, so stored cameras missing from the download survive. For example,
                    // stored A,B plus a download of B,C leaves A,B,C and returns 2.
                    db.Deleteable<MonitorCameraInfo>().In(ids).ExecuteCommand();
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
        /// 查询本地数据库OSD摄像头信息
        /// </summary>
        /// <returns></returns>
        public IList<MonitorCameraInfo> FindMonitorCamera()
        {
            try
            {
                return SqlSugarClientFactory.DB.Queryable<MonitorCameraInfo>().Where(m => m.Status == "VALID" && m.IsDel == "0").ToList();
            }
            catch (Exception ex)
            {
                // The error is logged and ends in an empty list, which callers cannot tell apart
                // from having no cameras.
                Logger.Write("下载OSD摄像头信息失败:" + ex);
            }
            return new List<MonitorCameraInfo>();
        }
    }
}
