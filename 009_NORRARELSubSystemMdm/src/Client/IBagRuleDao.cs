/*
 * Data-access contract for bag rules: store a batch, read them all, and get a list from one
 * BagRuleInfo.
 */
#region 命名空间引用

using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IBagRuleDao
    {
        long Store(List<BagRuleInfo> list);

        IList<BagRuleInfo> FindAllBagRule();

        IList<BagRuleInfo> IsFilted(BagRuleInfo info);
    }
}
