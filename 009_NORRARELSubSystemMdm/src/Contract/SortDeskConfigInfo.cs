using SqlSugar;
using Newtonsoft.Json;

namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 格口配置
    /// </summary>
    [SugarTable("SortDeskConfig")]
    public class SortDeskConfigInfo : BaseDownloadInfo
    {
        /// <summary>
        /// id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public override string Id { get; set; }

        /// <summary>
        /// 自动格口机构编码
        /// </summary>
        [JsonProperty(PropertyName = "orgCode")]
        public string OrgCode { get; set; }
        /// <summary>
        /// 自动格口机构名称
        /// </summary>
        [JsonProperty(PropertyName = "orgName")]
        public string OrgName { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        [JsonProperty(PropertyName = "versionNo")]
        public long VersionNo { get; set; }
        /// <summary>
        /// 状态：1 启用，0 禁用
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        /// <summary>
        /// 格口配置
        /// </summary>
        [JsonProperty(PropertyName = "configParameter")]
        public string ConfigParameter { get; set; }

        /// <summary>
        /// 配置格口类型 DIY 个性化格口 General 通用格口
        /// </summary>
        [JsonProperty(PropertyName = "configType")]
        public string ConfigType { get; set; }

        /// <summary>
        /// 编辑人工号
        /// </summary>
        [JsonProperty(PropertyName = "creater")]
        public string Creater { get; set; }
        /// <summary>
        /// 是否启用此装扫格口 1 为开启 0 禁用
        /// </summary>
        [JsonProperty(PropertyName = "isUsed")]
        public string IsUsed { get; set; }
        /// <summary>
        /// 定义格口人工号
        /// </summary>
        [JsonProperty(PropertyName = "operCode")]
        public string OperCode { get; set; }
        /// <summary>
        /// 定义格口人员名字
        /// </summary>
        [JsonProperty(PropertyName = "operName")]
        public string OperName { get; set; }
    }
}
