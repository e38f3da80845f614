/*
 * Saves downloaded camera records into the shared local database and returns those whose Status is
 * "VALID".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SqlSugar;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 摄像头信息 dao
    /// </summary>
    public class CameraDao : ICameraDao
    {
        /// <summary>
        /// 远程下载的摄像头信息数据写入本地数据库
        /// </summary>
        /// <param name="list">摄像头信息</param>
        /// <returns></returns>
        public long Store(List<CameraInfo> list)
        {
            try
            {
                SqlSugarClient db = SqlSugarClientFactory.DB;
                Action action = () =>
                {
                    List<string> ids = list.Select(s => s.Id).ToList();
                    // The delete-by-Id and the insert run as one transaction. Cameras absent from
                    // the download are left in place, and if any step fails the deletions roll
                    // back and Store returns 0 instead of the list size.
                    db.Deleteable<CameraInfo>().In(ids).ExecuteCommand();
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
        /// 查询本地数据库摄像头信息
        /// </summary>
        /// <returns></returns>
        public IList<CameraInfo> FindCameraInfo()
        {
            try
            {
                // Unlike the OSD camera query, this one applies no IsDel check.
                return SqlSugarClientFactory.DB.Queryable<CameraInfo>().Where(m => m.Status == "VALID").ToList();
            }
            catch (Exception ex)
            {
                // Query errors are logged and turn into an empty list rather than an exception.
                Logger.Write("查询客户信息失败:" + ex);
            }
            return new List<CameraInfo>();
        }
    }
}
