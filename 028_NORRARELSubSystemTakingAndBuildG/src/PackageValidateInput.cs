/*
 * Request body of the green-bag label check: the label set by the caller, the bag operation code
 * and the signed-in station.
 */
using NORRAREL.SecurityCenter.Core;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
    public class PackageValidateInput
    {
        public string ContainerNo { get; set; }

        public OpCode OpCode => OpCode.EnvelopeLoadingScan1;

        public string OrgCode => AuthManager.AuthUserInfo.StationId;
    }

    /// <summary>
    /// 包签校验结果：目的网点、已建包件数与重量
    /// </summary>
    public class PackageValidateResult
    {
        public string DestOrgCode { get; set; }
        public string DestOrgName { get; set; }
        public int TotalNum { get; set; }
        public double TotalWeight { get; set; }
    }

    /// <summary>
    /// 环保袋揽建合一的操作类型：包签记录的操作码
    /// </summary>
    public enum OperateType
    {
        GreenPackage = 110
    }

    /// <summary>
    /// 双扫类型
    /// </summary>
    public enum DoubleScanType
    {
        NEW
    }
}
