/*
 * Holds per-organisation delivery weight bounds from master data as a SqlSugar entity in table
 * weight, keyed on Id. A row is found by OrgCode and keeps a maximum and a minimum delivery
 * weight, the last modifier, a status and a version number.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SugarTable("weight")]
    public class WeightInfo : BaseDownloadInfo
    {
        private string id;

        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string orgCode;

        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        private string orgName;

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        /// <summary>
        /// Stored as a string, unlike the double limits of OrgWeightInfo, so code comparing weights
        /// must parse it. An empty or non-numeric value passes through unchanged. With a minimum of
        /// "0.5" and a maximum of "30.0", parsing gives the bounds 0.5 and 30.
        /// </summary>
        private string deliveryWeightMax;

        /// <summary>
        /// 派件最大限重（1位小数）
        /// </summary>
        public string DeliveryWeightMax
        {
            get { return deliveryWeightMax; }
            set { deliveryWeightMax = value; }
        }
        private string deliveryWeightMin;

        /// <summary>
        /// 派件最小限重（1位小数）
        /// </summary>
        public string DeliveryWeightMin
        {
            get { return deliveryWeightMin; }
            set { deliveryWeightMin = value; }
        }
        /// <summary>
        /// Only modifier fields exist here; there is no create time or creator as in OrgWeightInfo.
        /// </summary>
        private string modifyUserCode;

        /// <summary>
        /// 修改者编码
        /// </summary>
        public string ModifyUserCode
        {
            get { return modifyUserCode; }
            set { modifyUserCode = value; }
        }
        private string modifyUserName;

        /// <summary>
        /// 修改者名称
        /// </summary>
        public string ModifyUserName
        {
            get { return modifyUserName; }
            set { modifyUserName = value; }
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
