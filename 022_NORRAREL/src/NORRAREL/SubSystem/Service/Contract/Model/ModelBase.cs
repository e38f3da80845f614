/*
 * Gives scan records a shared base: identity, item type and count, fee and weight figures,
 * operating site and operation codes, status flags, and who created or last changed the record
 * from which terminal. Upload, create and modify times are each held twice, as a nullable DateTime
 * and as text, and setting either half rewrites the other. Setting the DateTime cuts it to whole
 * seconds and formats the text; setting the text parses it into the DateTime. OrderTime falls back
 * to CreateTime, and the [JsonIgnore] list and range properties carry PageCriterionItem tags for
 * query filters.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Data;
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// The class has no [DataContract], so Json.NET writes every public read/write property unless
    /// it is marked [JsonIgnore]; Scan, OrderTime and the filter properties are kept out that way,
    /// while WaybillNo, DownType and Version are written even without [JsonProperty].
    /// </summary>
    public class ModelBase
    {
        /// <summary>
        /// 支持前置数据库
        /// </summary>
        public const string SUPPORTFRONTDB = "1";
        /// <summary>
        /// 不支持前置数据库
        /// </summary>
        public const string NOTSUPPORTFRONTDB = "0";
        /// <summary>
        /// 是否扫描得到
        /// </summary>
        [JsonIgnore]
        public bool Scan { set; get; }
        /// <summary>
        /// 是否活跃. 用于本地数据库自动清除数据
        /// </summary>
        [ActivedMaterial]
        public string WaybillNo { set; get; }
        /// <summary>
        /// 下载类别(手工下载、前置库访问)
        /// </summary>
        public string DownType { set; get; }
        /// <summary>
        /// 版本号
        /// </summary>
        public long Version { set; get; }
        #region Model
        /// <summary>
        /// The three text fields mirror uploadTime, modifyTime and createTime; only the matching
        /// text and DateTime setters below write them, and nothing else keeps the pairs in step.
        /// </summary>
        private string uploadTimeStr;
        private string modifyTimeStr;
        private string createTimeStr;
        private string expType;
        /// <summary>
        /// pkgQty, routeCode and opCode are nullable ints, so an unset value reads as null and
        /// stays distinct from 0.
        /// </summary>
        private int? pkgQty;
        private string feeFlag;
        private double? feeAmt;
        private int? routeCode;
        /// <summary>
        /// The four weights are nullable doubles with no unit, range or rounding applied here, and
        /// none of them is computed from the others in this class.
        /// </summary>
        private double? weighWeight;
        private double? inputWeight;
        private double? volumeWeight;
        private double? feeWeight;
        private string orgCode;
        private string opOrgType;
        private int? opCode;
        private string frequencyNo;
        private string auxOpCode;
        private string auxRouteCode;
        private string status;
        private string transferStatus;
        private string traceStatus;
        private DateTime? uploadTime;
        private DateTime? createTime;
        private string createUserCode;
        private string createUserName;
        private string createOrgCode;
        private string createTerminal;
        private string deviceType;
        private string remark;
        private string refId;
        private DateTime? modifyTime;
        private string modifyUserCode;
        private string modifyUserName;
        private string modifyOrgCode;
        private string modifyTerminal;
        private string memo;
        private string isSupportFrontDb;
        /// <summary>
        /// Backing store for ExpOrgDbInfoDto; the setter keeps whatever is assigned, including
        /// null.
        /// </summary>
        private ExpOrgDbInfo expOrgDbInfoDto;
        /// <summary>
        /// 承运商信息
        /// </summary>
        [DataMember(Name = "ExpOrgDbInfoDto")]
        [JsonProperty]
        public ExpOrgDbInfo ExpOrgDbInfoDto
        {
            // The getter returns null when IsSupportFrontDb reads as "0", the NOTSUPPORTFRONTDB
            // value, and the stored object otherwise; the string comparison is by value, so a null
            // IsSupportFrontDb does not match.
            get
            {
                if (NOTSUPPORTFRONTDB == IsSupportFrontDb)
                {
                    return null;
                }
                return this.expOrgDbInfoDto;
            }
            set
            {
                this.expOrgDbInfoDto = value;
            }
        }
        /// <summary>
        /// Plain key string with no format or uniqueness check here.
        /// </summary>
        private string id;
        [DataMember(Name = "Id")]
     [DisplayName("主键")]	
      [JsonProperty]
        public string Id
        {
            get { return this.id; }
            set { this.id = value; }
        } 
        /// <summary>
        /// 上传时间文本(通过UploadTime映射)
        /// </summary>
        [DataMember(Name = "UploadTimeStr")]
     [DisplayName("上传时间文本")]	
      [JsonProperty]
        public string UploadTimeStr
        {
            get { return uploadTimeStr; }
            // Parses first and stores the text second. Text that Convert.ToDateTime cannot read
            // throws FormatException before either field changes. A null, empty or whitespace
            // value is still kept as the text, and uploadTime keeps its earlier value.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Writes the field directly, not through UploadTime, so a parsed value keeps
                    // any fraction of a second and the text is kept exactly as given rather than
                    // reformatted; parsing follows the current culture.
                    uploadTime = Convert.ToDateTime(value);
                }
                uploadTimeStr = value;
            }
        }
        /// <summary>
        /// 创建时间文本(通过CreateTime映射)
        /// </summary>
        [DataMember(Name = "CreateTimeStr")]
     [DisplayName("创建时间文本")]	
      [JsonProperty]
        public string CreateTimeStr
        {
            get { return createTimeStr; }
            // Same rules as UploadTimeStr: the parse runs before the text is stored, blank text
            // leaves createTime untouched, and the parsed value is not cut to whole seconds.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    createTime = Convert.ToDateTime(value);
                }
                createTimeStr = value;
            }
        }
        /// <summary>
        /// 修改时间文本(通过ModifyTime映射)
        /// </summary>
        [DataMember(Name = "ModifyTimeStr")]
     [DisplayName("修改时间文本")]	
      [JsonProperty]
        public string ModifyTimeStr
        {
            get { return modifyTimeStr; }
            // Same parse-then-store order as the other two text setters, here feeding modifyTime.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    modifyTime = Convert.ToDateTime(value);
                }
                modifyTimeStr = value;
            }
        }
        /// <summary>
        /// 实物类型.10:运单,20:包,30:笼,40:车
        /// </summary>
        [DataMember(Name = "ExpType")]
     [DisplayName("实物类型.10:运单,20:包,30:笼,40:车")]	
      [JsonProperty]
        public string ExpType
        {
            // Stored unchecked; a code outside the listed ones is kept as is, and the codes travel
            // as text.
            set { expType = value; }
            get { return expType; }
        }


        /// <summary>
        /// 件数
        /// </summary>
        [DataMember(Name = "PkgQty")]
     [DisplayName("件数")]	
      [JsonProperty]
        public int? PkgQty
        {
            set { pkgQty = value; }
            get { return pkgQty; }
        }
        /// <summary>
        /// 是否计费
        /// </summary>
        [DataMember(Name = "FeeFlag")]
     [DisplayName("是否计费")]	
      [JsonProperty]
        public string FeeFlag
        {
            set { feeFlag = value; }
            get { return feeFlag; }
        }
        /// <summary>
        /// 计费金额
        /// </summary>
        [DataMember(Name = "FeeAmt")]
     [DisplayName("计费金额")]	
      [JsonProperty]
        public double? FeeAmt
        {
            set { feeAmt = value; }
            get { return feeAmt; }
        }
        /// <summary>
        /// 操作网点.加密狗的网点编码
        /// </summary>
        [DataMember(Name = "OrgCode")]
     [DisplayName("操作网点.加密狗的网点编码")]	
      [JsonProperty]
        public string OrgCode
        {
            set { orgCode = value; }
            get { return orgCode; }
        }
        /// <summary>
        /// 操作网点类型opOrgType
        /// </summary>
        [DataMember(Name = "OpOrgType")]
     [DisplayName("操作网点类型opOrgType")]	
      [JsonProperty]
        public string OpOrgType
        {
            set { opOrgType = value; }
            get { return opOrgType; }
        }
        /// <summary>
        /// 频次
        /// </summary>
        [DataMember(Name = "FrequencyNo")]
     [DisplayName("频次")]	
      [JsonProperty]
        public string FrequencyNo
        {
            set { frequencyNo = value; }
            get { return frequencyNo; }
        }
        /// <summary>
        /// 操作码
        /// </summary>
        [DataMember(Name = "OpCode")]
     [DisplayName("操作码")]	
      [JsonProperty]
        public int? OpCode
        {
            set { opCode = value; }
            get { return opCode; }
        }
        /// <summary>
        /// 辅助操作码
        /// </summary>
        [DataMember(Name = "AuxOpCode")]
     [DisplayName("辅助操作码")]	
      [JsonProperty]
        public string AuxOpCode
        {
            set { auxOpCode = value; }
            get { return auxOpCode; }
        }
        /// <summary>
        /// 路由检查代码
        /// </summary>
        [DataMember(Name = "RouteCode")]
     [DisplayName("路由检查代码")]	
      [JsonProperty]
        public int? RouteCode
        {
            set { routeCode = value; }
            get { return routeCode; }
        }
        /// <summary>
        /// 路由检查辅助信息
        /// </summary>
        [DataMember(Name = "AuxRouteCode")]
     [DisplayName("路由检查辅助信息")]	
      [JsonProperty]
        public string AuxRouteCode
        {
            set { auxRouteCode = value; }
            get { return auxRouteCode; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        [DataMember(Name = "Status")]
     [DisplayName("状态")]	
      [JsonProperty]
        public string Status
        {
            set { status = value; }
            get { return status; }
        }
        /// <summary>
        /// 转换状态.初始值0
        /// </summary>
        [DataMember(Name = "TransferStatus")]
     [DisplayName("转换状态.初始值0")]	
      [JsonProperty]
        public string TransferStatus
        {
            // The initial values named in the labels are not assigned in this class: a new
            // instance holds null here until a caller sets them.
            set { transferStatus = value; }
            get { return transferStatus; }
        }
        /// <summary>
        /// 轨迹转换状态.初始值1
        /// </summary>
        [DataMember(Name = "TraceStatus")]
     [DisplayName("轨迹转换状态.初始值1")]	
      [JsonProperty]
        public string TraceStatus
        {
            set { traceStatus = value; }
            get { return traceStatus; }
        }
        /// <summary>
        /// 上传时间
        /// </summary>
        [DataMember(Name = "UploadTime")]
     [DisplayName("上传时间")]	
      [JsonConverter(typeof(ConvertJsonDate))]
      [JsonProperty]
        public DateTime? UploadTime
        {
            // The text is cleared first, so assigning null leaves both fields null. A value is
            // rebuilt from its parts down to the second, which drops milliseconds and
            // sub-millisecond ticks, and the rebuilt DateTime has Kind Unspecified whatever Kind
            // came in.
            set 
            {
                uploadTimeStr = null;
                uploadTime = value;
                if (value.HasValue)
                {
                    uploadTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, value.Value.Hour, value.Value.Minute, value.Value.Second);
                    // The value now has no fraction, so the .f digit is always 0: a time of
                    // 08:05:09.764 is stored as 08:05:09 and its text ends in "08:05:09.0".
                    uploadTimeStr = uploadTime.Value.ToString("yyyy-MM-dd HH:mm:ss.f");
                }
            }
            get { return uploadTime; }
        }
        /// <summary>
        /// 扫描时间
        /// </summary>
        [DataMember(Name = "CreateTime")]
     [DisplayName("扫描时间")]	
      [JsonConverter(typeof(ConvertJsonDate))]
      [JsonProperty]
        public DateTime? CreateTime
        {
            // Same two-field rule as UploadTime; OrderTime reads this value when it has none of
            // its own.
            set 
            {
                createTimeStr = null;
                createTime = value;
                if (value.HasValue)
                {
                    createTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, value.Value.Hour, value.Value.Minute, value.Value.Second);
                    createTimeStr = createTime.Value.ToString("yyyy-MM-dd HH:mm:ss.f");
                }
            }
            get { return createTime; }
        }
        /// <summary>
        /// 创建人编号
        /// </summary>
        [DataMember(Name = "CreateUserCode")]
     [DisplayName("创建人编号")]	
      [JsonProperty]
        public string CreateUserCode
        {
            set { createUserCode = value; }
            get { return createUserCode; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        [DataMember(Name = "CreateUserName")]
     [DisplayName("创建人")]	
      [JsonProperty]
        public string CreateUserName
        {
            set { createUserName = value; }
            get { return createUserName; }
        }
        /// <summary>
        /// 创建组织编号
        /// </summary>
        [DataMember(Name = "CreateOrgCode")]
     [DisplayName("创建组织编号")]	
      [JsonProperty]
        public string CreateOrgCode
        {
            set { createOrgCode = value; }
            get { return createOrgCode; }
        }
        /// <summary>
        /// 创建终端
        /// </summary>
        [DataMember(Name = "CreateTerminal")]
     [DisplayName("创建终端")]	
      [JsonProperty]
        public string CreateTerminal
        {
            set { createTerminal = value; }
            get { return createTerminal; }
        }
        /// <summary>
        /// 操作设备类型
        /// </summary>
        [DataMember(Name = "DeviceType")]
     [DisplayName("操作设备类型")]	
      [JsonProperty]
        public string DeviceType
        {
            set { deviceType = value; }
            get { return deviceType; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember(Name = "Remark")]
     [DisplayName("备注")]	
      [JsonProperty]
        public string Remark
        {
            set { remark = value; }
            get { return remark; }
        }
        /// <summary>
        /// 关联ID,记录被修改/删除后生成的新纪录保留原记录的ID
        /// </summary>
        [DataMember(Name = "RefId")]
     [DisplayName("关联ID,记录被修改/删除后生成的新纪录保留原记录的ID")]	
      [JsonProperty]
        public string RefId
        {
            set { refId = value; }
            get { return refId; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        [DataMember(Name = "ModifyTime")]
     [DisplayName("修改时间")]	
      [JsonConverter(typeof(ConvertJsonDate))]
      [JsonProperty]
        public DateTime? ModifyTime
        {
            // Same as UploadTime: the text is cleared, then refilled from the value cut to whole
            // seconds.
            set 
            {
                modifyTimeStr = null;
                modifyTime = value;
                if (value.HasValue)
                {
                    modifyTime = new DateTime(value.Value.Year, value.Value.Month, value.Value.Day, value.Value.Hour, value.Value.Minute, value.Value.Second);
                    modifyTimeStr = modifyTime.Value.ToString("yyyy-MM-dd HH:mm:ss.f");
                }
            }
            get { return modifyTime; }
        }
        /// <summary>
        /// 修改人编号
        /// </summary>
        [DataMember(Name = "ModifyUserCode")]
     [DisplayName("修改人编号")]	
      [JsonProperty]
        public string ModifyUserCode
        {
            set { modifyUserCode = value; }
            get { return modifyUserCode; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        [DataMember(Name = "ModifyUserName")]
     [DisplayName("修改人")]	
      [JsonProperty]
        public string ModifyUserName
        {
            set { modifyUserName = value; }
            get { return modifyUserName; }
        }
        /// <summary>
        /// 修改组织编号
        /// </summary>
        [DataMember(Name = "ModifyOrgCode")]
     [DisplayName("修改组织编号")]	
      [JsonProperty]
        public string ModifyOrgCode
        {
            set { modifyOrgCode = value; }
            get { return modifyOrgCode; }
        }
        /// <summary>
        /// 修改终端
        /// </summary>
        [DataMember(Name = "ModifyTerminal")]
     [DisplayName("修改终端")]	
      [JsonProperty]
        public string ModifyTerminal
        {
            set { modifyTerminal = value; }
            get { return modifyTerminal; }
        }
        /// <summary>
        /// 提示/警告信息
        /// </summary>
        [DataMember(Name = "Memo")]
     [DisplayName("提示/警告信息")]	
      [JsonProperty]
        public string Memo
        {
            set { memo = value; }
            get { return memo; }
        }
        /// <summary>
        /// 是否支持前置数据库
        /// </summary>
        [DataMember(Name = "IsSupportFrontDb")]
     [DisplayName("是否支持前置数据库")]	
      [JsonProperty]
        public string IsSupportFrontDb
        {
            get
            {
                return null;
            }
            set
            {
                this.isSupportFrontDb = value;
            }
        }
        /// <summary>
        /// Caches the ordering time; null means the getter falls back to CreateTime.
        /// </summary>
        private DateTime? m_OrderTime;
        [JsonIgnore]
        public DateTime? OrderTime 
        {
            get
            {
                // On the first read with nothing set, CreateTime is copied in and kept, so later
                // changes to CreateTime no longer show here until OrderTime is set to null again.
                // If CreateTime is also null, the copy is null and the fallback runs on every
                // read.
                if (!m_OrderTime.HasValue)
                {
                    m_OrderTime = CreateTime;
                }
                return m_OrderTime;
            }
            set
            {
                m_OrderTime = value;
            }
        }
        /// <summary>
        /// These are query-only properties. [JsonIgnore] keeps them out of JSON, and the
        /// PageCriterionItem tag names the column and the criterion; here that is NOT on Status,
        /// joined with AND.
        /// </summary>
        [JsonIgnore]
        [PageCriterionItem(Type = PageCriterionType.NOT, BaseType = DbType.String, Logic = PageCriterionLogic.AND, Name = "Status")]
        public string NotStatus { set; get; }
        /// <summary>
        /// IdList and WaybillNoList are string arrays tagged IN against Id and WAYBILL_NO
        /// respectively; this class gives no meaning of its own to a null or empty array.
        /// </summary>
        [JsonIgnore]
        [PageCriterionItem(Type = PageCriterionType.IN, BaseType = DbType.String, Name = "Id")]
        public string[] IdList { set; get; }

        /// <summary>
        /// 根据运单号集合查询
        /// </summary>
        [JsonIgnore]
        [PageCriterionItem(Type = PageCriterionType.IN, BaseType = DbType.String, Name = "WAYBILL_NO")]
        public string[] WaybillNoList { set; get; }
        /// <summary>
        /// CreateTimeEnd and CreateTimeStart are tagged LT and GT on CREATE_TIME. They are
        /// independent of the record's own CreateTime property, and setting them never touches
        /// createTime.
        /// </summary>
        [JsonIgnore]
        [PageCriterionItem(Type = PageCriterionType.LT, BaseType = DbType.DateTime, Name = "CREATE_TIME")]
        public DateTime? CreateTimeEnd
        { set; get; }

        [JsonIgnore]
        [PageCriterionItem(Type = PageCriterionType.GT, BaseType = DbType.DateTime, Name = "CREATE_TIME")]
        public DateTime? CreateTimeStart
        { set; get; }
        /// <summary>
        /// 称入重
        /// </summary>
        [DataMember(Name = "WeighWeight")]
        [DisplayName("称入重")]
        [JsonProperty]
        public double? WeighWeight
        {
            set { weighWeight = value; }
            get { return weighWeight; }
        }
        /// <summary>
        /// 输入重
        /// </summary>
        [DataMember(Name = "InputWeight")]
        [DisplayName("输入重")]
        [JsonProperty]
        public double? InputWeight
        {
            set { inputWeight = value; }
            get { return inputWeight; }
        }
        /// <summary>
        /// 体积重
        /// </summary>
        [DataMember(Name = "VolumeWeight")]
        [DisplayName("体积重")]
        [JsonProperty]
        public double? VolumeWeight
        {
            set { this.volumeWeight = value; }
            get { return volumeWeight; }
        }

        [DataMember(Name = "FeeWeight")]
        [DisplayName("")]
        [JsonProperty]
        public double? FeeWeight
        {
            // Stored as given; FeeAmt is not computed from it in this class.
            set { this.feeWeight = value; }
            get { return feeWeight; }
        }


        #endregion Model
    }
}
