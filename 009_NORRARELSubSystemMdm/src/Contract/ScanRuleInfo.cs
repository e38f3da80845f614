/*
 * Represents one scan rule: a prefix and postfix, a scan length, a character type, a material
 * code, a code, names, flags and version. The SugarTable attribute names the table scanrole, so
 * the table name differs from the class name and follows the attribute. scanLength and charType
 * are longs and the rest strings, each in a private field behind a pass-through property.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 扫描规则
    /// </summary>
    [SugarTable("scanrole")]
    public class ScanRuleInfo : BaseDownloadInfo
    {
        /// <summary>
        ///id 
        /// </summary>
        private string id;
        /// <summary>
        /// 数据前缀，非必填
        /// </summary>
        private string prefix;
        /// <summary>
        /// 数据后缀，非必填
        /// </summary>		
        private string postfix;
        /// <summary>
        /// 备注
        /// </summary>		
        private string remark;
        /// <summary>
        /// 扫描长度
        /// </summary>		
        private long scanLength;
        /// <summary>
        /// 是否启用
        /// </summary>		
        private string used;
        /// <summary>
        /// 扫描类型：0:数字；1：字符串；2：数字或字符串
        /// </summary>		
        private long charType;
        /// <summary>
        /// 物料编码
        /// </summary>		
        private string matCode;
        /// <summary>
        /// 编码
        /// </summary>		
        private string code;
        /// <summary>
        /// 名称
        /// </summary>		
        private string name;
        /// <summary>
        /// 英文名称
        /// </summary>		
        private string englishName;
        /// <summary>
        /// 数据状态 1正常  0禁用
        /// </summary>		
        private string status;
        /// <summary>
        /// 版本号
        /// </summary> 
        private long versionNo;

        /// <summary>
        /// No primary-key attribute is set on this Id.
        /// </summary>
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Prefix, Postfix and ScanLength are only stored; matching a scanned value against them is
        /// not done in this class.
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }
        public string Postfix
        {
            get { return postfix; }
            set { postfix = value; }
        }
        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
        /// <summary>
        /// A long that reads 0 when never set.
        /// </summary>
        public long ScanLength
        {
            get { return scanLength; }
            set { scanLength = value; }
        }
        /// <summary>
        /// Used and Status are independent strings; neither is derived from the other.
        /// </summary>
        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        /// <summary>
        /// A long code; the values listed in the field comment are not enforced, so any number can
        /// be stored.
        /// </summary>
        public long CharType
        {
            get { return charType; }
            set { charType = value; }
        }
        public string MatCode
        {
            get { return matCode; }
            set { matCode = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// EnglishName is kept beside Name with no link between them.
        /// </summary>
        public string EnglishName
        {
            get { return englishName; }
            set { englishName = value; }
        }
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
