/*
 * Represents one encryption rule: name, length, key, type, status, system code and version. Id is
 * an auto-property stored in the EncryptId column and filled from the encryptId JSON key, and the
 * rest sit in private fields behind properties.
 */
using System;
using SqlSugar;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// No SugarTable attribute is set, so SqlSugar uses the class name as the table name.
    /// </summary>
    public class EncryptRuleInfo:BaseDownloadInfo
    {
        [SugarColumn(ColumnName = "EncryptId")]
        [JsonProperty(PropertyName = "encryptId")]
        public override string Id { get; set; }
        /// <summary>
        /// 加密规则名称
        /// </summary>
        private string encryptName;
        /// <summary>
        /// 加密规则对应的长度
        /// </summary>
        private int length;
        /// <summary>
        /// 加密规则密钥
        /// </summary>
        private string encryptKey;
        /// <summary>
        /// 类型 MD5：MD5此密钥加密；TAKECODE:此密钥加密后截取字符串；MD5和TAKECODE组合，先MD5加密再截取长度
        /// </summary>
        private string type;
        /// <summary>
        /// 是否启用：1：启用，0 禁
        /// </summary>
        private string status;
        /// <summary>
        /// 应用系统编号
        /// </summary>
        private string sysCode;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        public string EncryptName
        {
            get { return encryptName; }
            set { encryptName = value; }
        }
        /// <summary>
        /// An int that reads 0 when never set; this class stores it and applies no rule itself.
        /// </summary>
        public int Length
        {
            get { return length; }
            set { length = value; }
        }
        public string EncryptKey
        {
            get { return encryptKey; }
            set { encryptKey = value; }
        }
        /// <summary>
        /// Free text; the values named in the field comment are not checked here.
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string SysCode
        {
            get { return sysCode; }
            set { sysCode = value; }
        }
        public long VersionNo
        {
            get { return versionNo; }
            set { versionNo = value; }
        }
    }
}
