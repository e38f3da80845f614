/*
 * Holds what the client records about its locally installed version: the version in several forms,
 * the machine's network and host identity, the logged-in organisation and user, the time of the
 * last local upgrade, whether that upgrade finished, and whether the exe is to be replaced before
 * an online upgrade.
 */
using System;

namespace NORRAREL.Framework.Client.Update.Upgrade
{
    /// <summary>
    /// [Serializable] lets the runtime serialisers store the whole object, including the
    /// compiler-generated backing fields of these auto-properties.
    /// </summary>
    [Serializable]
    public class LocalVersionInfo
    {
        /// <summary>
        /// These identity values and OpTime are free-form strings; nothing here checks their
        /// format.
        /// </summary>
        public string LocalVerId { get; set; }
        public string NetCardIP { get; set; }
        public string NetCardMac { get; set; }
        public string MachineName { get; set; }
        public string MachineUserName { get; set; }
        public string UpdateXmlVerNo { get; set; }
        /// <summary>
        /// 当前版本号（版本号或版本名称）
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 当前版本号（Version_No加固传递参数格式）
        /// </summary>
        public string VerionCode { get; set; }

        /// <summary>
        /// 当前版本名称（Version_Name加固传递参数格式）
        /// </summary>
        public string VerionName { get; set; }

        /// <summary>
        /// 当前升级描述
        /// </summary>
        public string VerionDesc { get; set; }

        /// <summary>
        /// 机构编码
        /// </summary>
        public string OrgCode { get; set; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 本地升级操作时间
        /// </summary>
        public string OpTime { get; set; }

        /// <summary>
        /// 当前升级是否已完成
        /// </summary>
        public bool IsUpgraded { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 是否在线升级之前先替换exe
        /// </summary>
        public bool IsReplaceExe { get; set; }
    }
}
