/*
 * Represents one small-problem entry in the smallproblem table, keyed by Id: a small code, a big
 * code, a fixed text, an enable flag, a show order, status, flag and version. Each value sits in a
 * private field behind a pass-through property that SqlSugar maps to a column of the same name.
 */
using Newtonsoft.Json;
using SqlSugar;


namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 小问题件
    /// </summary>
    [SugarTable("smallproblem")]
    public class SmallProblemInfo : BaseDownloadInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string id;
        /// <summary>
        /// 异常编码
        /// </summary>
        private string smallCode;
        /// <summary>
        /// 异常编码
        /// </summary>
        private string bigCode;
        /// <summary>
        /// 异常固定语
        /// </summary>
        private string smallTemplet;
        /// <summary>
        /// 是否启用
        /// </summary>
        private string smallIsusing;
        /// <summary>
        /// 排序值
        /// </summary>
        private int showOrder;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;
        /// <summary>
        /// 状态
        /// </summary>
        private string status;
        /// <summary>
        /// 标识
        /// </summary>
        private string flag;

        /// <summary>
        /// Id
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            // Id is the primary key, so SqlSugar updates and deletes entries by matching it.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// SmallCode
        /// </summary>
        public string SmallCode
        {
            get { return smallCode; }
            set { smallCode = value; }
        }
        /// <summary>
        /// BigCode
        /// </summary>
        public string BigCode
        {
            // smallCode and bigCode share a field comment but are separate values; the class does
            // not derive one from the other.
            get { return bigCode; }
            set { bigCode = value; }
        }
        /// <summary>
        /// SmallTemplet
        /// </summary>
        public string SmallTemplet
        {
            get { return smallTemplet; }
            set { smallTemplet = value; }
        }
        /// <summary>
        /// SmallIsusing
        /// </summary>
        public string SmallIsusing
        {
            // SmallIsusing and Status are independent strings.
            get { return smallIsusing; }
            set { smallIsusing = value; }
        }
        /// <summary>
        /// ShowOrder
        /// </summary>
        public int ShowOrder
        {
            // An int that reads 0 when never set, so unset entries come before any with order 1 in
            // an ascending sort.
            get { return showOrder; }
            set { showOrder = value; }
        }
        /// <summary>
        /// VersionNo
        /// </summary>
        public long VersionNo
        {
            // A long version number, 0 until set.
            get { return versionNo; }
            set { versionNo = value; }
        }
        /// <summary>
        /// Status
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Flag
        /// </summary>
        public string Flag
        {
            // Flag is text with no values checked here.
            get { return flag; }
            set { flag = value; }
        }
    }
}
