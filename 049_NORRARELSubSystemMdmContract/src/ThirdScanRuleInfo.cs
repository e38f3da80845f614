/*
 * Holds one third-level scan rule as a SqlSugar entity in table thirdscanrole. It combines a
 * scan-method rule (FirstRuleId), a barcode-type rule (SecondRuleId) and an encryption rule
 * (EncryptId). The other fields describe how a scanned string is laid out: prefix and postfix
 * markers, a separator with a segment count, a length, a regular expression and a character type.
 * Nothing here applies them; values are held as downloaded.
 */
using SqlSugar;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    [SugarTable("thirdscanrole")]
    public class ThirdScanRuleInfo : BaseDownloadInfo
    {
        /// <summary>
        /// Id is read from the JSON key thirdRuleId and stored in the column ThirdRuleId, so the
        /// JSON name, the property name and the column name differ for one value. Renaming either
        /// attribute breaks the matching load or save.
        /// </summary>
        [JsonProperty(PropertyName = "thirdRuleId")]
        [SugarColumn(ColumnName = "ThirdRuleId")]
        public override string Id { get; set; }

        private string thirdRuleName;

        /// <summary>
        /// 三方规则编码
        /// </summary>
        public string ThirdRuleName
        {
            get { return thirdRuleName; }
            set { thirdRuleName = value; }
        }
        private string firstRuleId;

        /// <summary>
        /// 扫描方式规则
        /// </summary>
        public string FirstRuleId
        {
            get { return firstRuleId; }
            set { firstRuleId = value; }
        }
        private string secondRuleId;

        /// <summary>
        /// 条码类型规则
        /// </summary>
        public string SecondRuleId
        {
            get { return secondRuleId; }
            set { secondRuleId = value; }
        }
        private string encryptId;

        /// <summary>
        /// 加密方式规则id
        /// </summary>
        public string EncryptId
        {
            get { return encryptId; }
            set { encryptId = value; }
        }
        /// <summary>
        /// Status is a string, so the 0 and 1 in its comment are compared as text, not numbers.
        /// </summary>
        private string status;

        /// <summary>
        /// 状态(0:不启用  1:启用)
        /// </summary>
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        private string used;

        /// <summary>
        /// 是否停用
        /// </summary>
        public string Used
        {
            get { return used; }
            set { used = value; }
        }
        private string sysCode;

        /// <summary>
        /// 系统编码
        /// </summary>
        public string SysCode
        {
            get { return sysCode; }
            set { sysCode = value; }
        }
        private string prefix;

        /// <summary>
        /// 区间标志
        /// </summary>
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }
        private string postfix;

        /// <summary>
        /// 区间标志
        /// </summary>
        public string Postfix
        {
            get { return postfix; }
            set { postfix = value; }
        }
        /// <summary>
        /// SeparativeSign and ParagraphNum go together: a value split on this separator is
        /// described as having ParagraphNum parts.
        /// </summary>
        private string separativeSign;

        /// <summary>
        /// 分隔符
        /// </summary>
        public string SeparativeSign
        {
            get { return separativeSign; }
            set { separativeSign = value; }
        }
        private int paragraphNum;

        /// <summary>
        ///分隔段数
        /// </summary>
        public int ParagraphNum
        {
            get { return paragraphNum; }
            set { paragraphNum = value; }
        }
        /// <summary>
        /// An int that defaults to 0 when absent, as do ParagraphNum and CharType.
        /// </summary>
        private int scanLength;

        /// <summary>
        /// 子段A扫描长度
        /// </summary>
        public int ScanLength
        {
            get { return scanLength; }
            set { scanLength = value; }
        }
        /// <summary>
        /// Held as a plain string. No pattern is compiled or checked here, so an invalid expression
        /// only fails wherever it is used.
        /// </summary>
        private string regularExpression;

        public string RegularExpression
        {
            get { return regularExpression; }
            set { regularExpression = value; }
        }
        private int charType;

        public int CharType
        {
            get { return charType; }
            set { charType = value; }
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
