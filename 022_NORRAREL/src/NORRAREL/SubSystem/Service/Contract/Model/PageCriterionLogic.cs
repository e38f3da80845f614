/*
 * Two ways to join page criteria: AND as 0 and OR as 1.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// PageCriterionLogic
    /// </summary>
    public enum PageCriterionLogic
    {
        AND=0,
        OR=1
    }
}
