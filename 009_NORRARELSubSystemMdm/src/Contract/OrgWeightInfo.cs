/*
 * Represents the weight settings of one organisation in the orgweight table, keyed by Id: an input
 * maximum, a package weight, and who created and last changed the record and when. Weights are
 * doubles and the two times are longs, each in a private field behind a pass-through property that
 * SqlSugar and Newtonsoft.Json map by name.
 */
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 机构属性实体类
    /// </summary>
    [SugarTable("orgweight")]
    public class OrgWeightInfo:BaseDownloadInfo
    {
        /// <summary>
        /// id
        /// </summary>
        private string id;
        /// <summary>
        /// 机构编码
        /// </summary>
        private string orgCode;
        /// <summary>
        /// 机构名称
        /// </summary>
        private string orgName;
        /// <summary>
        /// 最高限量
        /// </summary>
        private double inputMaxWeight;
        /// <summary>
        /// 带包重量
        /// </summary>
        private double packageWeight;
        /// <summary>
        /// 创建时间
        /// </summary>
        private long createTime;
        /// <summary>
        /// 创建用户编码
        /// </summary>
        private string createUserCode;
        /// <summary>
        /// 创建用户名称
        /// </summary>
        private string createUserName;
        /// <summary>
        /// 修改时间
        /// </summary>
        private long modeifyTime;
        /// <summary>
        /// 修改编码
        /// </summary>
        private string modeifyUserCode;
        /// <summary>
        /// 修改名称
        /// </summary>
        private string modeifyUserName;
        /// <summary>
        /// 是否有效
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
        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        public string OrgName
        {
            get { return orgName; }
            set { orgName = value; }
        }
        /// <summary>
        /// A double that reads 0 when never set; nothing in this class compares a weight with it.
        /// </summary>
        public double InputMaxWeight
        {
            get { return inputMaxWeight; }
            set { inputMaxWeight = value; }
        }
        /// <summary>
        /// Stored separately from InputMaxWeight; the class neither adds nor subtracts it.
        /// </summary>
        public double PackageWeight
        {
            get { return packageWeight; }
            set { packageWeight = value; }
        }
        /// <summary>
        /// A long with no conversion to DateTime, so the unit is left to the code that writes and
        /// reads it.
        /// </summary>
        public long CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }
        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// The property keeps the field's spelling, and both the column name and the JSON key it
        /// matches come from it, so correcting the spelling would change both.
        /// </summary>
        public long ModeifyTime
        {
            get { return modeifyTime; }
            set { modeifyTime = value; }
        }
        public string ModeifyUserCode
        {
            get { return modeifyUserCode; }
            set { modeifyUserCode = value; }
        }
        public string ModeifyUserName
        {
            get { return modeifyUserName; }
            set { modeifyUserName = value; }
        }
        /// <summary>
        /// Status is text; no value is checked here.
        /// </summary>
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
