/*
 * Data-access contract that stores small-problem records as a batch and reads them back.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface ISmallProblemDao
    {
        long Store(List<SmallProblemInfo> obj);

        IList<SmallProblemInfo> FindSmallProblem();
    }
}
