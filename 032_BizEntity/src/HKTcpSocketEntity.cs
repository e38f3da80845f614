namespace BizEntity
{
    /// <summary>
    /// 海康socket实体
    /// </summary>
    public class HKTcpSocketEntity
    {
    }
}
