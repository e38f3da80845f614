/*
 * Contract for models that carry a destination branch code as a settable string.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    public interface IDestOrgBase
    {
        /// <summary>
        /// 目的网点
        /// </summary>
        string DestOrgCode { get; set; }
    }
}
