using System;

namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// 表示已扫描记录
    /// </summary>
    public class ScanedCache
    {
        /// <summary>
        /// 已扫描单号
        /// </summary>
        public string ScanedNo { get; set; }

        /// <summary>
        /// 扫描时间
        /// </summary>
        public DateTime ScanedTime { get; set; }
    }
}
