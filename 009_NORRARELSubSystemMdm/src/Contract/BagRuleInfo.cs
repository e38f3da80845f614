/*
 * Bag rule record stored locally through SqlSugar in table "bagrule", inheriting the virtual Id
 * from BaseDownloadInfo. Each column is a property over a private backing field, so every read and
 * write goes through the property, and the class adds no validation. Id is overridden to carry the
 * SugarColumn primary-key attribute. VersionNo is a long, while every other column is a string.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 组包规则
    /// </summary>
    [SugarTable("bagrule")]
    public class BagRuleInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Backs the overridden Id, so code holding the record as a BaseDownloadInfo reads and
        /// writes this same field through the virtual property.
        /// </summary>
        private string id;
        /// <summary>
        /// 唯一标识
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// BuildDetailId, BuildPageName and the other string columns accept null and empty values
        /// without any check.
        /// </summary>
        private string buildDetailId;
        /// <summary>
        /// 组包面详细Id
        /// </summary>
        public string BuildDetailId
        {
            get
            {
                return buildDetailId;
            }
            set
            {
                buildDetailId = value;
            }
        }

        private string buildPageName;
        /// <summary>
        /// 组包页面名称
        /// </summary>
        public string BuildPageName
        {
            get
            {
                return buildPageName;
            }
            set
            {
                buildPageName = value;
            }
        }

        private string destBuildId;
        /// <summary>
        /// 成包目的地
        /// </summary>
        public string DestBuildId
        {
            get
            {
                return destBuildId;
            }
            set
            {
                destBuildId = value;
            }
        }

        private string destOrgCode;
        /// <summary>
        /// 目的代理公司编码
        /// </summary>
        public string DestOrgCode
        {
            get
            {
                return destOrgCode;
            }
            set
            {
                destOrgCode = value;
            }
        }

        private string exeBuildId;
        /// <summary>
        /// 执行组包依据
        /// </summary>
        public string ExeBuildId
        {
            get
            {
                return exeBuildId;
            }
            set
            {
                exeBuildId = value;
            }
        }

        private string exeOrgCode;
        /// <summary>
        /// 执行公司
        /// </summary>
        public string ExeOrgCode
        {
            get
            {
                return exeOrgCode;
            }
            set
            {
                exeOrgCode = value;
            }
        }

        private string packageOrgCode;
        /// <summary>
        /// 成包公司代码
        /// </summary>
        public string PackageOrgCode
        {
            get
            {
                return packageOrgCode;
            }
            set
            {
                packageOrgCode = value;
            }
        }

        /// <summary>
        /// Status is free text; the class defines no allowed values for it.
        /// </summary>
        private string status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Holds the record's version as a 64-bit number, 0 on a new instance.
        /// </summary>
        private long versionNo;
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }

        /// <summary>
        /// 组包类型
        /// </summary>
        public string PackageType { get; set; }
    }
}
