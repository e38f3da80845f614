/*
 * A record for one third-level scan rule, stored by SqlSugar in the thirdscanrole table and filled
 * from JSON by Json.NET. It extends BaseDownloadInfo and overrides its Id, and every other member
 * is a plain property over a private field with no logic. One rule combines a first and second
 * rule id, an encryption id, a prefix and postfix, a separator and segment length for the second
 * rule, a scan length and a regular expression, and carries a version number like the other
 * downloaded records.
 */
using Newtonsoft.Json;
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SqlSugar.SugarTable("thirdscanrole")]
    public class ThirdScanRuleInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Only Id is renamed: it reads the JSON name thirdRuleId and the column ThirdRuleId, while
        /// the other properties keep their own names in both the table and the JSON.
        /// </summary>
        [JsonProperty("thirdRuleId")]
        [SugarColumn(ColumnName = "ThirdRuleId")]
        public override string Id { get; set; }

        private string thirdRuleName;
        /// <summary>
        /// 规则名称
        /// </summary>
        public string ThirdRuleName
        {
            set { thirdRuleName = value; }
            get { return thirdRuleName; }
        }

        private string firstRuleId;
        /// <summary>
        /// 规则id(第一规则)
        /// </summary>
        public string FirstRuleId
        {
            set { firstRuleId = value; }
            get { return firstRuleId; }
        }

        private string secondRuleId;
        /// <summary>
        /// 规则id(第二规则)
        /// </summary>
        public string SecondRuleId
        {
            set { secondRuleId = value; }
            get { return secondRuleId; }
        }

        private string encryptId;
        /// <summary>
        /// 加密方式Id
        /// </summary>
        public string EncryptId
        {
            set { encryptId = value; }
            get { return encryptId; }
        }

        /// <summary>
        /// Status and Used are free text, so any check on them compares strings; nothing here
        /// limits them to the values named in their comments.
        /// </summary>
        private string status;
        /// <summary>
        /// 情况(启用/停用)
        /// </summary>
        public string Status
        {
            set { status = value; }
            get { return status; }
        }

        private string used;
        /// <summary>
        /// 用途（允收/ 签收）
        /// </summary>
        public string Used
        {
            set { used = value; }
            get { return used; }
        }

        private string sysCode;
        /// <summary>
        /// 系统编码
        /// </summary>
        public string SysCode
        {
            set { sysCode = value; }
            get { return sysCode; }
        }

        private string prefix;
        /// <summary>
        /// 前缀
        /// </summary>
        public string Prefix
        {
            set { prefix = value; }
            get { return prefix; }
        }

        private string postfix;
        /// <summary>
        /// 后缀
        /// </summary>
        public string Postfix
        {
            set { postfix = value; }
            get { return postfix; }
        }

        private string separativeSign;
        /// <summary>
        /// 第二规则的切分符
        /// </summary>
        public string SeparativeSign
        {
            set { separativeSign = value; }
            get { return separativeSign; }
        }

        /// <summary>
        /// ParagraphNum, ScanLength and CharType are plain ints, so a JSON payload that leaves them
        /// out yields 0.
        /// </summary>
        private int paragraphNum;
        /// <summary>
        /// 第二规则某段的长度
        /// </summary>
        public int ParagraphNum
        {
            set { paragraphNum = value; }
            get { return paragraphNum; }
        }

        private int scanLength;
        /// <summary>
        /// 扫描长度
        /// </summary>
        public int ScanLength
        {
            set { scanLength = value; }
            get { return scanLength; }
        }

        private string regularExpression;
        /// <summary>
        /// 正则表达式
        /// </summary>
        public string RegularExpression
        {
            set { regularExpression = value; }
            get { return regularExpression; }
        }

        private int charType;
        /// <summary>
        /// 有无数字（0没1有）
        /// </summary>
        public int CharType
        {
            set { charType = value; }
            get { return charType; }
        }

        /// <summary>
        /// Unlike the nullable version on the request types, this is a plain long, so a record with
        /// no version reads as 0.
        /// </summary>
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
