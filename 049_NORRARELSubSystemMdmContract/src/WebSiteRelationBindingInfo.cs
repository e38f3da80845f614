/*
 * Holds one website-relation binding from master data as a SqlSugar entity in table
 * websiterelationbinding, keyed on Id. Each row carries a code and name, the code of a related
 * organisation in ReWholeOrgCode, a status and a version number.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SugarTable("websiterelationbinding")]
    public class WebSiteRelationBindingInfo : BaseDownloadInfo
    {
        private string id;

        /// <summary>
        /// Primary key for SqlSugar; entity updates and deletes match rows on it.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        private string code;

        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string name;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Holds a code rather than an Id, unlike StationInfo.WholeOrgId, so matching it to a
        /// station means comparing against a code field such as StationInfo.Code.
        /// </summary>
        private string reWholeOrgCode;

        /// <summary>
        /// 关联网点
        /// </summary>
        public string ReWholeOrgCode
        {
            get { return reWholeOrgCode; }
            set { reWholeOrgCode = value; }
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
