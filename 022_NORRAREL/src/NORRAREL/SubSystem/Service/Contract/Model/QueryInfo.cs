/*
 * Records one query action as a station code, an optional time and a module name.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// 记录查询操作记录的类
    /// </summary>
    public class QueryInfo
    {
        /// <summary>
        /// Set here with no setter, so every QueryInfo reports this same module name. CreateTime is
        /// null until it is set.
        /// </summary>
        private string moduleName = "EXP_SIGNIN_C5";
        public string ModuleName { get { return moduleName; } }
        /// <summary>
        /// 站点代码
        /// </summary>
        public string StationCode { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

    }
}
