/*
 * Describes one vehicle loading record that is both a SqlSugar row of table OpUpCar and a
 * Newtonsoft JSON object for upload. The class derives from UpLoadContainerInfoBase and overrides
 * its virtual Id, UploadStatus, UploadResult, UploadTime, CreateUserName and WaybillNo, so column
 * names and JSON rules can be attached to them here. The underscore-prefixed columns hold local
 * bookkeeping; the upload-result ones among them are stored but kept out of the JSON. The
 * lowerCamel columns carry the business data, which is both stored and sent. Members marked
 * IsIgnore live only in memory and are not filled by a database read.
 */
using SqlSugar;

using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Each member's attributes decide whether it is stored, sent, or both. A SugarColumn with a
    /// ColumnName and no JsonIgnore means stored and sent, as with OpCode or WaybillNo. A column
    /// plus JsonIgnore means stored but not sent: UploadStatus, UploadResult, UploadTime and
    /// DeleteTag. IsIgnore means not stored, and the member is still sent unless it also has
    /// JsonIgnore. So IoTypeName, FrequencyName and LineName stay local, while NextOrgName,
    /// IsHaveService, OrgName, UnloadTime and RecipientAddress still appear in the JSON. DeviceType
    /// has no SugarColumn, so SqlSugar maps it by its property name, and it is sent as inOutFlag.
    /// The inherited ContainerNo and CreateTime also get default mapping.
    /// </summary>
    [SugarTable("OpUpCar")]
    public class UpCarInfo : UpLoadContainerInfoBase
    {
        /// <summary>
        /// _id
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, ColumnName = "_id")]
        public override string Id { get; set; }

        /// <summary>
        /// _uploadStatus
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadStatus")]
        public override int? UploadStatus { get; set; }

        /// <summary>
        /// _isActive
        /// </summary>
        [SugarColumn(ColumnName = "_isActive")]
        public int? IsActive { get; set; }

        /// <summary>
        /// UploadResult
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadResult")]
        public override string UploadResult { get; set; }

        /// <summary>
        /// UploadTime
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadTime")]
        public override string UploadTime { get; set; }

        /// <summary>
        /// AuxOpCode
        /// </summary>
        [SugarColumn(ColumnName = "auxOpCode")]
        public string AuxOpCode { get; set; }

        /// <summary>
        /// CreateOrgCode
        /// </summary>
        [SugarColumn(ColumnName = "createOrgCode")]
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// CreateTerminal
        /// </summary>
        [SugarColumn(ColumnName = "createTerminal")]
        public string CreateTerminal { get; set; }

        /// <summary>
        /// CreateUserCode
        /// </summary>
        [SugarColumn(ColumnName = "createUserCode")]
        public string CreateUserCode { get; set; }

        /// <summary>
        /// CreateUserName
        /// </summary>
        [SugarColumn(ColumnName = "createUserName")]
        public override string CreateUserName { get; set; }

        /// <summary>
        /// OpOrgType
        /// </summary>
        [SugarColumn(ColumnName = "opOrgType")]
        public string OpOrgType { get; set; }

        /// <summary>
        /// SourceOrgCode
        /// </summary>
        [SugarColumn(ColumnName = "sourceOrgCode")]
        public string SourceOrgCode { get; set; }

        /// <summary>
        /// OrgCode
        /// </summary>
        [SugarColumn(ColumnName = "orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// DesOrgCode
        /// </summary>
        [SugarColumn(ColumnName = "desOrgCode")]
        public string DesOrgCode { get; set; }

        /// <summary>
        /// NextOrgCode
        /// </summary>
        [SugarColumn(ColumnName = "nextOrgCode")]
        public string NextOrgCode { get; set; }

        /// <summary>
        /// NextOrgName is not a column, so setting it has no effect on what an insert or update
        /// writes to OpUpCar; only NextOrgCode is saved. A record read back from the table has
        /// NextOrgName null until a caller assigns it. Because it lacks JsonIgnore, any value
        /// assigned in memory is still written into the upload JSON under the name NextOrgName.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string NextOrgName { get; set; }

        /// <summary>
        /// OpCode
        /// </summary>
        [SugarColumn(ColumnName = "opCode")]
        public string OpCode { get; set; }

        /// <summary>
        /// WaybillNo
        /// </summary>
        [SugarColumn(ColumnName = "waybillNo")]
        public override string WaybillNo { get; set; }

        /// <summary>
        /// VehiclePlateNo
        /// </summary>
        [SugarColumn(ColumnName = "vehiclePlateNo")]
        public string VehiclePlateNo { get; set; }

        /// <summary>
        /// IoType 装运方式（发车）
        /// </summary>
        [SugarColumn(ColumnName = "ioType")]
        public string IoType { get; set; }

        /// <summary>
        /// IoTypeName 装运方式名称
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        [JsonIgnore]
        public string IoTypeName { get;set; }

        /// <summary>
        /// ExpressContentCode
        /// </summary>
        [SugarColumn(ColumnName = "expressContentCode")]
        public string ExpressContentCode { get; set; }

        /// <summary>
        /// EffectiveTypeCode
        /// </summary>
        [SugarColumn(ColumnName = "effectiveTypeCode")]
        public string EffectiveTypeCode { get; set; }

        /// <summary>
        /// FrequencyNo
        /// </summary>
        [SugarColumn(ColumnName = "frequencyNo")]
        public string FrequencyNo { get; set; }

        /// <summary>
        /// FrequencyName
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        [JsonIgnore]
        public string FrequencyName { get; set; }

        /// <summary>
        /// ExpType
        /// </summary>
        [SugarColumn(ColumnName = "expType")]
        public string ExpType { get; set; }

        /// <summary>
        /// ModifyOrgCode
        /// </summary>
        [SugarColumn(ColumnName = "modifyOrgCode")]
        public string ModifyOrgCode { get; set; }

        /// <summary>
        /// ModifyTerminal
        /// </summary>
        [SugarColumn(ColumnName = "modifyTerminal")]
        public string ModifyTerminal { get; set; }

        /// <summary>
        /// ModifyTime
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime")]
        public string ModifyTime { get; set; }

        /// <summary>
        /// ModifyUserCode
        /// </summary>
        [SugarColumn(ColumnName = "modifyUserCode")]
        public string ModifyUserCode { get; set; }

        /// <summary>
        /// ModifyUserName
        /// </summary>
        [SugarColumn(ColumnName = "modifyUserName")]
        public string ModifyUserName { get; set; }

        /// <summary>
        /// LineNo
        /// </summary>
        [SugarColumn(ColumnName = "lineNo")]
        public string LineNo { get; set; }

        /// <summary>
        /// LineName
        /// </summary>
        [JsonIgnore]
        [SugarColumn(IsIgnore = true)]
        public string LineName { get; set; }

        /// <summary>
        /// ExtraVehicleFlag
        /// </summary>
        [SugarColumn(ColumnName = "extraVehicleFlag")]
        public string ExtraVehicleFlag { get; set; }

        /// <summary>
        /// BusinessTypeCode
        /// </summary>
        [SugarColumn(ColumnName = "businessTypeCode")]
        public string BusinessTypeCode { get; set; }

        /// <summary> 
        /// 操作类型(0:装车出港，1：卸车到港)
        /// </summary>
        [JsonProperty("inOutFlag")]
        public string DeviceType { get; set; }

        /// <summary>
        /// DeleteTag
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "deleteTag")]
        public int? DeleteTag { get; set; }

        /// <summary>
        /// IsHaveService
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public bool IsHaveService { get; set; }

        /// <summary>
        /// 网点
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string OrgName { get; set; }



        /// <summary>
        /// 到件日期
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string UnloadTime { get; set; }
       
       
     


        /// <summary>
        /// 收件人地址
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string RecipientAddress { get; set; }
    }
}
