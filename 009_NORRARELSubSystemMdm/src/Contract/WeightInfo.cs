/*
 * A record holding the minimum and maximum delivery weight for one business department, stored by
 * SqlSugar in the weight table. It extends BaseDownloadInfo, marks its Id as the primary key, and
 * keeps who last changed the row, an enable status and a version number, all as plain field-backed
 * properties.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SqlSugar.SugarTable("weight")]
    public class WeightInfo : BaseDownloadInfo
    {
        private string id;
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            set { id = value; }
            get { return id; }
        }

        private string orgCode;
        /// <summary>
        /// 具体营业部编码
        /// </summary>
        public string OrgCode
        {
            set { orgCode = value; }
            get { return orgCode; }
        }

        private string orgName;
        /// <summary>
        /// 具体营业部名称
        /// </summary>
        public string OrgName
        {
            set { orgName = value; }
            get { return orgName; }
        }

        /// <summary>
        /// Both weight limits are strings, so a caller comparing a parcel weight against them must
        /// parse them first; an empty or non-numeric value is not rejected here.
        /// </summary>
        private string deliveryWeightMax;
        /// <summary>
        /// 重量最大值
        /// </summary>
        public string DeliveryWeightMax
        {
            set { deliveryWeightMax = value; }
            get { return deliveryWeightMax; }
        }

        private string deliveryWeightMin;
        /// <summary>
        /// 重量最小值
        /// </summary>
        public string DeliveryWeightMin
        {
            set { deliveryWeightMin = value; }
            get { return deliveryWeightMin; }
        }

        private string modifyUserCode;
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifyUserCode
        {
            set { modifyUserCode = value; }
            get { return modifyUserCode; }
        }

        private string modifyUserName;
        public string ModifyUserName
        {
            set { modifyUserName = value; }
            get { return modifyUserName; }
        }

        /// <summary>
        /// Status is text as well, so the enabled and disabled states are compared as the strings
        /// "1" and "0".
        /// </summary>
        private string status;
        /// <summary>
        /// 禁启用状态（1启用 0禁用）
        /// </summary>
        public string Status
        {
            set { status = value; }
            get { return status; }
        }

        private long versionNo;
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            set { versionNo = value; }
            get { return versionNo; }
        }

    }
}
