/*
 * Operators for page criteria. Each value is a distinct power of two, so a bitwise combination
 * such as IN | NOT = 5 keeps each bit separate. The names 041's BaseCommon tests for (In, Like,
 * IsNot, MoreThen, LessThen, Between, EqualTo) are aliases sharing the value of the same operator.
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
        EQUAL=64,
        In = IN,
        Like = LIKE,
        IsNot = NOT,
        MoreThen = GT,
        LessThen = LT,
        Between = BETWEEN,
        EqualTo = EQUAL
    }
}
