/*
 * Data-access contract that stores a batch of big-problem records and reads them back.
 */
#region 命名空间
using System.Collections.Generic;
using NORRAREL.SubSystem.Mdm.Contract;
#endregion

namespace NORRAREL.SubSystem.Mdm.Client
{
    public interface IBigProblemDao
    {
        long Store(List<BigProblemInfo> obj);

        IList<BigProblemInfo> FindBigProblem();
    }
}
