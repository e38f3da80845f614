/*
 * Holds one unloading scan, stored in the OpRecordDownCarIn table and derived from
 * UpLoadContainerInfoBase. It overrides Id as the primary key and also overrides CreateUserName.
 * No ColumnName is given anywhere, so columns take the property names. Besides operator,
 * organisation, vehicle plate, weight and modification fields, it holds IsActive and a long
 * PkgQty.
 */
using Newtonsoft.Json;
using SqlSugar;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// IoTypeName is marked both IsIgnore and JsonIgnore, so it is neither stored nor uploaded.
    /// IsHaveService is kept out of the table but still serialized. IsActive, PkgQty and the double
    /// Weight are value types, so unset values read as false or 0 rather than null. The string
    /// pkgQty on ArriveCarInfo needs converting to match this long.
    /// </summary>
    [SugarTable("OpRecordDownCarIn")]
    public class DownCarInInfo : UpLoadContainerInfoBase
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public override string Id { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// 辅助工具编号
        /// </summary>
        public string AuxOpCode { get; set; }
        /// <summary>
        /// 创建机构
        /// </summary>
        public string CreateOrgCode { get; set; }
        /// <summary>
        /// 终端类型
        /// </summary>
        public string CreateTerminal { get; set; }
        /// <summary>
        /// 揽件员工号
        /// </summary>
        public string CreateUserCode { get; set; }
        /// <summary>
        /// 快递员姓名
        /// </summary>
        public override string CreateUserName { get; set; }
        /// <summary>
        /// 操作机构类型
        /// </summary>
        public string OpOrgType { get; set; }
        /// <summary>
        /// 上级机构分拣中心
        /// </summary>
        public string SourceOrgCode { get; set; }
        /// <summary>
        /// 操作机构
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 下级机构网点
        /// </summary>
        public string NextOrgCode { get; set; }
        /// <summary>
        /// 操作编码
        /// </summary>
        public string OpCode { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string VehiclePlateNo { get; set; }

        /// <summary>
        /// 业务动作状态
        /// </summary>
        public string IoType { get; set; }


        /// <summary>
        /// 业务动作状态
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        [JsonIgnore]
        public string IoTypeName { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public double Weight { get; set; }
        /// <summary>
        /// 内件描述
        /// </summary>

        public string ExpressContentCode { get; set; }
        /// <summary>
        /// 车辆类型
        /// </summary>
        public string EffectiveTypeCode { get; set; }

        /// <summary>
        /// 设备类型(D001)
        /// </summary>
        public string DeviceType { get; set; }
        /// <summary>
        /// 频次
        /// </summary>
        public string FrequencyNo { get; set; }
        /// <summary>
        /// 快件慢件标识(D006)
        /// </summary>
        public string ExpType { get; set; }
        /// <summary>
        /// 修改机构
        /// </summary>
        public string ModifyOrgCode { get; set; }
        /// <summary>
        /// 修改终端
        /// </summary>
        public string ModifyTerminal { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string ModifyTime { get; set; }
        /// <summary>
        /// 修改操作人
        /// </summary>
        public string ModifyUserCode { get; set; }
        /// <summary>
        /// 修改操作人
        /// </summary>
        public string ModifyUserName { get; set; }

        /// <summary>
        /// 包材数量
        /// </summary>
        public long PkgQty { get; set; }

        /// <summary>
        /// 爱服务
        /// </summary>
        [SqlSugar.SugarColumn(IsIgnore = true)]
        public bool IsHaveService { get; set; }

    }
}
