/*
 * Holds one return-bill scan record as SqlSugar maps it to the OpRecordTaking table. Each property
 * reads and writes its own backing field, and a SugarColumn attribute names its column. The class
 * extends UpLoadInfoStrBase and overrides Id, WaybillNo, CreateTime, CreateUserName and the three
 * upload members, so code that handles records through the base type touches the same fields
 * SqlSugar persists. Ids and times are kept as strings, while weights, dimensions, fee and package
 * count are numeric and read 0 until set. DesOrgName and BarCode are excluded from the table, so
 * they hold values only in memory and come back null from a query.
 */
using SqlSugar;
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// The table name is given explicitly, so rows are stored in OpRecordTaking and not in a table
    /// named after this class. Renaming the class leaves the mapping unchanged.
    /// </summary>
    [SugarTable("OpRecordTaking")]
    public class OpRecordReturnBillInfo : UpLoadInfoStrBase
    {
        /// <summary>
        /// The accessors below store and return values unchanged, with no validation or trimming.
        /// Null, empty or padded text therefore reaches the database exactly as given.
        /// </summary>
        private string auxOpCode;
        [SugarColumn(ColumnName = "AuxOpCode")]
        public string AuxOpCode
        {
            get
            {
                return this.auxOpCode;
            }
            set
            {
                this.auxOpCode = value;
            }
        }

        public string businessTypeCode;
        [SugarColumn(ColumnName = "BusinessTypeCode")]
        public string BusinessTypeCode
        {
            get
            {
                return this.businessTypeCode;
            }
            set
            {
                this.businessTypeCode = value;
            }
        }

        public string deviceType;
        [SugarColumn(ColumnName = "DeviceType")]
        public string DeviceType
        {
            get
            {
                return this.deviceType;
            }
            set
            {
                this.deviceType = value;
            }
        }

        private string createOrgCode;
        [SugarColumn(ColumnName = "CreateOrgCode")]
        public string CreateOrgCode
        {
            get
            {
                return this.createOrgCode;
            }
            set
            {
                this.createOrgCode = value;
            }
        }

        private string createTerminal;
        [SugarColumn(ColumnName = "CreateTerminal")]
        public string CreateTerminal
        {
            get
            {
                return this.createTerminal;
            }
            set
            {
                this.createTerminal = value;
            }
        }

        /// <summary>
        /// Overrides the base CreateTime and stores the text exactly as supplied. The column holds
        /// whatever format the writer chose, and comparing or sorting on it is a text comparison.
        /// </summary>
        private string createTime;
        [SugarColumn(ColumnName = "CreateTime")]
        public override string CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        private string createUserCode;
        [SugarColumn(ColumnName = "CreateUserCode")]
        public string CreateUserCode
        {
            get
            {
                return this.createUserCode;
            }
            set
            {
                this.createUserCode = value;
            }
        }

        /// <summary>
        /// Overrides the base CreateUserName, so a name assigned through the base type lands in
        /// this column.
        /// </summary>
        private string createUserName;
        [SugarColumn(ColumnName = "CreateUserName")]
        public override string CreateUserName
        {
            get
            {
                return this.createUserName;
            }
            set
            {
                this.createUserName = value;
            }
        }

        private string customerCode;
        [SugarColumn(ColumnName = "CustomerCode")]
        public string CustomerCode
        {
            get
            {
                return this.customerCode;
            }
            set
            {
                this.customerCode = value;
            }
        }

        private string customerName;
        [SugarColumn(ColumnName = "CustomerName")]
        public string CustomerName
        {
            get
            {
                return this.customerName;
            }
            set
            {
                this.customerName = value;
            }
        }

        private string desOrgCode;
        [SugarColumn(ColumnName = "DesOrgCode")]
        public string DesOrgCode
        {
            get
            {
                return this.desOrgCode;
            }
            set
            {
                this.desOrgCode = value;
            }
        }

        private string desOrgName;
        /// <summary>
        /// IsIgnore keeps this property out of inserts, updates and queries. A destination name set
        /// here is never stored and reads back as null after loading. Only DesOrgCode persists.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string DesOrgName
        {
            get
            {
                return this.desOrgName;
            }
            set
            {
                this.desOrgName = value;
            }
        }

        private string empCode;
        [SugarColumn(ColumnName = "EmpCode")]
        public string EmpCode
        {
            get
            {
                return this.empCode;
            }
            set
            {
                this.empCode = value;
            }
        }

        private string empName;
        [SugarColumn(ColumnName = "EmpName")]
        public string EmpName
        {
            get
            {
                return this.empName;
            }
            set
            {
                this.empName = value;
            }
        }

        private string expressContentCode;
        [SugarColumn(ColumnName = "ExpressContentCode")]
        public string ExpressContentCode
        {
            get
            {
                return this.expressContentCode;
            }
            set
            {
                this.expressContentCode = value;
            }
        }

        private string expType;
        [SugarColumn(ColumnName = "ExpType")]
        public string ExpType
        {
            get
            {
                return this.expType;
            }
            set
            {
                this.expType = value;
            }
        }

        /// <summary>
        /// Numeric columns default to 0 rather than null. An unset fee, weight, dimension or
        /// package count is saved as 0 and cannot be told apart from a real zero.
        /// </summary>
        private double feeAmt;
        [SugarColumn(ColumnName = "FeeAmt")]
        public double FeeAmt
        {
            get
            {
                return this.feeAmt;
            }
            set
            {
                this.feeAmt = value;
            }
        }

        /// <summary>
        /// Kept as text, so leading zeros in a frequency number survive.
        /// </summary>
        private string frequencyNo;
        [SugarColumn(ColumnName = "FrequencyNo")]
        public string FrequencyNo
        {
            get
            {
                return this.frequencyNo;
            }
            set
            {
                this.frequencyNo = value;
            }
        }

        /// <summary>
        /// A string Id that overrides the base Id. Nothing here generates it, so the caller assigns
        /// the value before the record is saved.
        /// </summary>
        private string id;
        [SugarColumn(ColumnName = "Id")]
        public override string Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// InputWeight, WeighWeight and VolumeWeight are three separate values. Nothing here picks
        /// between them or combines them.
        /// </summary>
        private double inputWeight;
        [SugarColumn(ColumnName = "InputWeight")]
        public double InputWeight
        {
            get
            {
                return this.inputWeight;
            }
            set
            {
                this.inputWeight = value;
            }
        }

        private string opCode;
        [SugarColumn(ColumnName = "OpCode")]
        public string OpCode
        {
            get
            {
                return this.opCode;
            }
            set
            {
                this.opCode = value;
            }
        }

        private string opOrgType;
        [SugarColumn(ColumnName = "OpOrgType")]
        public string OpOrgType
        {
            get
            {
                return this.opOrgType;
            }
            set
            {
                this.opOrgType = value;
            }
        }

        private string orgCode;
        [SugarColumn(ColumnName = "OrgCode")]
        public string OrgCode
        {
            get
            {
                return this.orgCode;
            }
            set
            {
                this.orgCode = value;
            }
        }

        private string payType;
        [SugarColumn(ColumnName = "PayType")]
        public string PayType
        {
            get
            {
                return this.payType;
            }
            set
            {
                this.payType = value;
            }
        }

        /// <summary>
        /// Length, width and height are stored as given. VolumeWeight holds only what is assigned
        /// to it and is not derived from these dimensions here.
        /// </summary>
        private double pkgHeight;
        [SugarColumn(ColumnName = "PkgHeight")]
        public double PkgHeight
        {
            get
            {
                return this.pkgHeight;
            }
            set
            {
                this.pkgHeight = value;
            }
        }

        private double pkgLength;
        [SugarColumn(ColumnName = "PkgLength")]
        public double PkgLength
        {
            get
            {
                return this.pkgLength;
            }
            set
            {
                this.pkgLength = value;
            }
        }

        private int pkgQty;
        [SugarColumn(ColumnName = "PkgQty")]
        public int PkgQty
        {
            get
            {
                return this.pkgQty;
            }
            set
            {
                this.pkgQty = value;
            }
        }

        private double pkgWidth;
        [SugarColumn(ColumnName = "PkgWidth")]
        public double PkgWidth
        {
            get
            {
                return this.pkgWidth;
            }
            set
            {
                this.pkgWidth = value;
            }
        }

        /// <summary>
        /// Stored separately from the overridden WaybillNo, and nothing in this class links the two
        /// numbers.
        /// </summary>
        private string returnWaybillNo;
        [SugarColumn(ColumnName = "ReturnWaybillNo")]
        public string ReturnWaybillNo
        {
            get
            {
                return this.returnWaybillNo;
            }
            set
            {
                this.returnWaybillNo = value;
            }
        }

        private string sourceOrgCode;
        [SugarColumn(ColumnName = "SourceOrgCode")]
        public string SourceOrgCode
        {
            get
            {
                return this.sourceOrgCode;
            }
            set
            {
                this.sourceOrgCode = value;
            }
        }


        /// <summary>
        /// Together with UploadStatus and UploadTime, this overrides the base upload members. Code
        /// that records an upload attempt through the base type writes these columns of the row.
        /// </summary>
        private string uploadResult;
        [SugarColumn(ColumnName = "UploadResult")]
        public override string UploadResult
        {
            get
            {
                return this.uploadResult;
            }
            set
            {
                this.uploadResult = value;
            }
        }

        private string uploadStatus;
        [SugarColumn(ColumnName = "UploadStatus")]
        public override string UploadStatus
        {
            get
            {
                return this.uploadStatus;
            }
            set
            {
                this.uploadStatus = value;
            }
        }

        /// <summary>
        /// Held as a string like CreateTime, so the stored text is in whatever format the uploader
        /// writes.
        /// </summary>
        private string uploadTime;
        [SugarColumn(ColumnName = "UploadTime")]
        public override string UploadTime
        {
            get
            {
                return this.uploadTime;
            }
            set
            {
                this.uploadTime = value;
            }
        }


        private double volumeWeight;
        [SugarColumn(ColumnName = "VolumeWeight")]
        public double VolumeWeight
        {
            get
            {
                return this.volumeWeight;
            }
            set
            {
                this.volumeWeight = value;
            }
        }

        /// <summary>
        /// Overrides the base WaybillNo. The parcel number used by base-type code is the one saved
        /// in the WaybillNo column.
        /// </summary>
        private string waybillNo;
        [SugarColumn(ColumnName = "WaybillNo")]
        public override string WaybillNo
        {
            get
            {
                return this.waybillNo;
            }
            set
            {
                this.waybillNo = value;
            }
        }

        private double weighWeight;
        [SugarColumn(ColumnName = "WeighWeight")]
        public double WeighWeight
        {
            get
            {
                return this.weighWeight;
            }
            set
            {
                this.weighWeight = value;
            }
        }
        /// <summary>
        /// Has no SugarColumn attribute, so SqlSugar maps it by its property name. As an
        /// auto-property it defaults to false.
        /// </summary>
        public bool IsAlipay { get; set; }
        /// <summary>
        /// Ignored by SqlSugar like DesOrgName, so a bar code kept here lasts only as long as this
        /// object in memory.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string BarCode { get; set; }
        /// <summary>
        /// Status and Memo are free text columns, and no set of allowed values is enforced here.
        /// </summary>
        private string status;

        /// <summary>
        /// 状态
        /// </summary>
        [SugarColumn(ColumnName = "Status")]
        public String Status
        {
            get { return status; }
            set { status = value; }
        }

        private string memo;

        /// <summary>
        /// 备注
        /// </summary>
        [SugarColumn(ColumnName = "Memo")]
        public String Memo
        {
            get { return memo; }
            set { memo = value; }
        }
    }

}
