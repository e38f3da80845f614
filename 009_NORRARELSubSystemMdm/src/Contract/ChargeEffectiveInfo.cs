/*
 * Billing time-limit record mapped by SqlSugar to table "chargeeffective" and keyed by the
 * overridden Id. It holds a code and name, a distance classification, an end-delivery flag, a
 * status and a version, each through a property over a private field.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 计费时效
    /// </summary>
    [SugarTable("chargeeffective")]
    public class ChargeEffectiveInfo : BaseDownloadInfo
    {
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
        /// EffectiveCode and EffectiveName pair a code with its display name.
        /// </summary>
        private string effectiveCode;
        /// <summary>
        /// 编码
        /// </summary>
        public string EffectiveCode
        {
            get
            {
                return effectiveCode;
            }
            set
            {
                effectiveCode = value;
            }
        }

        private string effectiveName;
        /// <summary>
        /// 名称
        /// </summary>
        public string EffectiveName
        {
            get
            {
                return effectiveName;
            }
            set
            {
                effectiveName = value;
            }
        }

        /// <summary>
        /// Classification holds the long- or short-distance code and ClassificationName its display
        /// text; the two are set independently.
        /// </summary>
        private string classification;
        /// <summary>
        /// 长途短途
        /// </summary>
        public string Classification
        {
            get
            {
                return classification;
            }
            set
            {
                classification = value;
            }
        }

        private string classificationName;
        public string ClassificationName
        {
            get
            {
                return classificationName;
            }
            set
            {
                classificationName = value;
            }
        }

        /// <summary>
        /// CenterYorN is a string rather than a bool, so its yes/no form depends on what the
        /// downloaded data contains.
        /// </summary>
        private string centerYorN;
        /// <summary>
        /// 是否末端配送参与
        /// </summary>
        public string CenterYorN
        {
            get
            {
                return centerYorN;
            }
            set
            {
                centerYorN = value;
            }
        }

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
        /// Version number as a long, 0 on a new instance.
        /// </summary>
        private long versionNo;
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
    }
}
