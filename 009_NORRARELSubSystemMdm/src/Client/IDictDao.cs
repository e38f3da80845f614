/*
 * Data-access contract that stores dictionary entries as a batch and reads them all.
 */
#region 命名空间引用

using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IDictDao
    {
        long Store(List<DictEntityInfo> list);
        
        IList<DictEntityInfo> FindAllDict();
    }
}
