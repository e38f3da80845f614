namespace NORRAREL.SubSystem.Mdm.Contract
{
    /// <summary>
    /// 权限申请记录
    /// </summary>
    public class PermissionApplyInfo
    {
    }
}
