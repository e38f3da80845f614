/*
 * Paging query for printed-waybill counts. OrgCode, Page and Rows are required, while PackageType
 * and the print date range are optional strings. Each property is written under its camelCase JSON
 * key.
 */
using System;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// Page and Rows are long value types, so an unset field is sent as 0 rather than left out; the
    /// dates travel as unparsed strings.
    /// </summary>
    [Serializable]
    public class GetPrintedNumRequest
    {
        /// <summary>
        /// 当前机构编码，必传
        /// </summary>
        [Newtonsoft.Json.JsonProperty("orgCode")]
        public string OrgCode { get; set; }

        /// <summary>
        /// 页码，必传
        /// </summary>
        [Newtonsoft.Json.JsonProperty("page")]
        public long Page { get; set; }

        /// <summary>
        /// 每页数量，必传
        /// </summary>
        [Newtonsoft.Json.JsonProperty("rows")]
        public long Rows { get; set; }

        /// <summary>
        /// 包材类型，不传查询全部
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packageType")]
        public string PackageType { get; set; }

        /// <summary>
        /// 打印运单日期开始时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("printStartDate")]
        public string PrintStartDate { get; set; }

        /// <summary>
        /// 打印运单日期结束时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("printEndDate")]
        public string PrintEndDate { get; set; }
    }
}
