/*
 * Represents one port entry in the recordport table: a destination province, organisation and
 * type, an organisation code, a country code, a region name, a lay number, status and version.
 * Each value sits in a private field behind a pass-through property.
 */
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 重要口岸
    /// </summary>
    [SugarTable("recordport")]
    public class RecordPortInfo:BaseDownloadInfo
    {
        /// <summary>
        /// 主建
        /// </summary>
        private string id;
        /// <summary>
        /// 目的地省编码
        /// </summary>
        private string desProvincesCode;
        /// <summary>
        /// 目的地机构编码
        /// </summary>
        private string desOrgCode;
        /// <summary>
        /// 目的地机构名称
        /// </summary>
        private string desOrgName;
        /// <summary>
        /// 定位点数
        /// </summary>
        private string layNumber;
        /// <summary>
        /// 目的地机构类型
        /// </summary>
        private string desOrgTypeCode;
        /// <summary>
        /// 机构编码
        /// </summary>
        private string orgCode;
        /// <summary>
        /// 状态
        /// </summary>
        private string status;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;
        /// <summary>
        /// 国家码
        /// </summary>
        private string countryCode;
        /// <summary>
        /// 大区
        /// </summary>
        private string regionalName;

        /// <summary>
        /// No primary-key attribute is set on this Id.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Province code as text; it is not checked against DesOrgCode.
        /// </summary>
        public string DesProvincesCode
        {
            get { return desProvincesCode; }
            set { desProvincesCode = value; }
        }
        public string DesOrgCode
        {
            get { return desOrgCode; }
            set { desOrgCode = value; }
        }
        public string DesOrgName
        {
            get { return desOrgName; }
            set { desOrgName = value; }
        }
        /// <summary>
        /// Held as a string, though the field comment describes a number, so it must be parsed
        /// before any arithmetic.
        /// </summary>
        public string LayNumber
        {
            get { return layNumber; }
            set { layNumber = value; }
        }
        public string DesOrgTypeCode
        {
            get { return desOrgTypeCode; }
            set { desOrgTypeCode = value; }
        }
        /// <summary>
        /// OrgCode and DesOrgCode are separate values; the class keeps both without relating them.
        /// </summary>
        public string OrgCode
        {
            get { return orgCode; }
            set { orgCode = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// A long version number, 0 until set.
        /// </summary>
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
        /// <summary>
        /// CountryCode and RegionalName are stored as received with no lookup.
        /// </summary>
        public string CountryCode
        {
            get { return countryCode; }
            set { countryCode = value; }
        }
        public string RegionalName
        {
            get { return regionalName; }
            set { regionalName = value; }
        }
    }
}
