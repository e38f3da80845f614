/*
 * The bag records of SubSystemOP.db: the bag header (OpRecordBuildPackageInfo) and the items put
 * into it (OpRecordBuildPackageDetailInfo). 001's IOpBuildGreenPackageDao names the same six
 * members, so this one class serves both.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.BuildGreenPackage;
using NORRAREL.SubSystem.Mdm.Client;
using NORRAREL.SubSystem.Service.Contract.Model;

namespace NORRAREL.SubSystem.BuildPackage
{
    public class OpRecordBuildPackageDao : IOpRecordBuildPackageDao, IOpBuildGreenPackageDao
    {
        /// <summary>
        /// Both clients open the same SubSystemOP.db file, one per record type. The file name
        /// matches AppConst.SubSystemOPDB but is written out here.
        /// </summary>
        private GenericSqlSugarClient<OpRecordBuildPackageDetailInfo> packageDetailClient = new GenericSqlSugarClient<OpRecordBuildPackageDetailInfo>("SubSystemOP.db");
        private GenericSqlSugarClient<OpRecordBuildPackageInfo> packageClient = new GenericSqlSugarClient<OpRecordBuildPackageInfo>("SubSystemOP.db");

        public bool InsertPackageDetail(OpRecordBuildPackageDetailInfo entity)
        {
            // True when the insert reports at least one affected row.
            return packageDetailClient.Insert(entity) > 0;
        }

        public void UpdatePackageDetail(OpRecordBuildPackageDetailInfo entity)
        {
            // Updates the stored row whose Id equals entity.Id; the lambda is what ties the update
            // to that row.
            packageDetailClient.UpdateList(new List<OpRecordBuildPackageDetailInfo> { entity }, null, d => d.Id == entity.Id);
        }

        public void DeletePackageDetail(OpRecordBuildPackageDetailInfo entity)
        {
            // Matches on Id alone; the entity's other fields play no part.
            packageDetailClient.Delete(d => d.Id == entity.Id);
        }

        public bool InsertPackage(OpRecordBuildPackageInfo entity)
        {
            return packageClient.Insert(entity) > 0;
        }

        public void UpdatePackage(OpRecordBuildPackageInfo entity)
        {
            // Like UpdatePackageDetail, the header update is tied to the row with the same Id.
            packageClient.UpdateList(new List<OpRecordBuildPackageInfo> { entity }, null, p => p.Id == entity.Id);
        }

        public void DeletePackage(OpRecordBuildPackageInfo entity)
        {
            // Removes only the header row; its detail rows are left for DeletePackageDetail.
            packageClient.Delete(p => p.Id == entity.Id);
        }
    }
}
