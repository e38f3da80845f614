/*
 * Holds the system parameters as a static list and looks them up by key. AbstractSystemData
 * declares the string, int and range accessors that a subclass provides.
 */
using System.Collections.Generic;
using System.Linq;
using C5.Framework.Service.SystemManager;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 系统参数的取值
    /// </summary>
    public abstract class AbstractSystemData
    {
        /// <summary>
        /// 参数启用标志
        /// </summary>
        public const int IsUse = 1;

        public abstract string AbGetStringValue(string key, string defaultValue);

        public abstract int AbGetIntValue(string key, int defaultValue);

        public abstract string AbSingleParamsByRange(string key);
    }

    /// <summary>
    /// 系统管理服务给出的系统参数
    /// </summary>
    public static class SystemData
    {
        public static IList<SystemParamInfo> SystemParamInfos { get; set; }

        public static SystemParamInfo GetSystemParamInfo(string key)
        {
            // Gives null when the list was never set or has no such key; with duplicate keys the
            // first match wins.
            return SystemParamInfos?.FirstOrDefault(info => info.Key == key);
        }

        public static string GetStringValue(string key, string defaultValue)
        {
            // Falls back to defaultValue both when the key is absent and when its stored Value is
            // null.
            return GetSystemParamInfo(key)?.Value ?? defaultValue;
        }
    }
}
