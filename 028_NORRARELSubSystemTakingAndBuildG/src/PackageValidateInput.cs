/*
 * The operation code and double-scan type of 028's records. The green-bag label check's request and
 * reply are 001's (the same check as green-bag bagging); the files that use them name them by alias.
 */

namespace NORRAREL.SubSystem.TakingAndBuildGreenPackage
{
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
