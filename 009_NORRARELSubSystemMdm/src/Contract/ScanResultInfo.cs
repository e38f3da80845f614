/*
 * Carries what parsing a scanned code against the scan rules produces: the codes found by the
 * first and second rules, the third rule id chosen, the encryption id, key and type, and the
 * system code. Every member is a plain read/write property with no checks, so any field that is
 * never set reads as null.
 */
namespace NORRAREL.SubSystem.Mdm.Contract
{
    public class ScanResultInfo
    {

        private string firstRuleCode;
        /// <summary>
        /// 解析第一规则
        /// </summary>
        public string FirstRuleCode
        {
            set { firstRuleCode = value; }
            get { return firstRuleCode; }
        }

        private string secondRuleCode;
        /// <summary>
        /// 解析第二规则
        /// </summary>
        public string SecondRuleCode
        {
            set { secondRuleCode = value; }
            get { return secondRuleCode; }
        }

        private string thirdRuleId;
        /// <summary>
        /// 判断的第三个规则ID
        /// </summary>
        public string ThirdRuleId
        {
            set { thirdRuleId = value; }
            get { return thirdRuleId; }
        }

        private string encryptId;
        /// <summary>
        /// 加密ID
        /// </summary>
        public string EncryptId
        {
            set { encryptId = value; }
            get { return encryptId; }
        }

        /// <summary>
        /// EncryptId here has the same name and string type as the EncryptId on the scan rule
        /// record, while the key and the encryption type are held only in this object.
        /// </summary>
        private string encryptkey;
        /// <summary>
        /// 加密Key
        /// </summary>
        public string Encryptkey
        {
            set { encryptkey = value; }
            get { return encryptkey; }
        }

        private string encryptType;
        /// <summary>
        /// 加密方式
        /// </summary>
        public string EncryptType
        {
            set { encryptType = value; }
            get { return encryptType; }
        }

        private string syscode;
        /// <summary>
        /// 解析的系统编码
        /// </summary>
        public string Syscode { get => syscode; set => syscode = value; }
    }
}
