/*
 * Problem-shipment type record mapped by SqlSugar to table "bigproblem", keyed by the overridden
 * Id, with each column held in a private backing field behind a plain property.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 问题件类型
    /// </summary>
    [SugarTable("bigproblem")]
    public class BigProblemInfo : BaseDownloadInfo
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
        /// BigCode and BigName form the code and display-name pair of one problem type.
        /// </summary>
        private string bigCode;
        /// <summary>
        /// 编码
        /// </summary>
        public string BigCode
        {
            get
            {
                return bigCode;
            }
            set
            {
                bigCode = value;
            }
        }

        private string bigName;
        /// <summary>
        /// 名称
        /// </summary>
        public string BigName
        {
            get
            {
                return bigName;
            }
            set
            {
                bigName = value;
            }
        }

        /// <summary>
        /// ShowOrder is only a stored number; nothing in this class sorts by it.
        /// </summary>
        private int showOrder;
        /// <summary>
        /// 排序
        /// </summary>
        public int ShowOrder
        {
            get
            {
                return showOrder;
            }
            set
            {
                showOrder = value;
            }
        }

        /// <summary>
        /// Version number as a 64-bit value, 0 on a new instance.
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
        /// Flag is a string column, so any marker text is accepted; no allowed values are defined
        /// here.
        /// </summary>
        private string flag;
        /// <summary>
        /// 是否发生问题
        /// </summary>
        public string Flag
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }
    }
}
