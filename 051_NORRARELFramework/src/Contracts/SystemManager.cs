/*
 * Declares the system management service and the data it exchanges: a LoginUserInfo goes in and
 * SystemParamInfo key/value pairs come back, which SystemData looks up by Key. If the interface is
 * called through ServiceInvoker, each method name becomes the last path segment and its arguments
 * the posted array.
 */
using System;
using System.Collections.Generic;

namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 系统管理服务
    /// </summary>
    public interface ISystemManagerService
    {
        /// <summary>
        /// 服务器时间
        /// </summary>
        string GetServiceDateTime();

        /// <summary>
        /// 系统参数
        /// </summary>
        IList<SystemParamInfo> GetServiceSystemParms(LoginUserInfo userInfo);
    }

    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class LoginUserInfo
    {
        /// <summary>
        /// Sent by Json.NET in ISO 8601 text when the object goes through the JSON helpers.
        /// </summary>
        public DateTime LocalTime { get; set; }
        public string UserName { get; set; }
        public string LoginName { get; set; }
        public string StationCode { get; set; }
        public string VersionNo { get; set; }
        public string MacAddress { get; set; }
    }

    /// <summary>
    /// 系统参数
    /// </summary>
    public class SystemParamInfo
    {
        /// <summary>
        /// SystemData matches this with ==, so lookups are case-sensitive.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }
}

namespace StationManager.Security.Model
{
    /// <summary>
    /// 站点系统参数
    /// </summary>
    public class TSysParams
    {
        public int Id { get; set; }
        public string Par_key { get; set; }
        public string Par_value { get; set; }
        public int Is_user { get; set; }
        public string Remark { get; set; }
        public string User_range { get; set; }
    }
}
