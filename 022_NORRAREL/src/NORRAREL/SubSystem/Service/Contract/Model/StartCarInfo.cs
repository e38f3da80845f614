/*
 * Represents one vehicle departure record, stored in table OpDepartCar and also serialized for
 * upload. Every stored property names its column explicitly. The primary key and upload
 * bookkeeping, overridden from UpLoadInfoBase, map to underscore-prefixed columns. Two attribute
 * sets split the fields. JsonIgnore keeps upload status, result, time, the delete tag and the
 * display names out of the JSON. SugarColumn IsIgnore keeps the next org, business type, frequency
 * and line names and ModifyTimeStr out of the table. ModifyTimeStr is ignored only by SqlSugar, so
 * it is still serialized.
 */
using SqlSugar;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Column names and JSON keys are set separately. ColumnName changes only the column, and with
    /// no JsonProperty attributes and default settings the JSON key is the property name, so
    /// waybillNo is stored but sent as WaybillNo. The name fields marked with both ignores exist
    /// only in memory and are null after a row is read until something sets them from the matching
    /// code fields. IsActive and DeleteTag are nullable ints, so a row without values reads as null
    /// rather than 0, and IsActive is serialized while DeleteTag is not.
    /// </summary>
    [SugarTable("OpDepartCar")] 
    public class StartCarInfo:UpLoadInfoBase
    {
        /// <summary>
        /// id
        /// </summary>
        [SugarColumn(IsPrimaryKey = true,ColumnName= "_id")]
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
        [SugarColumn(ColumnName = "_uploadResult")]
        [JsonIgnore]
        public override string UploadResult { get; set; }
        /// <summary>
        /// 上传时间
        /// </summary>
        [JsonIgnore]
        [SugarColumn(ColumnName = "_uploadTime")]
        public override string UploadTime { get; set; }
        /// <summary>
        /// 协同组织
        /// </summary>
        [SugarColumn(ColumnName = "auxOpCode")]
        public string AuxOpCode { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>
        [SugarColumn(ColumnName = "_isActive")]
        public int? IsActive { get; set; }
        /// <summary>
        /// 创建网点编号
        /// </summary>
        [SugarColumn(ColumnName = "createOrgCode")]
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 创建终端(入仓PDA：ST002,入车PDA：ST003,入仓PC版：ST005,入车PC版：ST006)
        /// </summary>
        [SugarColumn(ColumnName = "createTerminal")]
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 创建人工号
        /// </summary>
        [SugarColumn(ColumnName = "createUserCode")]
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        [SugarColumn(ColumnName = "createUserName")]
        public override string CreateUserName { get; set; }
        /// <summary>
        /// 操作网点类型（1-转运中心、2-集散点、3-网点）
        /// </summary>
        [SugarColumn(ColumnName = "opOrgType")]
        public string OpOrgType { get; set; }
        /// <summary>
        /// 原始网点编号
        /// </summary>
        [SugarColumn(ColumnName = "sourceOrgCode")]
        public string SourceOrgCode { get; set; }
        /// <summary>
        /// 网点编号
        /// </summary>
        [SugarColumn(ColumnName = "orgCode")]
        public string OrgCode { get; set; }// 必填
        /// <summary>
        /// 目的转运中心编码
        /// </summary>
        [SugarColumn(ColumnName = "desOrgCode")]
        public string DesOrgCode { get; set; }// D根据大桶笔内容转化(转运中心 发货扫描->始发地)
        /// <summary>
        /// 下一站网点编号
        /// </summary>
        [SugarColumn(ColumnName = "nextOrgCode")]
        public string NextOrgCode { get; set; }// D优先根据大桶笔的配载线路起点号判断(网点 当前网点->配载线路起点)
        /// <summary>
        /// 下一站网点名称
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        [JsonIgnore]
        public string NextOrgName { get; set; }
        /// <summary>
        /// 操作码
        /// </summary>
        [SugarColumn(ColumnName = "opCode")]
        public string OpCode { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        [SugarColumn(ColumnName = "waybillNo")]
        public override string WaybillNo { get; set; }
        /// <summary>
        /// 中段铅封号
        /// </summary>
        [SugarColumn(ColumnName = "midGateSealNo")]
        public string MidGateSealNo { get; set; }
        /// <summary>
        /// 后门铅封号
        /// </summary>
        [SugarColumn(ColumnName = "backGateSealNo")]
        public string BackGateSealNo { get; set; }
        /// <summary>
        /// 铅封状态(铅封状态：CLOSE 铅封关、BREAK 铅封开)
        /// </summary>
        [SugarColumn(ColumnName = "sealStatus")]
        public string SealStatus { get; set; }
        /// <summary>
        /// 铅封异常原因 
        /// </summary>
        [SugarColumn(ColumnName = "sealBreakReason")]
        public string SealBreakReason { get; set; }
        /// <summary>
        /// 车辆车牌号
        /// </summary>
        [SugarColumn(ColumnName = "vehiclePlateNo")]
        public string VehiclePlateNo { get; set; }
        /// <summary>
        /// 业务类别(1-直发、2-零担、3-仓内)
        /// </summary>
        [SugarColumn(ColumnName = "ioType")]
        public string IoType { get; set; }// 必填 根据大桶笔配载线路判断 PDA传入
        /// <summary>
        /// 业务类别文字描述
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        [JsonIgnore]
        public string IoTypeName { get; set; }
        /// <summary>
        /// 快件内容编码
        /// </summary>
        [SugarColumn(ColumnName = "expressContentCode")]
        public string ExpressContentCode { get; set; }
        /// <summary>
        /// 效果类型编码(01-31天内有效发车 02-61天内有效发车)
        /// </summary>
        [SugarColumn(ColumnName = "effectiveTypeCode")]
        public string EffectiveTypeCode { get; set; }
        /// <summary>
        /// 班次编号
        /// </summary>
        [SugarColumn(ColumnName = "frequencyNo")]
        public string FrequencyNo { get; set; }
        /// <summary>
        /// 班次名称
        /// </summary>
        [SugarColumn(IsIgnore =true)]
        [JsonIgnore]
        public string FrequencyName { get; set; }
        /// <summary>
        /// 单据类型(CP-出仓单,MG-进港单,MU-出港单,RV-收货单)
        /// </summary>
        [SugarColumn(ColumnName = "expType")]
        public string ExpType { get; set; }
        /// <summary>
        /// 修改网点
        /// </summary>
        [SugarColumn(ColumnName = "modifyOrgCode")]
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 修改终端
        /// </summary>
        [SugarColumn(ColumnName = "modifyTerminal")]
        public string ModifyTerminal { get; set; }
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
        /// 修改人名称
        /// </summary>
        [SugarColumn(ColumnName = "modifyUserName")]
        public string ModifyUserName { get; set; }
        /// <summary>
        /// 线路编码
        /// </summary>
        [SugarColumn(ColumnName = "lineNo")]
        public string LineNo { get; set; }//根据大桶笔配载线路判断 PDA传入
        /// <summary>
        /// 线路名称
        /// </summary>
        [JsonIgnore]
        [SugarColumn(IsIgnore = true)]
        public string LineName { get; set; }
        /// <summary>
        /// 是否额外车  非额外车为0  额外车为1
        /// </summary>
        [SugarColumn(ColumnName = "extraVehicleFlag")]
        public string ExtraVehicleFlag { get; set; }
        /// <summary>
        /// 业务类别编码(10-常规件 20-电子临时件 30-仓内流转件 40-招标件 50-终端件 60-一票多件 70-城配 80-电子常规件)
        /// </summary>
        [SugarColumn(ColumnName = "businessTypeCode")]
        public string BusinessTypeCode { get; set; }
        /// <summary>
        /// 设备类型　　(入仓PDA：ST002,入车PDA：ST003,入仓PC版：ST005,入车PC版：ST006,出货扫描台：ST007)
        /// </summary>
        [SugarColumn(ColumnName = "deviceType")]
        public string DeviceType { get; set; }
        /// <summary>
        /// 拖车号  固定的  工作表字段
        /// </summary>
        [SugarColumn(ColumnName = "containerNo")]
        public string ContainerNo { get; set; }
        /// <summary>
        /// 删除标记
        /// </summary>
        [SugarColumn(ColumnName = "deleteTag")]
        [JsonIgnore]
        public int? DeleteTag { get; set; }


    }
}
