/*
 * Reads and writes the DataVersionInfo rows that record the data version held locally for each
 * basic data type. GetVersion and SaveMaxVersion look rows up by BasicDataType, GetAllVersion by
 * station code, and FindAllVersion lists every type except ENCRYPT_RULE.
 */
using Newtonsoft.Json;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public class VersionDao
    {
        public List<DataVersionInfo> GetAllVersion(DataVersionInfo mdmVersionInfo)
        {
            // There is no try/catch here, so a query failure reaches the caller, unlike in
            // FindAllVersion.
            return SqlSugarClientFactory.DB.Queryable<DataVersionInfo>().Where(m => m.StationCode == mdmVersionInfo.StationCode).ToList();
        }

        public IList<DataVersionInfo> FindAllVersion()
        {

            try
            {
                return SqlSugarClientFactory.DB.Queryable<DataVersionInfo>().Where(m => m.BasicDataType != "ENCRYPT_RULE").ToList();
            }
            catch (Exception e)
            {
                Logger.Write("查询版本信息失败:" + e);
            }
            return new List<DataVersionInfo>();
        }

        public long GetVersion(DataVersionInfo mdmVersionInfo)
        {
            // Matches on BasicDataType alone, ignoring station, and returns 0 when no row exists,
            // so an unknown type reads as version 0.
            DataVersionInfo version = SqlSugarClientFactory.DB.Queryable<DataVersionInfo>().First(m => m.BasicDataType== mdmVersionInfo.BasicDataType);
            return version == null ? 0 : version.Version;
        }

        public void SaveMaxVersion(BasicDataType dataType, DataVersionInfo mdmVersionInfo)
        {
            // Existence is checked with the enum name from dataType, not with
            // mdmVersionInfo.BasicDataType, so both must name the same type: the row is inserted
            // the first time and updated afterwards.
            if (!SqlSugarClientFactory.DB.Queryable<DataVersionInfo>().Any(m => m.BasicDataType == dataType.ToString()))
            {
                SqlSugarClientFactory.DB.Insertable(mdmVersionInfo).ExecuteCommand();
            }
            else
            {
                SqlSugarClientFactory.DB.Updateable(mdmVersionInfo).Where(m => m.BasicDataType == dataType.ToString()).ExecuteCommand();
            }
        }

        public void FindMaxVersion(DataVersionInfo mdmVersionInfo, string data)
        {

        }

        public int FindByDataType(DataVersionInfo mdmVersionInfo, string data)
        {
            return 0;
        }

        public void Update(DataVersionInfo mdmVersionInfo, string data)
        {

        }

        public void Insert(DataVersionInfo mdmVersionInfo, string data)
        {

        }
    }
}
