/*
 * Local master-data store of the subsystem. ClearAllData empties every table the master-data
 * download fills, and the version rows, so the next download starts from version 0; the shared
 * cache is emptied too, so no list of the previous station is served from it.
 */
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// Holds no state; each call works on the shared SqlSugarClientFactory.DB client and the static
    /// DataCache.
    /// </summary>
    public class InitSubSystem
    {
        /// <summary>
        /// Deletes all rows of 29 tables with no Where clause, then clears the cache; the tables
        /// themselves stay, only their rows go.
        /// </summary>
        public void ClearAllData()
        {
            // The shared client is used here, not one from GetInstance, so it is not disposed at
            // the end of the method.
            var db = SqlSugarClientFactory.DB;
            // All 29 deletes run in one transaction: if one throws, UseTran rolls back those
            // before it, so the data tables and the DataVersionInfo rows are emptied together or
            // not at all.
            db.Ado.UseTran(() =>
            {
                db.Deleteable<ScanRuleInfo>().ExecuteCommand();
                db.Deleteable<EmployeeInfo>().ExecuteCommand();
                db.Deleteable<LineInfo>().ExecuteCommand();
                db.Deleteable<LineSectionInfo>().ExecuteCommand();
                db.Deleteable<LineFrequencyInfo>().ExecuteCommand();
                db.Deleteable<CustomerInfo>().ExecuteCommand();
                db.Deleteable<BigProblemInfo>().ExecuteCommand();
                db.Deleteable<SmallProblemInfo>().ExecuteCommand();
                db.Deleteable<StationInfo>().ExecuteCommand();
                db.Deleteable<StationOrgAddInfo>().ExecuteCommand();
                db.Deleteable<DictEntityInfo>().ExecuteCommand();
                db.Deleteable<ChargeEffectiveInfo>().ExecuteCommand();
                db.Deleteable<WeightInfo>().ExecuteCommand();
                db.Deleteable<OrgBusinessRuleInfo>().ExecuteCommand();
                db.Deleteable<WebSiteRelationBindingInfo>().ExecuteCommand();
                db.Deleteable<SpecialBillInfo>().ExecuteCommand();
                db.Deleteable<BigMaterialInfo>().ExecuteCommand();
                db.Deleteable<BagRuleInfo>().ExecuteCommand();
                db.Deleteable<RecordPortInfo>().ExecuteCommand();
                db.Deleteable<ThirdScanRuleInfo>().ExecuteCommand();
                db.Deleteable<EncryptRuleInfo>().ExecuteCommand();
                db.Deleteable<CameraInfo>().ExecuteCommand();
                db.Deleteable<MonitorCameraInfo>().ExecuteCommand();
                db.Deleteable<OrgWeightInfo>().ExecuteCommand();
                db.Deleteable<SortDeskConfigInfo>().ExecuteCommand();
                db.Deleteable<StationParameterInfo>().ExecuteCommand();
                db.Deleteable<OrgBuildGreenPackageInfo>().ExecuteCommand();
                db.Deleteable<FirstYardTakingInfo>().ExecuteCommand();
                db.Deleteable<DataVersionInfo>().ExecuteCommand();
            });
            // Cleared after the transaction, so a lookup made afterwards reads the emptied tables
            // rather than rows kept in the cache.
            DataCache.Clear();
        }
    }
}
