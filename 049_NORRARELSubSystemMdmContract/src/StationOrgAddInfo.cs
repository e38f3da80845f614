/*
 * Holds per-organisation additional settings from master data as a SqlSugar entity mapped to table
 * stationorgadd, with Id as primary key. OrgId ties a row to an organisation record. The rest are
 * flags and limits for agency fund and post-pay, plus a status and a version, all stored exactly
 * as set.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// SqlSugar reads and writes the table named stationorgadd; the class name plays no part in the
    /// mapping.
    /// </summary>
    [SugarTable("stationorgadd")]
    public class StationOrgAddInfo : BaseDownloadInfo
    {
        private string id;

        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string orgId;

        /// <summary>
        /// 机构Id
        /// </summary>
        public string OrgId
        {
            get { return orgId; }
            set { orgId = value; }
        }
        private string canAgencyFund;

        /// <summary>
        /// 是否允许垫资
        /// </summary>
        public string CanAgencyFund
        {
            get { return canAgencyFund; }
            set { canAgencyFund = value; }
        }
        /// <summary>
        /// A double that defaults to 0.0 if absent. Nothing here ties it to CanAgencyFund, so a
        /// limit can be present while the flag says otherwise.
        /// </summary>
        private double agencyFundUpper;

        /// <summary>
        /// 垫资上限
        /// </summary>
        public double AgencyFundUpper
        {
            get { return agencyFundUpper; }
            set { agencyFundUpper = value; }
        }
        /// <summary>
        /// Flags such as this one are strings, so comparisons must match the exact text the source
        /// uses.
        /// </summary>
        private string canPostPay;

        /// <summary>
        /// 是否允许到付
        /// </summary>
        public string CanPostPay
        {
            get { return canPostPay; }
            set { canPostPay = value; }
        }
        private double postPayUpper;

        /// <summary>
        /// 到付上限
        /// </summary>
        public double PostPayUpper
        {
            get { return postPayUpper; }
            set { postPayUpper = value; }
        }
        private string settlementOrgId;

        /// <summary>
        /// 结算机构Id
        /// </summary>
        public string SettlementOrgId
        {
            get { return settlementOrgId; }
            set { settlementOrgId = value; }
        }
        private string distinctId;

        /// <summary>
        /// 加密账号
        /// </summary>
        public string DistinctId
        {
            get { return distinctId; }
            set { distinctId = value; }
        }
        private string status;

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        private long versionNo;

        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
    }
}
