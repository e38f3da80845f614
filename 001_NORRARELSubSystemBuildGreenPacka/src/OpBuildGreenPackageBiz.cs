/*
 * Keeps bag headers and item rows for special express bags in one local database file through two
 * SqlSugar-backed clients. Adding an item first makes sure a bag header with the item's container
 * number exists and is active, and only then writes the item row. A bag header can be removed only
 * after every item row naming it has been deleted. Whether a station may build these bags comes
 * from a master-data lookup.
 */
using System;
using System.Linq;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Core;
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Common;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.BuildGreenPackage
{
    public class OpBuildGreenPackageBiz
    {
        private GenericSqlSugarClient<OpRecordBuildPackageDetailInfo> packageDetailClient;
        private GenericSqlSugarClient<OpRecordBuildPackageInfo> packageClient;

        public OpBuildGreenPackageBiz()
        {
            packageDetailClient = new GenericSqlSugarClient<OpRecordBuildPackageDetailInfo>("SubSystemOP.db");
            packageClient = new GenericSqlSugarClient<OpRecordBuildPackageInfo>("SubSystemOP.db");
        }

        /// <summary>
        /// 添加绿色通道包裹
        /// </summary>
        public bool AddPackageDetailInfo(OpRecordBuildPackageDetailInfo entity)
        {
            // The header takes its bag number from the item's ContainerNo. The fresh Id is used
            // only if no bag with that number exists yet.
            bool result = AddOrUpdatePackageInfo(new OpRecordBuildPackageInfo()
            {
                Id = Guid.NewGuid().ToString(),
                DestOrgCode = entity.DestOrgCode,
                DestOrgName = entity.DestOrgName,
                IsActivate = true,
                PackageNo = entity.ContainerNo,
                CreateTime = entity.CreateTime
            });
            // If the header step fails, the item is never inserted. Success needs at least one
            // inserted row.
            if (result)
            {
                return packageDetailClient.Insert(entity) > 0;
            }
            else
                return false;


        }


        public void UpdatePackageDetail(OpRecordBuildPackageDetailInfo entity)
        {
            try
            {
                packageDetailClient.Update(entity);
            }
            catch (Exception ex)
            {

                // Failures are shown through the common UI handler instead of being rethrown, so
                // callers get no signal.
                CommonUI.HandleUIException(ex);
            }
        }

        public OpRecordBuildPackageDetailInfo SearchDetailByCode(string billcode)
        {
            return packageDetailClient.FindByClause(d => d.WaybillNo == billcode);
        }

        public void DeletePackageDetailByIds(string[] ids)
        {
            packageDetailClient.DeleteByIds(ids);
        }


        public bool AddOrUpdatePackageInfo(OpRecordBuildPackageInfo entity)
        {
            // Matching is by bag number only. If several rows share it, the first is used.
            var pack = packageClient.FindListByClause(p => p.PackageNo == entity.PackageNo).FirstOrDefault();
            if (pack != null)
            {
                pack.IsActivate = true;
                // For an existing bag only IsActivate changes. Destination and time from the
                // passed entity are ignored.
                return packageClient.Update(pack);
            }
            else
            {
                return packageClient.Insert(entity) > 0;
            }
        }


        public void DeletePackage(OpRecordBuildPackageInfo entity)
        {
            // Items are linked to their bag by ContainerNo equal to PackageNo, so delete the items
            // first or nothing is removed.
            if (!packageDetailClient.Exists(p => p.ContainerNo == entity.PackageNo))
            {
                packageClient.Delete(p => p.PackageNo == entity.PackageNo);
            }
        }

        public bool CanStationBuildGreenPackage(string stationcode)
        {
            var type = CommonDataService.FindBuildGreenPackageByStationCode(stationcode);
            // A null result gives false. For example, an empty list gives false and one entry
            // gives true.
            return type?.Count > 0;
        }

    }
}
