/*
 * Filter object over activated material records, exchanged through data contract serialization.
 * Each public property passes straight through to its private backing field with no validation or
 * conversion, and its DataMember name equals the property name. The value-typed members are
 * nullable, so a criterion can leave a quantity, date or version unset instead of forcing 0 or
 * DateTime.MinValue. Nothing in the class relates one member to another.
 */
using System;
using System.Runtime.Serialization;

namespace NORRAREL.SubSystem.Service.Contract.Criterion
{
    /// <summary>
    /// DataContract makes serialization opt-in: only the properties marked DataMember are written.
    /// The private m_ fields are reached only through those properties and are never serialized
    /// directly.
    /// </summary>
    [DataContract()]
    public class ActivedMaterialCriterion
    {
        /// <summary>
        /// Backing fields named after the upper-case data names. Each is touched only by its own
        /// property, so renaming a field changes just one getter and one setter.
        /// </summary>
        private string m_ACTIVED_MATERIAL_ID;
        private string m_MATERIAL_CODE;
        private string m_MATERIAL_NAME;
        private string m_START_NO;
        private string m_END_NO;
        private int? m_QTY;
        private int? m_SPEC_QTY;
        private int? m_IS_OPEN;
        private DateTime? m_EXPIRE_TIME;
        private string m_ORG_CODE;
        private string m_ORG_NAME;
        private string m_ORG_TYPE;
        private string m_PARENT_ORG_CODE;
        private string m_ACTIVED_TYPE;
        private int? m_STEPS;
        private string m_INVALID_TYPE;
        private string m_MEMO;
        private string m_USED_STATUS;
        private string m_STATUS;
        private decimal? m_VERSION_NO;
        private string m_TRANSFER_STATUS;


        [DataMember(Name = "ActivedMaterialId")]
        public string ActivedMaterialId
        {
            get
            {
                return m_ACTIVED_MATERIAL_ID;
            }
            set
            {
                m_ACTIVED_MATERIAL_ID = value;
            }
        }

        [DataMember(Name = "MaterialCode")]
        public string MaterialCode
        {
            get
            {
                return m_MATERIAL_CODE;
            }
            set
            {
                m_MATERIAL_CODE = value;
            }
        }

        [DataMember(Name = "MaterialName")]
        public string MaterialName
        {
            get
            {
                return m_MATERIAL_NAME;
            }
            set
            {
                m_MATERIAL_NAME = value;
            }
        }

        /// <summary>
        /// StartNo and EndNo are plain strings. Nothing here checks that both are set, that StartNo
        /// comes before EndNo, or that the span between them matches Qty.
        /// </summary>
        [DataMember(Name = "StartNo")]
        public string StartNo
        {
            get
            {
                return m_START_NO;
            }
            set
            {
                m_START_NO = value;
            }
        }

        [DataMember(Name = "EndNo")]
        public string EndNo
        {
            get
            {
                return m_END_NO;
            }
            set
            {
                m_END_NO = value;
            }
        }

        /// <summary>
        /// A null Qty leaves the quantity unset, which is different from 0. There is no range or
        /// sign check, so a negative value is kept as given.
        /// </summary>
        [DataMember(Name = "Qty")]
        public int? Qty
        {
            get
            {
                return m_QTY;
            }
            set
            {
                m_QTY = value;
            }
        }

        [DataMember(Name = "SpecQty")]
        public int? SpecQty
        {
            get
            {
                return m_SPEC_QTY;
            }
            set
            {
                m_SPEC_QTY = value;
            }
        }

        /// <summary>
        /// IsOpen is an int? rather than a bool, so any integer passes through; the class gives no
        /// meaning to particular values.
        /// </summary>
        [DataMember(Name = "IsOpen")]
        public int? IsOpen
        {
            get
            {
                return m_IS_OPEN;
            }
            set
            {
                m_IS_OPEN = value;
            }
        }

        /// <summary>
        /// ExpireTime keeps whatever DateTimeKind the caller supplies; no conversion between local
        /// and UTC time happens on set or get.
        /// </summary>
        [DataMember(Name = "ExpireTime")]
        public DateTime? ExpireTime
        {
            get
            {
                return m_EXPIRE_TIME;
            }
            set
            {
                m_EXPIRE_TIME = value;
            }
        }

        [DataMember(Name = "OrgCode")]
        public string OrgCode
        {
            get
            {
                return m_ORG_CODE;
            }
            set
            {
                m_ORG_CODE = value;
            }
        }

        [DataMember(Name = "OrgName")]
        public string OrgName
        {
            get
            {
                return m_ORG_NAME;
            }
            set
            {
                m_ORG_NAME = value;
            }
        }

        [DataMember(Name = "OrgType")]
        public string OrgType
        {
            get
            {
                return m_ORG_TYPE;
            }
            set
            {
                m_ORG_TYPE = value;
            }
        }

        [DataMember(Name = "ParentOrgCode")]
        public string ParentOrgCode
        {
            get
            {
                return m_PARENT_ORG_CODE;
            }
            set
            {
                m_PARENT_ORG_CODE = value;
            }
        }

        [DataMember(Name = "ActivedType")]
        public string ActivedType
        {
            get
            {
                return m_ACTIVED_TYPE;
            }
            set
            {
                m_ACTIVED_TYPE = value;
            }
        }

        /// <summary>
        /// Steps has no bounds, and null and 0 stay distinct.
        /// </summary>
        [DataMember(Name = "Steps")]
        public int? Steps
        {
            get
            {
                return m_STEPS;
            }
            set
            {
                m_STEPS = value;
            }
        }

        [DataMember(Name = "InvalidType")]
        public string InvalidType
        {
            get
            {
                return m_INVALID_TYPE;
            }
            set
            {
                m_INVALID_TYPE = value;
            }
        }

        [DataMember(Name = "Memo")]
        public string Memo
        {
            get
            {
                return m_MEMO;
            }
            set
            {
                m_MEMO = value;
            }
        }

        /// <summary>
        /// UsedStatus, Status and TransferStatus are three independent text states; setting one
        /// never changes another.
        /// </summary>
        [DataMember(Name = "UsedStatus")]
        public string UsedStatus
        {
            get
            {
                return m_USED_STATUS;
            }
            set
            {
                m_USED_STATUS = value;
            }
        }
        [DataMember(Name = "Status")]
        public string Status
        {
            get
            {
                return m_STATUS;
            }
            set
            {
                m_STATUS = value;
            }
        }

        /// <summary>
        /// VersionNo is a decimal? rather than an integer type, so fractional values are kept as
        /// given; for example, 1.5 stays 1.5.
        /// </summary>
        [DataMember(Name = "VersionNo")]
        public decimal? VersionNo
        {
            get
            {
                return m_VERSION_NO;
            }
            set
            {
                m_VERSION_NO = value;
            }
        }
        [DataMember(Name = "TransferStatus")]
        public string TransferStatus
        {
            get
            {
                return m_TRANSFER_STATUS;
            }
            set
            {
                m_TRANSFER_STATUS = value;
            }
        }
    }
}
