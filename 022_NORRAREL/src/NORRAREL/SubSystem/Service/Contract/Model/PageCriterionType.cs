/*
 * Operators for page criteria. Each value is a distinct power of two, so a bitwise combination
 * such as IN | NOT = 5 keeps each bit separate.
 */
namespace NORRAREL.SubSystem.Service.Contract.Model
{
    /// <summary>
    /// PageCriterionType
    /// </summary>
    public enum PageCriterionType
    {
        IN = 1,
        LIKE=2,
        NOT=4,
        GT=8,
        LT=16,
        BETWEEN=32,
        EQUAL=64
    }
}
