/*
 * Holds one vehicle-arrival scan, kept in the local OpArriveCar table and uploaded as JSON. It
 * overrides members of UpLoadInfoBase so that it can attach column names and serializer rules to
 * them. Id, the upload bookkeeping fields and most scan fields map to explicit camelCase or
 * underscore-prefixed columns. The JSON body uses property names except where JsonProperty renames
 * them. A member can sit in the table only, in the JSON only, in both, or in neither, so each
 * member's attribute pair decides where its value travels.
 */
using Newtonsoft.Json;
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// UploadStatus, UploadResult, UploadTime and DeleteTag are stored, but JsonIgnore keeps them
    /// out of the upload body. ExtraVehicleFlag is sent as otFlag, while ModifyTimeStr and pkgQty
    /// are sent but never stored. AuxOpCode is stored as auxOpCode and sent as aux_op_code. The
    /// WaybillNo override carries no SugarColumn attribute in this class. UploadStatus and
    /// DeleteTag are int?, so a row read back with a NULL column gives null, not 0.
    /// </summary>
    [SugarTable("OpArriveCar")]
    public class ArriveCarInfo : UpLoadInfoBase
    {
        /// <summary>
        /// 序列ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, ColumnName = "_id")]
        public override string Id { get; set; }

        /// <summary>
        /// 上传状态
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadStatus")]
        public override int? UploadStatus { get; set; }

        /// <summary>
        /// 上传结果
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadResult")]
        public override string UploadResult { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadTime")]
        public override string UploadTime { get; set; }
        /// <summary>
        /// 箱牌编号
        /// </summary>
        [SugarColumn(ColumnName = "containerNo")]
        public string ContainerNo { get; set; }
        /// <summary>
        /// 无人工具操作的快递员五位工号或无人配送设备编码
        /// </summary>
        [JsonProperty("aux_op_code")]
        [SugarColumn(ColumnName = "auxOpCode")]
        public string AuxOpCode { get; set; }
        /// <summary>
        /// 扫描人所在机构码
        /// </summary>
        [SugarColumn(ColumnName = "createOrgCode")]
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 扫描终端类型
        /// </summary>
        [SugarColumn(ColumnName = "createTerminal")]
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 操作人
        /// </summary>
        [SugarColumn(ColumnName = "createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 操作人名字
        /// </summary>
        [SugarColumn(ColumnName = "createUserName")]
        public override string CreateUserName { get; set; }
        /// <summary>
        /// 操作机构类型
        /// </summary>
        [SugarColumn(ColumnName = "opOrgType")]
        public string OpOrgType { get; set; }
        /// <summary>
        /// 上级机构
        /// </summary>
        [SugarColumn(ColumnName = "sourceOrgCode")]
        public string SourceOrgCode { get; set; }
        /// <summary>
        /// 操作机构
        /// </summary>
        [SugarColumn(ColumnName = "orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 目的机构
        /// </summary>
        [SugarColumn(ColumnName = "desOrgCode")]
        public string DesOrgCode { get; set; }
        /// <summary>
        /// 下级机构
        /// </summary>
        [SugarColumn(ColumnName = "nextOrgCode")]
        public string NextOrgCode { get; set; }
        /// <summary>
        /// 业务动作类型
        /// </summary>
        [SugarColumn(ColumnName = "opCode")]
        public string OpCode { get; set; }
        /// <summary>
        /// 快递合包运单编号
        /// </summary>
        public override string WaybillNo { get; set; }
        /// <summary>
        /// 出入标志（0 入 1出）
        /// </summary>
        [SugarColumn(ColumnName = "ioType")]
        public string IoType { get; set; }
        /// <summary>
        /// 内件描述
        /// </summary>
        [SugarColumn(ColumnName = "expressContentCode")]
        public string ExpressContentCode { get; set; }
        /// <summary>
        /// 业务动作的频次
        /// </summary>
        [SugarColumn(ColumnName = "frequencyNo")]
        public string FrequencyNo { get; set; }
        /// <summary>
        /// 操作分类  －慢件，快件
        /// </summary>
        [SugarColumn(ColumnName = "expType")]
        public string ExpType { get; set; }
        /// <summary>
        /// 修改机构
        /// </summary>
        [SugarColumn(ColumnName = "modifyOrgCode")]
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(ColumnName = "modifyTime")]
        public string ModifyTime { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string ModifyTimeStr { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [SugarColumn(ColumnName = "modifyUserCode")]
        public string ModifyUserCode { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [SugarColumn(ColumnName = "modifyUserName")]
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 修改终端
        /// </summary>
        [SugarColumn(ColumnName = "modifyTerminal")]
        public string ModifyTerminal { get; set; }
        /// <summary>
        /// 客户编码
        /// </summary>
        [SugarColumn(ColumnName = "businessTypeCode")]
        public string BusinessTypeCode { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        [SugarColumn(ColumnName = "deviceType")]
        public string DeviceType { get; set; }
        /// <summary>
        /// 作废标志（0：非作废；1：作废）
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "deleteTag")]
        public int? DeleteTag { get; set; }
        /// <summary>
        /// 超时标志
        /// </summary>
        [JsonProperty("otFlag")]
        [SugarColumn(IsIgnore = true)]
        public string ExtraVehicleFlag { get; set; }
        /// <summary>
        /// pkgQty is a string kept out of the table. With no JsonProperty, Newtonsoft emits it
        /// under the lowercase key pkgQty exactly as written. DownCarInInfo stores a long PkgQty
        /// instead, so a value moved between the two needs converting.
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public string pkgQty { get; set; }
    }
}
