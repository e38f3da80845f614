/*
 * Customer record mapped by SqlSugar to table "customer" and keyed by the overridden Id. Its
 * backing fields are public, as in BigMaterialInfo, so each value can be changed through the field
 * or the property with the same effect. Every column is a string except the long VersionNo.
 */
using SqlSugar;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 客户
    /// </summary>
    [SugarTable("customer")]
    public class CustomerInfo : BaseDownloadInfo
    {
        public string id;
        /// <summary>
        /// 唯一标识
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string code;
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Used is text rather than a bool and is separate from Status; the class gives no meaning
        /// to its values.
        /// </summary>
        public string used;
        /// <summary>
        /// 标识是否可用
        /// </summary>
        public string Used
        {
            get
            {
                return used;
            }
            set
            {
                used = value;
            }
        }

        /// <summary>
        /// Customer type is free text; no allowed set is enforced.
        /// </summary>
        public string type;
        /// <summary>
        /// 客户类型
        /// </summary>
        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// BelongOrg and OperateOrgCode are two independent organisation references, for the owning
        /// department and the operating one.
        /// </summary>
        public string belongOrg;
        /// <summary>
        /// 归属部门
        /// </summary>
        public string BelongOrg
        {
            get
            {
                return belongOrg;
            }
            set
            {
                belongOrg = value;
            }
        }

        public string operateOrgCode;
        /// <summary>
        /// 操作部门编码
        /// </summary>
        public string OperateOrgCode
        {
            get
            {
                return operateOrgCode;
            }
            set
            {
                operateOrgCode = value;
            }
        }

        /// <summary>
        /// Version number, 0 on a new instance.
        /// </summary>
        public long versionNo;
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo
        {
            get
            {
                return versionNo;
            }
            set
            {
                versionNo = value;
            }
        }
    }
}
