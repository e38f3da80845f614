/*
 * Data-access contract that stores line-frequency records as a batch and reads them all.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IlineFrequencyDao
    {
        long Store(List<LineFrequencyInfo> obj);

        IList<LineFrequencyInfo> FindlineFrequency();
    }
}
