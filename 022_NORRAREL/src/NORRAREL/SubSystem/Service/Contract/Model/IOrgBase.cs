/*
 * Contract for models that record the previous and next branch codes on a route.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public interface IOrgBase
    {
        /// <summary>
        /// 上一站网点
        /// </summary>
        string PreviousOrgCode { get; set; }

        /// <summary>
        /// 下一站网点
        /// </summary>
        string NextOrgCode { get; set; }

    }
}
