/*
 * Holds the outcome of matching a scan against the rule tables: the first- and second-level rule
 * codes, the third-level rule id, the encryption rule's id, key and type, and a system code. All
 * fields are plain strings with no checks and start as null.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 扫描结果
    /// </summary>
    public class ScanResultInfo
    {
        private string firstRuleCode;

        /// <summary>
        /// 扫描规则方式码
        /// </summary>
        public string FirstRuleCode
        {
            get { return firstRuleCode; }
            set { firstRuleCode = value; }
        }

        private string secondRuleCode;

        /// <summary>
        /// 条码类型规则码
        /// </summary>
        public string SecondRuleCode
        {
            get { return secondRuleCode; }
            set { secondRuleCode = value; }
        }

        /// <summary>
        /// ThirdRuleId, EncryptId and Syscode share names with fields of ThirdScanRuleInfo, but
        /// nothing here copies them across; whoever fills this object sets each one.
        /// </summary>
        private string thirdRuleId;

        /// <summary>
        /// 三方规则编码
        /// </summary>
        public string ThirdRuleId
        {
            get { return thirdRuleId; }
            set { thirdRuleId = value; }
        }
        /// <summary>
        /// 加密方式规则id
        /// </summary>
        private string encryptId;
        public string EncryptId
        {
            get { return encryptId; }
            set { encryptId = value; }
        }
        /// <summary>
        /// 加密key
        /// </summary>
        private string encryptkey;
        public string Encryptkey
        {
            get { return encryptkey; }
            set { encryptkey = value; }
        }
        /// <summary>
        /// 加密方式规则类型
        /// </summary>
        private string encryptType;
        /// <summary>
        /// EncryptType is a string, so any type code is compared as text.
        /// </summary>
        public string EncryptType
        {
            get { return encryptType; }
            set { encryptType = value; }
        }
        /// <summary>
        /// 系统编码
        /// </summary>
        private string syscode;
        public string Syscode
        {
            get { return syscode; }
            set { syscode = value; }
        }
    }
}
