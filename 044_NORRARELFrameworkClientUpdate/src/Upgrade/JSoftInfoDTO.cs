/*
 * Describes one software version record as exchanged in JSON with the update server: system and
 * software identifiers, the version number, type, file path, use range, review status, upgrade
 * mode and description, target organisations, audit times and users, and optionally the file
 * itself. Every field maps to a camelCase JSON key, and all of them except the two times and the
 * file are plain strings, with no parsing or validation here.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary>
    /// CreateTime and UpdateTime are non-nullable DateTime, so a record whose JSON omits them keeps
    /// DateTime.MinValue, and Newtonsoft.Json rejects an explicit null for them during
    /// deserialisation. File is a byte array, which Newtonsoft.Json writes and reads as a Base64
    /// string, so a record carrying the package content can be much larger than one without it.
    /// </summary>
    public class JSoftInfoDTO
    {
        /// <summary>
        /// 系统标识
        /// </summary>
        [JsonProperty("applicationId")]
        public string ApplicationId { get; set; }
        /// <summary>
        /// 系统名称
        /// </summary>
        [JsonProperty("applicationName")]
        public string ApplicationName { get; set; }
        /// <summary>
        /// 系统简称
        /// </summary>
        [JsonProperty("applicationShortname")]
        public string ApplicationShortname { get; set; }
        /// <summary>
        /// 软件标识
        /// </summary>
        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }
        /// <summary>
        /// 系统版本标识
        /// </summary>
        [JsonProperty("softwareVersion")]
        public string SoftwareVersion { get; set; }
        /// <summary>
        /// 软件版本号
        /// </summary>
        [JsonProperty("softwareVersionNo")]
        public string SoftwareVersionNo { get; set; }
        /// <summary>
        /// 软件类型
        /// </summary>
        [JsonProperty("softwareType")]
        public string SoftwareType { get; set; }
        /// <summary>
        /// 绝对路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath { get; set; }
        /// <summary>
        /// 使用范围
        /// </summary>
        [JsonProperty("useRange")]
        public string UseRange { get; set; }
        /// <summary>
        /// UseRangeName
        /// </summary>
        [JsonProperty("useRangeName")]
        public string UseRangeName { get; set; }
        /// <summary>
        /// 审核状态
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        /// <summary>
        /// 升级方式
        /// </summary>
        [JsonProperty("upgradeMode")]
        public string UpgradeMode { get; set; }
        /// <summary>
        /// 升级描述
        /// </summary>
        [JsonProperty("versionDesc")]
        public string VersionDesc { get; set; }
        /// <summary>
        /// 大区机构编码
        /// </summary>
        [JsonProperty("regionOrgs")]
        public string RegionOrgs { get; set; }
        /// <summary>
        /// 机构编码
        /// </summary>
        [JsonProperty("orgs")]
        public string Orgs { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public DateTime CreateTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        [JsonProperty("createUser")]
        public string CreateUser { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updateTime")]
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// 更新人
        /// </summary>
        [JsonProperty("updateUser")]
        public string UpdateUser { get; set; }
        /// <summary>
        /// file
        /// </summary>
        [JsonProperty("file")]
        public byte[] File { get; set; }
    }
}
