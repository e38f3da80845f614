/*
 * Carries a combined pickup-and-bagging upload that extends UpLoadContainerInfoBase, while
 * TakingAndBuildBatchResult collects the per-item outcomes of a batch. Both are plain
 * auto-properties with no logic. The only defaults are SwitchFlag and the result's empty
 * collections.
 */
using System.Collections.Generic;

namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public class OpRecordTakingAndBuildPackage : UpLoadContainerInfoBase
    {
        public string AuxOpCode { get; set; }
        public bool CardNoChangeFlag { get; set; }
        public string CreateOrgCode { get; set; }
        public string CreateTerminal { get; set; }
        public string CreateUserCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string DesSrcOrg { get; set; }
        public string DestOrgCode { get; set; }

        public string DestOrgName { get; set; }
        /// <summary>
        /// 出口网点
        /// </summary>
        public string NextOrgCode { get; set; }
        public string GreenPkgCardNo { get; set; }
        public string EmpCode { get; set; }
        public string EmpName { get; set; }
        public double Weight { get; set; }
        public string OpCode { get; set; }
        public string OpOrgType { get; set; }
        public bool OnlyPkgFlag { get; set; }
        /// <summary>
        /// A new instance holds "0000" unless the caller overwrites it.
        /// </summary>
        public string SwitchFlag { get; set; } = "0000";
    }

    public class TakingAndBuildBatchResult
    {
        /// <summary>
        /// The collections start empty, so callers can add to them without null checks.
        /// ErrorDetails.Add throws on a repeated key, whereas its indexer overwrites the earlier
        /// entry.
        /// </summary>
        public List<string> SuccessList { get; set; } = new List<string>();
        public List<string> ErrorList { get; set; } = new List<string>();
        public Dictionary<string, string> ErrorDetails { get; set; } = new Dictionary<string, string>();

    }
}
