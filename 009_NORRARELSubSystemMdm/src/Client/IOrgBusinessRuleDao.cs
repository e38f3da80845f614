/*
 * Organisation business-rule contract: store a batch, read them all, or read those matching a
 * predicate passed as an expression tree rather than a compiled delegate.
 */
#region 命名空间引用
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IOrgBusinessRuleDao
    {
        long Store(List<OrgBusinessRuleInfo> list);

        IList<OrgBusinessRuleInfo> FindAllOrgBusinessRule();

        IList<OrgBusinessRuleInfo> FindOrgBusinessRule(Expression<Func<OrgBusinessRuleInfo, bool>> where);
    }
}
