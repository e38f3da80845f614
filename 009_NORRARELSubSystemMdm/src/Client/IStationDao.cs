/*
 * Station contract: store a batch, read every station, or read the stations under a given parent
 * id.
 */
#region 命名空间引用
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IStationDao
    {
        long Store(List<StationInfo> list);

        IList<StationInfo> FindAllStation();

        IList<StationInfo> FindStationCodeByParentId(string parentId);
    }
}
