/*
 * Collects the outcome of a batch load. Package numbers go to SuccessList or ErrorList, and each
 * failure's message goes into ErrorDetails keyed by package number. The collections start empty
 * rather than null, so callers can add to them at once. ErrorDetails.Add throws on a repeated
 * package number, whereas assigning through the indexer overwrites the earlier message.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class TakingAndUpTruckBatchResult
    {
        /// <summary>
        /// 成功包裹列表
        /// </summary>
        public List<string> SuccessList { get; set; } = new List<string>();

        /// <summary>
        /// 错误包裹列表
        /// </summary>
        public List<string> ErrorList { get; set; } = new List<string>();

        /// <summary>
        /// 错误详情（包裹号 -> 错误信息）
        /// </summary>
        public Dictionary<string, string> ErrorDetails { get; set; } = new Dictionary<string, string>();
    }
}
