/*
 * Data shapes for the batch import of loading data. LoadingImportArgus carries one container's
 * destination, line and frequency, plus a rule flag. LoadingBatchResult gathers which containers
 * succeeded or failed, and why.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.TruckLoading
{
    /// <summary>
    /// 批量导入验证
    /// </summary>
    public class LoadingImportArgus
    {
        /// <summary>
        /// 物理集包袋号
        /// </summary>
        public string ContainerNo { get; set; }
        /// <summary>
        /// 目的网点
        /// </summary>
        public string NextOrgCode { get; set; }
        public string NextOrgName { get; set; }
        /// <summary>
        /// 班次
        /// </summary>
        public string LineNo { get; set; }
        public string LineName { get; set; }
        /// <summary>
        ///班次
        /// </summary>
        public string FrequencyNo { get; set; }
        public string FrequencyName { get; set; }
        /// <summary>
        /// 批量导入主表后，返回结果,按集包袋号
        /// </summary>
        public bool RuleFlag{ get; set; }
    }

    /// <summary>
    /// Every collection starts empty rather than null, so results can be added at once.
    /// ErrorDetails is keyed by container number, and Dictionary.Add throws if the same container
    /// is added twice.
    /// </summary>
    public class LoadingBatchResult
    {
        /// <summary>
        /// 成功集合
        /// </summary>
        public List<string> SuccessList { get; set; } = new List<string>();
        /// <summary>
        /// 失败集合
        /// </summary>
        public List<string> ErrorList { get; set; } = new List<string>();

        /// <summary>
        /// 失败详细,集包袋号-原因
        /// </summary>
        public Dictionary<string,string> ErrorDetails { get; set; } = new Dictionary<string, string>();
    }
}
