using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Taking
{
    /// <summary>
    /// 操作码（揽收取 OpCode 的同一值）
    /// </summary>
    public enum OperationCode
    {
        NORRAREL_Operation_PickUp = OpCode.揽收扫描
    }
}
