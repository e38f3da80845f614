/*
 * Represents extra settings for one organisation in the stationorgadd table, keyed by Id: whether
 * it can advance funds or take pay on delivery, the upper limit for each, a settlement
 * organisation, a district code, status and version. Limits are doubles and the yes/no values
 * strings, each in a private field behind a pass-through property.
 */
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 网点附加实体信息
    /// </summary>
    [SugarTable("stationorgadd")]
    public class StationOrgAddInfo : BaseDownloadInfo
    {
        /// <summary>
        /// id
        /// </summary>
        private string id;
        /// <summary>
        /// 机构ID
        /// </summary>
        private string orgId;
        /// <summary>
        /// 能否垫资
        /// </summary>
        private string canAgencyFund;
        /// <summary>
        /// 垫资额度
        /// </summary>
        private double agencyFundUpper;
        /// <summary>
        /// 是否可以到付
        /// </summary>
        private string canPostPay;
        /// <summary>
        /// 到付额度
        /// </summary>
        private double postPayUpper;
        /// <summary>
        /// 机构编号
        /// </summary>
        private string settlementOrgId;
        /// <summary>
        /// 小区编码
        /// </summary>
        private string distinctId;
        /// <summary>
        /// 状态：1 正常；0 无效
        /// </summary>
        private string status;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        /// <summary>
        /// Primary key for SqlSugar updates and deletes.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string OrgId
        {
            get { return orgId; }
            set { orgId = value; }
        }
        /// <summary>
        /// The flag and the AgencyFundUpper limit are stored separately; nothing here zeroes the
        /// limit when the flag is off.
        /// </summary>
        public string CanAgencyFund
        {
            get { return canAgencyFund; }
            set { canAgencyFund = value; }
        }
        public double AgencyFundUpper
        {
            get { return agencyFundUpper; }
            set { agencyFundUpper = value; }
        }
        public string CanPostPay
        {
            get { return canPostPay; }
            set { canPostPay = value; }
        }
        /// <summary>
        /// A double that reads 0 when never set; no amount is compared with it here.
        /// </summary>
        public double PostPayUpper
        {
            get { return postPayUpper; }
            set { postPayUpper = value; }
        }
        /// <summary>
        /// Settlement organisation as text, separate from OrgId.
        /// </summary>
        public string SettlementOrgId
        {
            get { return settlementOrgId; }
            set { settlementOrgId = value; }
        }
        /// <summary>
        /// DistinctId holds text as received with no lookup.
        /// </summary>
        public string DistinctId
        {
            get { return distinctId; }
            set { distinctId = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
    }
}
