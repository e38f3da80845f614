namespace NORRAREL.Framework.Data.Model
{
    /// <summary>
    /// 分页查询结果
    /// </summary>
    public class PageData<T>
    {
    }

    /// <summary>
    /// 分页查询条件
    /// </summary>
    public class PageCriterion<T>
    {
    }
}
