/*
 * Data-access contract that stores special-bill records as a batch and reads them all.
 */
#region 命名空间引用
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ISpecialBillDao
    {
        long Store(List<SpecialBillInfo> list);

        IList<SpecialBillInfo> FindAllSpecialBill();
    }
}
