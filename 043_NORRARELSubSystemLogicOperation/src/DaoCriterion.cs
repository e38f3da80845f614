/*
 * Filters and pages lists already in memory for the DAOs, using a PageCriterion.
 */
using System.Collections.Generic;
using System.Linq;
using NORRAREL.Framework.Data.Model;

namespace NORRAREL.SubSystem.LogicOperation
{
    /// <summary>
    /// 按查询条件过滤并分页：条件对象中设了值（非null）的属性，与实体的同名属性相等的记录才保留
    /// </summary>
    internal static class DaoCriterion
    {
        public static List<T> Filter<T, TCriterion>(IEnumerable<T> rows, PageCriterion<TCriterion> criterion)
        {
            if (criterion == null || criterion.Criterion == null)
            {
                return rows.ToList();
            }
            var terms = typeof(TCriterion).GetProperties()
                .Select(p => new { Entity = typeof(T).GetProperty(p.Name), Value = p.GetValue(criterion.Criterion, null) })
                .Where(t => t.Entity != null && t.Value != null)
                .ToList();
            // A row must match every set criterion property by Equals, so a value of another type,
            // such as int against long, never matches. Criterion properties with no same-named
            // entity property are ignored.
            return rows.Where(r => terms.All(t => Equals(t.Entity.GetValue(r, null), t.Value))).ToList();
        }

        public static IList<T> Page<T, TCriterion>(List<T> rows, PageCriterion<TCriterion> criterion)
        {
            if (criterion == null || criterion.PageSize <= 0)
            {
                return rows;
            }
            // PageIndex counts from 1: index 2 with size 20 skips 20 rows and takes the next 20.
            return rows.Skip((criterion.PageIndex - 1) * criterion.PageSize).Take(criterion.PageSize).ToList();
        }
    }
}
