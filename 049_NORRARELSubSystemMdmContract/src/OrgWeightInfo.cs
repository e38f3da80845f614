/*
 * Holds per-organisation weight limits from master data as a SqlSugar entity in table orgweight,
 * keyed on Id. A row is found by OrgCode and carries the maximum pickup weight and the package
 * weight limit as doubles. It also holds create and modify audit fields, a status and a version
 * number. The class only stores values; no limit is enforced here.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SugarTable("orgweight")]
    public class OrgWeightInfo : BaseDownloadInfo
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
        /// A double, so a limit such as 30.5 is held as sent. The one-decimal rule in the comment
        /// is not enforced here, so a value like 30.55 is kept as is. WeightInfo, by contrast,
        /// holds its limits as strings.
        /// </summary>
        private double inputMaxWeight;

        /// <summary>
        /// 揽件最大限重（1位小数）
        /// </summary>
        public double InputMaxWeight
        {
            get { return inputMaxWeight; }
            set { inputMaxWeight = value; }
        }
        private double packageWeight;

        /// <summary>
        /// 包件限重（1位小数）
        /// </summary>
        public double PackageWeight
        {
            get { return packageWeight; }
            set { packageWeight = value; }
        }
        /// <summary>
        /// A long with no unit or epoch given here; it defaults to 0 when absent.
        /// </summary>
        private long createTime;

        /// <summary>
        /// 创建时间
        /// </summary>
        public long CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }
        private string createUserCode;

        /// <summary>
        /// 创建者编码
        /// </summary>
        public string CreateUserCode
        {
            get { return createUserCode; }
            set { createUserCode = value; }
        }
        private string createUserName;

        /// <summary>
        /// 创建者名称
        /// </summary>
        public string CreateUserName
        {
            get { return createUserName; }
            set { createUserName = value; }
        }
        /// <summary>
        /// SqlSugar maps these three properties by their names, ModeifyTime, ModeifyUserCode and
        /// ModeifyUserName, so the columns must carry those exact names. WeightInfo names its
        /// counterparts ModifyUserCode and ModifyUserName.
        /// </summary>
        private long modeifyTime;

        /// <summary>
        /// 修改时间
        /// </summary>
        public long ModeifyTime
        {
            get { return modeifyTime; }
            set { modeifyTime = value; }
        }
        private string modeifyUserCode;

        /// <summary>
        /// 修改者编码
        /// </summary>
        public string ModeifyUserCode
        {
            get { return modeifyUserCode; }
            set { modeifyUserCode = value; }
        }
        private string modeifyUserName;

        /// <summary>
        /// 修改者名称
        /// </summary>
        public string ModeifyUserName
        {
            get { return modeifyUserName; }
            set { modeifyUserName = value; }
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
