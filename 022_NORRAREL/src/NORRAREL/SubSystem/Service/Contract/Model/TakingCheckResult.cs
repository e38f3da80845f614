/*
 * Holds a pickup check's results as strings, from which FirstYardCode derives the leading segment
 * of DaTouBi on each read without caching it.
 */
using System;
using System.Linq;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class TakingCheckResult
    {
        /// <summary>
        /// 10分钟之内
        /// </summary>
        public string OneHourLater { get; set; }

        /// <summary>
        /// 单重
        /// </summary>
        public string Weight { get; set; }

        /// <summary>
        /// 物料编码
        /// </summary>
        public string MeterialCode { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string CustomerId { get; set; }
        /// <summary>
        /// 快递员code
        /// </summary>
        public string EmpCode { get; set; }

        /// <summary>
        /// 目的地转运中心编码
        /// </summary>
        public string DesSrcOrg { get; set; }

        /// <summary>
        /// 三段码，或大桶笔，二维码信息
        /// </summary>
        public string DaTouBi { get; set; }

        /// <summary>
        /// 枢纽编码
        /// </summary>
        public string FirstYardCode
        {
            get
            {
                // Null, empty or whitespace-only input skips both branches and yields an empty
                // string, never null.
                if (!string.IsNullOrWhiteSpace(DaTouBi))
                {
                    if (!DaTouBi.Contains("-"))
                    {
                        // Without a dash the first three characters are taken, so 12345 gives 123,
                        // while a shorter value such as 12 is returned whole instead of throwing.
                        // Surrounding spaces are not trimmed, so " 12345" gives " 12".
                        return DaTouBi.Length >= 3 ? DaTouBi.Substring(0, 3) : DaTouBi;
                    }

                    // With a dash the text before the first dash is returned, so 123-45-6 gives
                    // 123, and a value starting with a dash gives an empty string. The prefix is
                    // not cut to three characters, so 12345-6 gives 12345.
                    return DaTouBi?.Split('-')?.FirstOrDefault();
                }
                // Returns an empty string rather than null, so callers can compare or concatenate
                // the result without a null check.
                return "";
            }
        }
    }
}
