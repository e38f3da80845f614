/*
 * Represents one station or organisation in the station table, keyed by Id, with its codes, names,
 * parent, level, type, district values, flags, status and version. The fields are private, so
 * SqlSugar and Newtonsoft.Json see only the public properties, and the property names decide both
 * the column names and the JSON keys they match, case-insensitively on reading. Most yes/no values
 * are stored as strings, while level is an int and versionNo a long.
 */
using System;
using SqlSugar;
namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// Table name for SqlSugar; renaming the attribute would point the class at another table.
    /// </summary>
    [SugarTable("station")]
    public class StationInfo : BaseDownloadInfo
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string id;
        /// <summary>
        /// 网点编码
        /// </summary>
        private string code;
        /// <summary>
        /// 网点名称
        /// </summary>
        private string name;
        /// <summary>
        /// 机构简称
        /// </summary>
        private string shortName;
        /// <summary>
        /// 停发标志：0未停发；1已停发
        /// </summary>
        private string isStopSend;
        /// <summary>
        /// 大区ID
        /// </summary>
        private string districtId;
        /// <summary>
        /// 是否支持面单尾号多联打单：0不支持；1支持
        /// </summary>
        private string changWaybillNo;
        /// <summary>
        /// 常规干线：1是；0不是
        /// </summary>
        private string regularChain;
        /// <summary>
        /// 上级机构id
        /// </summary>
        private string parentOrgId;
        /// <summary>
        /// 机构等级
        /// </summary>
        private int level;
        /// <summary>
        /// 网点类型
        /// </summary>
        private string type;
        /// <summary>
        /// 中心多级网点编码
        /// </summary>
        private string wholeOrgId;
        /// <summary>
        /// 小区编码
        /// </summary>
        private string distinctId;
        /// <summary>
        /// 否是启用
        /// </summary>
        private string used;
        /// <summary>
        /// 状态：1正常；0禁用；
        /// </summary>
        private string status;
        /// <summary>
        /// 版本号
        /// </summary>
        private long versionNo;

        /// <summary>
        /// Primary key, so SqlSugar updates and deletes a station by matching this value.
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id
        {
            get { return id; }
            set { id = value; }
        }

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

        public string ShortName
        {
            get
            {
                return shortName;
            }

            set
            {
                shortName = value;
            }
        }

        /// <summary>
        /// A string flag rather than a bool, so an unset record holds null, which is neither of the
        /// values listed in the field comment.
        /// </summary>
        public string IsStopSend
        {
            get
            {
                return isStopSend;
            }

            set
            {
                isStopSend = value;
            }
        }

        public string DistrictId
        {
            get
            {
                return districtId;
            }

            set
            {
                districtId = value;
            }
        }

        /// <summary>
        /// Another string flag; its two values come from the field comment and are not enforced
        /// here.
        /// </summary>
        public string ChangWaybillNo
        {
            get
            {
                return changWaybillNo;
            }

            set
            {
                changWaybillNo = value;
            }
        }

        public string RegularChain
        {
            get
            {
                return regularChain;
            }

            set
            {
                regularChain = value;
            }
        }

        /// <summary>
        /// Parent organisation id as plain text; no reference to another StationInfo is held and
        /// nothing checks that the parent exists.
        /// </summary>
        public string ParentOrgId
        {
            get
            {
                return parentOrgId;
            }

            set
            {
                parentOrgId = value;
            }
        }

        /// <summary>
        /// An int that reads 0 when never set.
        /// </summary>
        public int Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }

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

        public string WholeOrgId
        {
            get
            {
                return wholeOrgId;
            }

            set
            {
                wholeOrgId = value;
            }
        }

        /// <summary>
        /// DistinctId and DistrictId are separate properties with separate fields; writing one
        /// never changes the other.
        /// </summary>
        public string DistinctId
        {
            get
            {
                return distinctId;
            }

            set
            {
                distinctId = value;
            }
        }

        /// <summary>
        /// Used and Status are independent strings; the class does not derive either from the
        /// other.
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
        /// A long version number, 0 until set.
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
