/*
 * Stores a batch of sort-desk configuration records and reads all of them.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ISortDeskConfigDao
    {
        long Store(List<SortDeskConfigInfo> list);

        IList<SortDeskConfigInfo> FindAll();
    }
}
