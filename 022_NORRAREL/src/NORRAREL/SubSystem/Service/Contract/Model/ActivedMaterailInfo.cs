/*
 * Describes one activated consumable, such as a printer, with its code, number range, quantities,
 * owning site, expiry and status. The class is a DataContract. Every property carries a DataMember
 * with the same name as the property, so DataContractSerializer and Json.NET emit those exact
 * member names. Each property also has a DisplayName that supplies a caption for display. Each
 * property only reads and writes its private field. Counts, flags and the version are nullable, so
 * a missing value stays null instead of becoming 0. ExpireTime alone uses ConvertJsonDate, and the
 * file also declares the empty ActivedMaterialAttribute.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model 
{
    /// <summary>
    /// 激活式自检操作表,代表某个物料激活过了，防止被调用。 
    /// 例如各种打印机等。
    /// </summary>
    [DataContract]
    public class ActivedMaterialInfo
    {
        /// <summary>
        /// Holds the record's key; no value is generated here, so a new instance has a null id
        /// until one is assigned.
        /// </summary>
        private string activedMaterialId;
        /// <summary>
        /// 编号
        /// </summary>
        [DataMember(Name = "ActivedMaterialId")]
        [DisplayName("编号")]
        public string ActivedMaterialId { 
            get { return activedMaterialId; } 
            set { activedMaterialId = value; }
        }
        private string materialCode;
        /// <summary>
        /// 编码
        /// </summary>
        [DataMember(Name = "MaterialCode")]
        [DisplayName("编码")]
        public string MaterialCode { 
            get { return materialCode; } 
            set { materialCode = value; }
        }
        private string materialName;
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember(Name = "MaterialName")]
        [DisplayName("名称")]
        public string MaterialName { 
            get { return materialName; } 
            set { materialName = value; }
        }
        /// <summary>
        /// StartNo and EndNo are strings; nothing here parses them or checks that StartNo comes
        /// before EndNo, so range logic is left to callers.
        /// </summary>
        private string startNo;
        /// <summary>
        /// 起始编号
        /// </summary>
        [DataMember(Name = "StartNo")]
        [DisplayName("起始编号")]
        public string StartNo { 
            get { return startNo; } 
            set { startNo = value; }
        }
        private string endNo;
        /// <summary>
        /// 终止编号
        /// </summary>
        [DataMember(Name = "EndNo")]
        [DisplayName("终止编号")]
        public string EndNo { 
            get { return endNo; } 
            set { endNo = value; }
        }
        /// <summary>
        /// Nullable, so an unknown minimum usable quantity stays null, and code reading it must
        /// handle null before comparing.
        /// </summary>
        private int? qty;
        /// <summary>
        /// 物料可使用的最小数量
        /// </summary>
        [DataMember(Name = "Qty")]
        [DisplayName("物料可使用的最小数量")]
        public int? Qty { 
            get { return qty; } 
            set { qty = value; }
        }
        private int? specQty;
        /// <summary>
        /// SPEC_QTY
        /// </summary>
        [DataMember(Name = "SpecQty")]
        [DisplayName("SPEC_QTY")]
        public int? SpecQty { 
            get { return specQty; } 
            set { specQty = value; }
        }
        /// <summary>
        /// Kept as int? rather than bool; null means no value was supplied.
        /// </summary>
        private int? isOpen;
        /// <summary>
        /// IS_OPEN
        /// </summary>
        [DataMember(Name = "IsOpen")]
        [DisplayName("IS_OPEN")]
        public int? IsOpen { 
            get { return isOpen; } 
            set { isOpen = value; }
        }
        /// <summary>
        /// Through ConvertJsonDate, this value is written as yyyy-MM-dd HH:mm:ss. It can be read
        /// back from a JSON date, from null, or from an object whose time field holds epoch
        /// milliseconds.
        /// </summary>
        private DateTime? expireTime;
        /// <summary>
        /// EXPIRE_TIME
        /// </summary>
        [DataMember(Name = "ExpireTime")]
        [DisplayName("EXPIRE_TIME")]
        [JsonConverter(typeof(ConvertJsonDate))]
        public DateTime? ExpireTime { 
            get { return expireTime; } 
            set { expireTime = value; }
        }
        private string orgCode;
        /// <summary>
        /// 网点编码
        /// </summary>
        [DataMember(Name = "OrgCode")]
        [DisplayName("网点编码")]
        public string OrgCode { 
            get { return orgCode; } 
            set { orgCode = value; }
        }
        private string orgName;
        /// <summary>
        /// 网点名称
        /// </summary>
        [DataMember(Name = "OrgName")]
        [DisplayName("网点名称")]
        public string OrgName { 
            get { return orgName; } 
            set { orgName = value; }
        }
        private string orgType;
        /// <summary>
        /// 数据字典
        /// </summary>
        [DataMember(Name = "OrgType")]
        [DisplayName("数据字典")]
        public string OrgType { 
            get { return orgType; } 
            set { orgType = value; }
        }
        private string parentOrgCode;
        /// <summary>
        /// PARENT_ORG_CODE
        /// </summary>
        [DataMember(Name = "ParentOrgCode")]
        [DisplayName("PARENT_ORG_CODE")]
        public string ParentOrgCode { 
            get { return parentOrgCode; } 
            set { parentOrgCode = value; }
        }
        private string activedType;
        /// <summary>
        /// ACTIVED_TYPE
        /// </summary>
        [DataMember(Name = "ActivedType")]
        [DisplayName("ACTIVED_TYPE")]
        public string ActivedType { 
            get { return activedType; } 
            set { activedType = value; }
        }
        private int? steps;
        /// <summary>
        /// 不长
        /// </summary>
        [DataMember(Name = "Steps")]
        [DisplayName("不长")]
        public int? Steps { 
            get { return steps; } 
            set { steps = value; }
        }
        private string invalidType;
        /// <summary>
        /// INVALID_TYPE
        /// </summary>
        [DataMember(Name = "InvalidType")]
        [DisplayName("INVALID_TYPE")]
        public string InvalidType { 
            get { return invalidType; } 
            set { invalidType = value; }
        }
        private string memo;
        /// <summary>
        /// 提示
        /// </summary>
        [DataMember(Name = "Memo")]
        [DisplayName("提示")]
        public string Memo { 
            get { return memo; } 
            set { memo = value; }
        }
        /// <summary>
        /// UsedStatus and Status are separate strings, and nothing in this class keeps them in
        /// step.
        /// </summary>
        private string usedStatus;
        /// <summary>
        /// 使用状态
        /// </summary>
        [DataMember(Name = "UsedStatus")]
        [DisplayName("使用状态")]
        public string UsedStatus
        { 
            get { return usedStatus; } 
            set { usedStatus = value; }
        }
        private string status;
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember(Name = "Status")]
        [DisplayName("状态")]
        public string Status { 
            get { return status; } 
            set { status = value; }
        }
        /// <summary>
        /// Stored as decimal?, so a version that was never set is null rather than 0.
        /// </summary>
        private decimal? versionNo;
        /// <summary>
        /// 版本号
        /// </summary>
        [DataMember(Name = "VersionNo")]
        [DisplayName("版本号")]
        public decimal? VersionNo { 
            get { return versionNo; } 
            set { versionNo = value; }
        }
        private string transferStatus;
        /// <summary>
        /// 传输状态
        /// </summary>
        [DataMember(Name = "TransferStatus")]
        [DisplayName("传输状态")]
        public string TransferStatus { 
            get { return transferStatus; } 
            set { transferStatus = value; }
        }
    }

    /// <summary>
    /// Declares an attribute with no members and no AttributeUsage, so it may be placed on any
    /// target, and only its presence can be detected through reflection.
    /// </summary>
    public class ActivedMaterialAttribute : Attribute { }
}
