/*
 * Stores a batch of station add-on organisation records and returns all of them when read.
 */
#region 命名空间引用
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IStationOrgAddDao
    {
        long Store(List<StationOrgAddInfo> list);

        IList<StationOrgAddInfo> FindAllStationOrgAdd();
    }
}
