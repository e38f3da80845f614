/*
 * Holds the local address that desk scans are sent to.
 */
namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 发送分拣台扫描时接口地址配置类
    /// </summary>
    public class SortDeskSettings
    {
        public static SortDeskSettings Default = new SortDeskSettings { LocalApiUrl = "" };
        /// <summary>
        /// 发送到分拣台的API地址
        /// </summary>
        public string SendSortDeskScanApiUrl
        {
            get
            {
                string result = string.Empty;
                // Null, empty or whitespace-only addresses collapse to an empty string, so "  "
                // yields "" and the getter never returns null; any other value passes through
                // untrimmed.
                if (!string.IsNullOrWhiteSpace(LocalApiUrl))
                {
                    result = LocalApiUrl;
                }
                return result;
            }
        }

        /// <summary>
        /// 本地API服务地址
        /// </summary>
        public string LocalApiUrl { get; set; }
    }
}
