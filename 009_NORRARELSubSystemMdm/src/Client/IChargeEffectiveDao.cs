/*
 * Data-access contract for charge-effective records: store a batch, then read the whole set.
 */
#region 命名空间引用

using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IChargeEffectiveDao
    {
        long Store(List<ChargeEffectiveInfo> list);

        IList<ChargeEffectiveInfo> FindAllChargeEffective();
    }
}
