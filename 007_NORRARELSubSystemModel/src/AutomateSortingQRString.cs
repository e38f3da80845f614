/*
 * Holds the parts of an automated-sorting QR string as seven text fields; even the sorting time is
 * kept as a string, so callers parse it themselves.
 */
namespace NORRAREL.SubSystem.Model
{
    /// <summary>
    /// All fields start null, so a missing part reads as null rather than empty.
    /// </summary>
    public class AutomateSortingQRString
    {
        /// <summary>
        /// 分拣机码
        /// </summary>
        public string mn { get; set; }

        /// <summary>
        /// 分拣时间
        /// </summary>
        public string dtb { get; set; }

        /// <summary>
        /// 扫描序号
        /// </summary>
        public string ssc { get; set; }

        /// <summary>
        /// 目的地分拣条码
        /// </summary>
        public string tsc { get; set; }
        /// <summary>
        /// 邮包号
        /// </summary>
        public string pcn { get; set; }

        /// <summary>
        /// 转报警码
        /// </summary>
        public string rbc { get; set; }

        /// <summary>
        /// 剔除报警码
        /// </summary>
        public string sbc { get; set; }
    }
}
