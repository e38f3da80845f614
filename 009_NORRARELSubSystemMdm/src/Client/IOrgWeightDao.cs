/*
 * Stores a batch of organisation weight records and returns the full set.
 */
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;

namespace NORRAREL.SubSystem.Mdm.Client
{
    /// <summary>
    /// 网点最大重量配置dao
    /// </summary>
    public interface IOrgWeightDao
    {
        long Store(List<OrgWeightInfo> list);

        IList<OrgWeightInfo> FindAllOrgWeight();
    }
}
